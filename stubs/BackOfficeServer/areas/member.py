"""Stand-in for the back-office server's member area (/api/member/...). Every call is keyed.

Seed data: areas/member.json (card types, members, coupons, coupon templates, recharge rules, score
reasons, earlier log records), merged into the state when the server starts (load). Members live in the
shared state["members"] (other areas look members up there too); a member's money is the whole
balance and freemoney the gift part of it.

  cardlist                                   card types [{id, cardid, cardname}]
  list          page, pagesize, cardid, keyword   {count, list} of members (keyword: name, card number, tel)
  info          cardnum                      one member
  cardnum                                    {cardnum}: the next free card number
  upload        filename, file (base64)      {portrait}: address of the stored picture
  add           cardid, cardnum, truename, sex, tel, portrait, notes, password    new member id
  rulelist / reasons                         recharge rules / score reasons
  recharge      memberid, ruleid, recamount, ...   adds the rule's money + free money and score, logs both
  memcdiscount  memberid, totalprice         {discountrate, actualprice} by the member's card rate
  calcdiscount  memberid, totalprice, couponid     {actualprice, ...} when the order meets the coupon's condition
  coupon        memberid                     the member's unused platform coupons
  payorder      memberid, totalprice, couponid, actualprice, balance, otherpay, notes, ...
                takes balance from the member (basic money first), uses the coupon, adds 1 point per
                yuan paid, writes the expense (and score) record; data {orderid, money}
  rescore / delscore   score, reason|info, notes, memberid   adds / deducts score, logs it
  paypwd        memberid, paypwd (MD5 hex)   sets the pay password
  platpasslist / alipasslist / wxpasslist    coupon templates
  sendplatpass  memberid, modelid, remarks   gives the member a platform coupon: one record, with a vcode,
                in the card-coupon book state["coupons"] (type platform_card) and the member's coupon list
  sendalipass   tpl_id, open_id   /   sendwxpass   card_id, wecha_id
                issues the pass to the member with that id (entry in state alipasses / wxpasses)
  expenselog / rechargelog / scorelog   page, pagesize, keyword   {count, list}, newest first; keyword
                "yyyy-mm-dd" (from that day), "yyyy-mm-dd-<card number or name>" or a card number / name
Test calls (/test/member/...): upload?name=  -> size in bytes of a stored picture.
"""
import base64
import json
import os
import re
import time
from datetime import datetime

HERE = os.path.dirname(os.path.abspath(__file__))
NOT_FOUND = "会员不存在"


def load(state):
    """Merges member.json into the state (once, when the server starts)."""
    with open(os.path.join(HERE, "member.json"), encoding="utf-8") as f:
        seed = json.load(f)
    members = state.setdefault("members", [])
    known = {m["cardnum"] for m in members}
    members.extend(dict(m) for m in seed["members"] if m["cardnum"] not in known)
    for m in members:
        for field, value in (("freemoney", 0), ("sex", 0), ("portrait", ""), ("notes", ""), ("paypwd", ""),
                             ("password", ""), ("wecha_id", ""), ("open_id", "")):
            m.setdefault(field, value)
    for name in ("cards", "coupons", "platpasses", "alipasses", "wxpasses", "rules", "reasons",
                 "expenses", "recharges", "scores"):
        state["member_" + name] = [dict(x) for x in seed[name]]
    state["member_uploads"] = {}


def _money(value):
    """Rounded to 2 places; whole amounts as int (100, not 100.0)."""
    value = round(float(value), 2)
    return int(value) if value == int(value) else value


def _number(params, name, kind=int):
    try:
        return kind(params.get(name, "") or 0)
    except ValueError:
        return None


def _next_id(rows):
    return max([r["id"] for r in rows] or [0]) + 1


def _public(member):
    """A member as the client sees it (no passwords)."""
    return {k: v for k, v in member.items() if k not in ("paypwd", "password")}


def _member_by_id(state, member_id):
    return next((m for m in state["members"] if m["id"] == member_id), None)


def _card(state, card_id):
    return next((c for c in state["member_cards"] if c["cardid"] == str(card_id)), None)


def _page(rows, params):
    page = max(_number(params, "page") or 1, 1)
    size = max(_number(params, "pagesize") or 10, 1)
    return {"count": len(rows), "list": rows[(page - 1) * size: page * size]}


def _snapshot(member):
    return {"memberid": member["id"], "cardnum": member["cardnum"], "truename": member["truename"]}


