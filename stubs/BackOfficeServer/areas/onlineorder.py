"""Stand-in for the back-office server's online-order area (/api/onlineorder/...), all calls keyed.

Orders of each type (food, waimai, book, retail, hotel, shop, storepro, groupon) with their products
live in state["onlineorder"], seeded on first use with two orders per type placed before that moment
(one paid, one not; one order book for every shop key). JSON names are the lower-case OnlineOrderItem /
OnlineOrderProduct members. Times are Unix seconds; "time" is when the order was placed.
  list, sync, syncall   type, starttime, endtime (empty = open), addtime (sync: time >= addtime),
                        page, pagesize -> {"count", "countpage", "list"}
  detail                type, orderid -> the order
  updatestatus          type, orderid, tableid (0 = keep), dinstatus/paid/sent (-1 = keep),
                        logistics/logisticsid (empty = keep), shipcompany, trackno
  adddeliver            type, dname, dtel -> the deliverer's id
  printnew              addtime, orderid -> {"list": [{"orderid"}] orders other than groupon placed
                        at/after addtime and after the order orderid, "groupon_list": [{"orderid",
                        "addtime"}] every groupon order placed at/after addtime}
  printsuccess          the same for paid orders, by the time they were paid
  shoptype              {"shoptype": {type: 1 or 0, ...}} 1 for the order types the calling shop has
                        opened (the seeded shop's "ordertypes")
  pollcall / closecall  open customer calls {"count", "list": [{"orderid", "order_type", "tableno",
                        "time"}]} / orderid -> closes that call
  verifycode            code -> checks a groupon voucher once; a second check is refused
Test calls (/test/onlineorder/...): reset (back to the seed), add (type, paid=0|1, ago=seconds -> a
new order placed that long before now, default now; data = its id), pay (orderid -> paid now), call
(orderid -> a customer call).
"""
import copy
import time

TYPES = ["food", "waimai", "book", "retail", "hotel", "shop", "storepro", "groupon"]
PREFIX = {"food": "FD", "waimai": "WM", "book": "BK", "retail": "RT", "hotel": "HT", "shop": "SP",
          "storepro": "ST", "groupon": "GP"}
COMMON = {"tableid": 0, "tableno": "", "din_status": 0, "paid": 0, "sent": 0, "logistics": "", "logisticsid": "",
          "shipcompany": 0, "trackno": "", "fregiht": 0, "scoremoney": 0, "truename": "张三", "tel": "13800000001",
          "consignee": "", "consigneetel": "", "address": "", "des": "", "r_truename": "", "r_tel": "",
          "dc_adr_type": 0, "name": "", "roomname": "", "totalqty": 0, "odate": "", "otime": "", "num": 0,
          "checktime": 0, "leavetime": 0, "overtime": 0, "info": []}


def product(pid, name, price, count, **extra):
    item = {"id": pid, "name": name, "flavor": "", "method": "", "attrname": "", "price": price, "vprice": price,
            "count": count, "subtotal": price * count, "code": "", "verify": 0, "verify_time": 0}
    item.update(extra)
    return item


def template(kind, n, now):
    """Fields of the n-th order of one type (beyond COMMON)."""
    if kind == "food":
        return {"tableid": n, "tableno": "A%02d" % n, "din_status": 1,
                "info": [product(1, "宫保鸡丁", 28, 1, flavor="微辣", method="炒"), product(2, "米饭", 2, 2)]}
    if kind == "waimai":
        return {"consignee": "李四", "consigneetel": "13800000002", "address": "人民路%d号" % n,
                "info": [product(3, "牛肉面", 18, 2, flavor="不辣")]}
    if kind == "book":
        return {"odate": time.strftime("%Y-%m-%d", time.localtime(now + 86400)), "otime": "18:30", "num": 4 + n}
    if kind == "retail":
        return {"address": "人民路%d号" % n, "info": [product(4, "矿泉水550ml", 2, 6), product(5, "薯片", 7, 1)]}
    if kind == "hotel":
        return {"name": "演示酒店", "roomname": "大床房", "totalqty": 1, "din_status": 1, "checktime": now + 86400,
                "leavetime": now + 2 * 86400}
    if kind in ("shop", "storepro"):
        return {"dc_adr_type": 2, "r_truename": "王五", "r_tel": "13800000003", "address": "解放路%d号" % n,
                "fregiht": 10, "scoremoney": 5, "des": "请尽快发货",
                "info": [product(6, "保温杯", 59, 1, attrname="500ml 白色", vprice=55),
                         product(7, "帆布袋", 15, 2, attrname="大号", vprice=12)]}
    return {"name": "双人套餐团购", "overtime": now + 30 * 86400,
            "info": [product(8 + i, "双人套餐", 88, 1, code="%d%05d%d" % (n, now % 100000, i)) for i in range(2)]}


