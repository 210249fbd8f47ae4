"""Stand-in for the back-office server's card-coupon area (/api/cardcoupons/...), all calls keyed.

Three books from the seed, shared by all shops: state["coupons"] (coupons sent to members, "type"
point / ticket / platform_card), state["alipasses"] (Alipay passes) and state["wxpasses"] (WeChat
passes). JSON names are the lower-case CouponInfo members; besides them each record has "state"
(1 未使用, 2 已使用: "status" is its text) and the Unix times "create_time" and "verify_time" (0 = not yet).
  sendlog               status (0 = all, else the state), page, pagesize, sort (1 / asc = ascending,
                        else descending), field (CreateTime / VerifyTime, default CreateTime)
                        -> {"count", "list"} coupons, one page
  alipasslog, wxpasslog status, page, pagesize -> {"count", "list"} passes, newest first
  verify                type (ali_card / wx_card: a pass, else a coupon of that type), vcode -> the
                        record, now used; a used code or a code not in that book is refused
"""
import time

KEYED = {"sendlog", "alipasslog", "wxpasslog", "verify"}
USED = 2
STATE_TEXT = {1: "未使用", USED: "已使用"}
SORT_FIELDS = {"createtime": "create_time", "verifytime": "verify_time"}


def page_of(records, params, key="create_time", descending=True):
    """{"count", "list"}: the records of the requested state, sorted, one page (page from 1)."""
    status = int(params.get("status") or 0)
    chosen = [r for r in records if status == 0 or r["state"] == status]
    chosen.sort(key=lambda r: (r[key], r["id"]), reverse=descending)
    page = max(int(params.get("page") or 1), 1)
    size = int(params.get("pagesize") or 0)
    shown = chosen[(page - 1) * size:page * size] if size > 0 else chosen
    return {"count": len(chosen), "list": shown}


def sendlog(state, params):
    key = SORT_FIELDS.get(params.get("field", "").lower(), "create_time")
    descending = params.get("sort", "").lower() not in ("1", "asc")
    return 1, "成功", page_of(state["coupons"], params, key, descending)


def alipasslog(state, params):
    return 1, "成功", page_of(state["alipasses"], params)


def wxpasslog(state, params):
    return 1, "成功", page_of(state["wxpasses"], params)


def verify(state, params):
    kind = params.get("type", "")
    vcode = params.get("vcode", "")
    if kind == "ali_card":
        book = state["alipasses"]
    elif kind == "wx_card":
        book = state["wxpasses"]
    else:
        book = [c for c in state["coupons"] if c["type"] == kind]
    record = next((r for r in book if r["vcode"] == vcode), None)
    if record is None:
        return 0, "核销码不存在", None
    if record["state"] == USED:
        return 0, "该卡券已核销", None
    record["state"] = USED
    record["status"] = STATE_TEXT[USED]
    record["verify_time"] = int(time.time())
    return 1, "核销成功", record


ROUTES = {"sendlog": sendlog, "alipasslog": alipasslog, "wxpasslog": wxpasslog, "verify": verify}