def _log(state, book, member, **fields):
    rows = state["member_" + book]
    row = dict(_snapshot(member), id=_next_id(rows), time=str(int(time.time())), **fields)
    rows.append(row)
    return row


def _balances(member):
    return {"leftmoney": _money(member["money"] - member["freemoney"]), "leftfreemoney": _money(member["freemoney"])}


def _listing(name):
    """A call that returns the seed list state["member_" + name] as it is."""
    return lambda state, params: (1, "成功", state["member_" + name])


def cardlist(state, params):
    return 1, "成功", [{"id": c["id"], "cardid": c["cardid"], "cardname": c["cardname"]} for c in state["member_cards"]]


def member_list(state, params):
    keyword = params.get("keyword", "").strip()
    card_id = params.get("cardid", "").strip()
    rows = [m for m in state["members"]
            if (not card_id or str(m["cardid"]) == card_id)
            and (not keyword or keyword in m["truename"] or keyword in m["cardnum"] or keyword in m["tel"])]
    rows.sort(key=lambda m: m["id"])
    return 1, "成功", _page([_public(m) for m in rows], params)


def info(state, params):
    member = next((m for m in state["members"] if m["cardnum"] == params.get("cardnum", "").strip()), None)
    if member is None:
        return 0, NOT_FOUND, None
    return 1, "成功", _public(member)


def cardnum(state, params):
    used = {m["cardnum"] for m in state["members"]}
    number = 88000001
    while str(number) in used:
        number += 1
    return 1, "成功", {"cardnum": str(number)}


def upload(state, params):
    try:
        content = base64.b64decode(params.get("file", ""), validate=True)
    except ValueError:
        content = b""
    if not content:
        return 0, "上传文件为空", None
    ext = os.path.splitext(params.get("filename", ""))[1].lower() or ".jpg"
    name = "portrait_%d%s" % (len(state["member_uploads"]) + 1, ext)
    state["member_uploads"][name] = content
    return 1, "上传成功", {"portrait": "/uploads/member/" + name}


def add(state, params):
    number = params.get("cardnum", "").strip()
    name = params.get("truename", "").strip()
    card = _card(state, params.get("cardid", "").strip())
    if not number or not name:
        return 0, "会员卡号、姓名不能为空", None
    if card is None:
        return 0, "会员卡类型不存在", None
    if any(m["cardnum"] == number for m in state["members"]):
        return 0, "会员卡号已存在", None
    member = {"id": _next_id(state["members"]), "cardnum": number, "truename": name, "level": card["level"],
              "tel": params.get("tel", "").strip(), "avail_score": 0, "money": 0, "freemoney": 0, "status": 1,
              "cardname": card["cardname"], "cardid": card["cardid"], "wecha_id": "", "open_id": "",
              "sex": _number(params, "sex") or 0, "portrait": params.get("portrait", ""),
              "notes": params.get("notes", ""), "paypwd": "", "password": params.get("password", "")}
    state["members"].append(member)
    return 1, "注册成功", member["id"]