def new_order(book, kind, placed, paid):
    book["seq"] += 1
    order = copy.deepcopy(COMMON)
    order.update(template(kind, book["seq"], placed))
    price = sum(p["subtotal"] for p in order["info"]) or 100
    order.update({"orderid": "%s%06d" % (PREFIX[kind], book["seq"]), "order_type": kind, "time": placed,
                  "totalprice": price, "actualprice": price + order["fregiht"] - order["scoremoney"],
                  "paid": paid, "_seq": book["seq"], "_paytime": placed + 60 if paid else 0})
    book["orders"].append(order)
    return order


def seed():
    now = int(time.time())
    book = {"seq": 0, "orders": [], "deliverers": [], "calls": []}
    for n in range(2):
        for i, kind in enumerate(TYPES):
            new_order(book, kind, now - 3600 * (2 - n) - 60 * i, 1 - n)
    return book


def orders(state):
    if "onlineorder" not in state:
        state["onlineorder"] = seed()
    return state["onlineorder"]


def public(order):
    return {k: copy.deepcopy(v) for k, v in order.items() if not k.startswith("_")}


def number(params, name, default=0):
    text = params.get(name, "")
    return int(text) if text.lstrip("-").isdigit() else default


def find(state, params):
    return next((o for o in orders(state)["orders"] if o["orderid"] == params.get("orderid", "")
                 and ("type" not in params or o["order_type"] == params["type"])), None)


def page_of(found, params):
    size = max(number(params, "pagesize", 20), 1)
    page = max(number(params, "page", 1), 1)
    return {"count": len(found), "countpage": (len(found) + size - 1) // size,
            "list": [public(o) for o in found[(page - 1) * size:page * size]]}


def placed_between(state, params, with_type):
    start, end = number(params, "starttime", None), number(params, "endtime", None)
    add = number(params, "addtime", None)
    return sorted((o for o in orders(state)["orders"]
                   if (not with_type or o["order_type"] == params.get("type"))
                   and (start is None or o["time"] >= start) and (end is None or o["time"] <= end)
                   and (add is None or o["time"] >= add)), key=lambda o: (o["time"], o["_seq"]))


def list_orders(state, params):
    params = dict(params, addtime="")
    return 1, "成功", page_of(placed_between(state, params, True), params)


def sync(state, params):
    return 1, "成功", page_of(placed_between(state, params, True), params)


def syncall(state, params):
    return 1, "成功", page_of(placed_between(state, params, False), params)


def detail(state, params):
    order = find(state, params)
    return (1, "成功", public(order)) if order else (0, "订单不存在", None)


def updatestatus(state, params):
    order = find(state, params)
    if order is None:
        return 0, "订单不存在", None
    if number(params, "tableid") > 0:
        order["tableid"] = number(params, "tableid")
    for name, field in (("dinstatus", "din_status"), ("paid", "paid"), ("sent", "sent")):
        if number(params, name, -1) >= 0:
            order[field] = number(params, name)
    if order["paid"] and not order["_paytime"]:
        order["_paytime"] = int(time.time())
    for name in ("logistics", "logisticsid"):
        if params.get(name):
            order[name] = params[name]
    order["shipcompany"] = number(params, "shipcompany")
    order["trackno"] = params.get("trackno", "")
    return 1, "成功", order["orderid"]