def recharge(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    if member is None:
        return 0, NOT_FOUND, None
    rule = next((r for r in state["member_rules"] if r["id"] == _number(params, "ruleid")), None)
    if rule is None:
        return 0, "充值规则不存在", None
    member["money"] = _money(member["money"] + rule["money"] + rule["freemoney"])
    member["freemoney"] = _money(member["freemoney"] + rule["freemoney"])
    member["avail_score"] = (member["avail_score"] or 0) + rule["freescore"]
    row = _log(state, "recharges", member, title=rule["title"], realmoneyin=rule["money"],
               freemoneyin=rule["freemoney"], freescorein=rule["freescore"], info="", **_balances(member))
    if rule["freescore"]:
        _log(state, "scores", member, change=rule["freescore"], leftscore=member["avail_score"], type="赠送",
             reason="充值赠送", info="CZ%06d" % row["id"])
    return 1, "充值成功", {"orderid": "CZ%06d" % row["id"], "money": member["money"]}


def memcdiscount(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    total = _number(params, "totalprice", float)
    if member is None:
        return 0, NOT_FOUND, None
    if total is None or total <= 0:
        return 0, "消费金额不正确", None
    card = _card(state, member["cardid"])
    rate = card["discount"] if card else 10
    return 1, "成功", {"discountrate": rate, "actualprice": _money(total * rate / 10)}


def _usable_coupon(state, member, coupon_id, total):
    """(coupon, None) when the member holds the unused coupon and the order meets its condition."""
    coupon = next((c for c in state["member_coupons"]
                   if c["id"] == coupon_id and c["memberid"] == member["id"] and c["state"] == 1), None)
    if coupon is None:
        return None, "优惠券不存在或已使用"
    if total < coupon["conditionprice"]:
        return None, "消费金额未满%s元，不能使用该优惠券" % coupon["conditionprice"]
    return coupon, None


def calcdiscount(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    total = _number(params, "totalprice", float)
    if member is None:
        return 0, NOT_FOUND, None
    if total is None or total <= 0:
        return 0, "消费金额不正确", None
    coupon, error = _usable_coupon(state, member, _number(params, "couponid"), total)
    if error:
        return 0, error, None
    return 1, "成功", {"id": coupon["id"], "title": coupon["title"], "conditionprice": coupon["conditionprice"],
                     "discountmoney": coupon["discountmoney"],
                     "actualprice": _money(max(total - coupon["discountmoney"], 0))}


def coupon(state, params):
    member_id = _number(params, "memberid")
    if _member_by_id(state, member_id) is None:
        return 0, NOT_FOUND, None
    return 1, "成功", [{"id": c["id"], "title": c["title"], "conditionprice": c["conditionprice"],
                      "discountmoney": c["discountmoney"]}
                     for c in state["member_coupons"] if c["memberid"] == member_id and c["state"] == 1]


def payorder(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    total = _number(params, "totalprice", float)
    actual = _number(params, "actualprice", float)
    balance = _number(params, "balance", float)
    if member is None:
        return 0, NOT_FOUND, None
    if member["status"] != 1:
        return 0, "会员卡已过期", None
    if None in (total, actual, balance) or total <= 0 or actual < 0 or balance < 0 or actual > total:
        return 0, "支付金额不正确", None
    if balance > member["money"] + 0.001:
        return 0, "会员余额不足", None
    used = None
    coupon_id = _number(params, "couponid")
    if coupon_id:
        used, error = _usable_coupon(state, member, coupon_id, total)
        if error:
            return 0, error, None
        used.update(state=2, status="已使用", verify_time=int(time.time()))
    basic = member["money"] - member["freemoney"]
    cost_money = _money(min(balance, basic))
    cost_free = _money(balance - cost_money)
    member["money"] = _money(member["money"] - balance)
    member["freemoney"] = _money(member["freemoney"] - cost_free)
    points = int(actual)
    member["avail_score"] = (member["avail_score"] or 0) + points
    row = _log(state, "expenses", member, expense=_money(total), actualexpense=_money(total - actual),
               payby=2 if balance > 0 else 1, costmoney=cost_money, costfreemoney=cost_free, score=points,
               type="1", info=params.get("notes", ""), **_balances(member))
    if points:
        _log(state, "scores", member, change=points, leftscore=member["avail_score"], type="消费",
             reason="消费赠送", info="XF%06d" % row["id"])
    return 1, "支付成功", {"orderid": "XF%06d" % row["id"], "money": member["money"]}


def rescore(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    score = _number(params, "score")
    if member is None:
        return 0, NOT_FOUND, None
    if not score or score <= 0:
        return 0, "积分必须大于0", None
    member["avail_score"] = (member["avail_score"] or 0) + score
    row = _log(state, "scores", member, change=score, leftscore=member["avail_score"], type="赠送",
               reason=params.get("reason", ""), info=params.get("notes", ""))
    return 1, "赠送成功", "JF%06d" % row["id"]


def delscore(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    score = _number(params, "score")
    if member is None:
        return 0, NOT_FOUND, None
    if not score or score <= 0:
        return 0, "积分必须大于0", None
    if score > (member["avail_score"] or 0):
        return 0, "会员积分不足", None
    member["avail_score"] -= score
    row = _log(state, "scores", member, change=-score, leftscore=member["avail_score"], type="扣减",
               reason=params.get("info", ""), info="")
    return 1, "扣减成功", "JF%06d" % row["id"]


def paypwd(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    password = params.get("paypwd", "").lower()
    if member is None:
        return 0, NOT_FOUND, None
    if not re.fullmatch(r"[0-9a-f]{32}", password):
        return 0, "支付密码不正确", None
    member["paypwd"] = password
    return 1, "设置成功", None


def sendplatpass(state, params):
    member = _member_by_id(state, _number(params, "memberid"))
    model = next((p for p in state["member_platpasses"] if p["modelid"] == _number(params, "modelid")), None)
    if member is None:
        return 0, NOT_FOUND, None
    if model is None:
        return 0, "卡券不存在", None
    row = _issue_pass(state, "coupons", model, member, type="platform_card", memberid=member["id"],
                      modelid=model["modelid"], conditionprice=model["conditionprice"],
                      discountmoney=model["discountmoney"], remarks=params.get("remarks", ""))
    row["id"] = _next_id(state["coupons"] + state["member_coupons"])
    state["member_coupons"].append(row)
    return 1, "发放成功", None


def _issue_pass(state, book, template, member, **ids):
    """Adds an issued pass to the card-coupon book state[book] (alipasses / wxpasses, or coupons for a
    platform coupon, which is the same record in the member's own coupon list); returns it."""
    rows = state.setdefault(book, [])
    card_type = {"alipasses": "支付宝卡券", "wxpasses": "微信卡券"}.get(book, "平台卡券")
    row = dict(ids, id=_next_id(rows), title=template["title"], vcode=str(400000 + len(rows) + 1),
               card_type=card_type, state=1, status="未使用",
               truename=member["truename"], cardnum=member["cardnum"], create_time=int(time.time()), verify_time=0)
    rows.append(row)
    return row


def sendalipass(state, params):
    template = next((p for p in state["member_alipasses"] if p["tpl_id"] == params.get("tpl_id", "")), None)
    open_id = params.get("open_id", "")
    member = next((m for m in state["members"] if open_id and m["open_id"] == open_id), None)
    if template is None:
        return 0, "卡券不存在", None
    if member is None:
        return 0, "会员未绑定支付宝", None
    _issue_pass(state, "alipasses", template, member, tpl_id=template["tpl_id"], grant_title=template["grant_title"])
    return 1, "发放成功", None


def sendwxpass(state, params):
    template = next((p for p in state["member_wxpasses"] if p["card_id"] == params.get("card_id", "")), None)
    wecha_id = params.get("wecha_id", "")
    member = next((m for m in state["members"] if wecha_id and m["wecha_id"] == wecha_id), None)
    if template is None:
        return 0, "卡券不存在", None
    if member is None:
        return 0, "会员未绑定微信", None
    _issue_pass(state, "wxpasses", template, member, card_id=template["card_id"], card_title=template["card_title"])
    return 1, "发放成功", None


def _log_page(state, book, params):
    keyword = params.get("keyword", "").strip()
    since = 0
    match = re.match(r"^(\d{4}-\d{1,2}-\d{1,2})(?:-(.*))?$", keyword)
    if match:
        since = int(datetime.strptime(match.group(1), "%Y-%m-%d").timestamp())
        keyword = (match.group(2) or "").strip()
    rows = [r for r in state["member_" + book]
            if int(r["time"]) >= since and (not keyword or keyword in r["cardnum"] or keyword in r["truename"])]
    rows.sort(key=lambda r: (int(r["time"]), r["id"]), reverse=True)
    return 1, "成功", _page(rows, params)


def expenselog(state, params):
    return _log_page(state, "expenses", params)


def rechargelog(state, params):
    return _log_page(state, "recharges", params)


def scorelog(state, params):
    return _log_page(state, "scores", params)


def test_upload(state, params):
    """Size in bytes of a stored picture (name as in the portrait address)."""
    content = state["member_uploads"].get(params.get("name", ""))
    if content is None:
        return 0, "不存在", None
    return 1, "成功", len(content)


ROUTES = {"cardlist": cardlist, "list": member_list, "info": info, "cardnum": cardnum, "upload": upload, "add": add,
          "rulelist": _listing("rules"), "reasons": _listing("reasons"), "recharge": recharge,
          "memcdiscount": memcdiscount, "calcdiscount": calcdiscount, "coupon": coupon, "payorder": payorder,
          "rescore": rescore, "delscore": delscore, "paypwd": paypwd, "platpasslist": _listing("platpasses"),
          "alipasslist": _listing("alipasses"), "wxpasslist": _listing("wxpasses"), "sendplatpass": sendplatpass,
          "sendalipass": sendalipass, "sendwxpass": sendwxpass, "expenselog": expenselog, "rechargelog": rechargelog,
          "scorelog": scorelog}
KEYED = set(ROUTES)
TEST_ROUTES = {"upload": test_upload}