def adddeliver(state, params):
    deliverers = orders(state)["deliverers"]
    deliverers.append({"id": len(deliverers) + 1, "type": params.get("type", ""), "dname": params.get("dname", ""),
                       "dtel": params.get("dtel", "")})
    return 1, "成功", len(deliverers)


def print_ids(state, params, stamp):
    """Ids for auto print: orders whose stamp is at/after addtime, the ordinary ones after orderid."""
    add = number(params, "addtime")
    found = sorted((o for o in orders(state)["orders"] if stamp(o) and stamp(o) >= add),
                   key=lambda o: (stamp(o), o["_seq"]))
    plain = [o["orderid"] for o in found if o["order_type"] != "groupon"]
    anchor = params.get("orderid", "")
    if anchor in plain:
        plain = plain[plain.index(anchor) + 1:]
    return 1, "成功", {"list": [{"orderid": i} for i in plain],
                     "groupon_list": [{"orderid": o["orderid"], "addtime": stamp(o)}
                                      for o in found if o["order_type"] == "groupon"]}


def printnew(state, params):
    return print_ids(state, params, lambda o: o["time"])


def printsuccess(state, params):
    return print_ids(state, params, lambda o: o["_paytime"] if o["paid"] else 0)


def shoptype(state, params):
    opened = state["shops"][params["key"]]["ordertypes"]
    return 1, "成功", {"shoptype": {kind: int(kind in opened) for kind in TYPES}}


def pollcall(state, params):
    calls = [c for c in orders(state)["calls"] if not c["closed"]]
    return 1, "成功", {"count": len(calls), "countpage": 1,
                     "list": [{k: v for k, v in c.items() if k != "closed"} for c in calls]}


def closecall(state, params):
    calls = [c for c in orders(state)["calls"] if c["orderid"] == params.get("orderid") and not c["closed"]]
    if not calls:
        return 0, "呼叫不存在", None
    for call in calls:
        call["closed"] = True
    return 1, "成功", params["orderid"]


def verifycode(state, params):
    code = params.get("code", "")
    for order in orders(state)["orders"]:
        for item in order["info"]:
            if order["order_type"] == "groupon" and code and item["code"] == code:
                if item["verify"]:
                    return 0, "该券已核销", None
                item["verify"], item["verify_time"] = 1, int(time.time())
                return 1, "核销成功", code
    return 0, "核销码无效", None


def test_reset(state, params):
    state["onlineorder"] = seed()
    return 1, "成功", None


def test_add(state, params):
    if params.get("type") not in TYPES:
        return 0, "类型无效", None
    order = new_order(orders(state), params["type"], int(time.time()) - number(params, "ago"), number(params, "paid"))
    return 1, "成功", order["orderid"]


def test_pay(state, params):
    order = find(state, {"orderid": params.get("orderid", "")})
    if order is None:
        return 0, "订单不存在", None
    order["paid"], order["_paytime"] = 1, int(time.time())
    return 1, "成功", order["orderid"]


def test_call(state, params):
    order = find(state, {"orderid": params.get("orderid", "")})
    if order is None:
        return 0, "订单不存在", None
    orders(state)["calls"].append({"orderid": order["orderid"], "order_type": order["order_type"],
                                   "tableno": order["tableno"], "time": int(time.time()), "closed": False})
    return 1, "成功", order["orderid"]


ROUTES = {"list": list_orders, "detail": detail, "updatestatus": updatestatus, "adddeliver": adddeliver,
          "syncall": syncall, "sync": sync, "printnew": printnew, "printsuccess": printsuccess,
          "shoptype": shoptype, "pollcall": pollcall, "closecall": closecall, "verifycode": verifycode}
KEYED = set(ROUTES)
TEST_ROUTES = {"reset": test_reset, "add": test_add, "pay": test_pay, "call": test_call}
