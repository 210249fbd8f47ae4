"""Stand-in for the back-office server's member-scan area (/api/scanner/...), all calls keyed.

Members come from the seed's state["members"] (shared by all shops; JSON names are the lower-case
MemberInfo members); a 登记 scan that finds a member is appended to state["scans"] as
{"member_id", "time"} (Unix seconds; the seed holds older scans).
  scan   cardnum, or tel when cardnum is blank; type (1 验证: only looks the member up, 0 登记: also
         records the scan) -> the member as member/info gives it; blank both, or no such member, is refused
  list   truename, cardnum, tel (blank = any, else part of the value), page, pagesize (absent = all),
         today (1 = scans since local midnight) -> [member], each scanned member once, latest scan first
"""
import time

from areas.member import _public

KEYED = {"scan", "list"}


def scan(state, params):
    cardnum = params.get("cardnum", "").strip()
    tel = params.get("tel", "").strip()
    if not cardnum and not tel:
        return 0, "会员卡号或者手机号码不能为空！", None
    if cardnum:
        member = next((m for m in state["members"] if m["cardnum"] == cardnum), None)
    else:
        member = next((m for m in state["members"] if m["tel"] == tel), None)
    if member is None:
        return 0, "会员不存在", None
    if params.get("type") == "0":
        state["scans"].append({"member_id": member["id"], "time": int(time.time())})
    return 1, "成功", _public(member)


def scan_list(state, params):
    since = 0
    if params.get("today") == "1":
        now = time.localtime()
        since = int(time.mktime((now.tm_year, now.tm_mon, now.tm_mday, 0, 0, 0, 0, 0, -1)))
    members = {m["id"]: m for m in state["members"]}
    found = []
    for entry in sorted(state["scans"], key=lambda s: s["time"], reverse=True):
        member = members.get(entry["member_id"])
        if entry["time"] < since or member is None or member in found:
            continue
        if all(params.get(name, "") in member[name] for name in ("truename", "cardnum", "tel")):
            found.append(member)
    size = int(params.get("pagesize") or 0)
    if "page" in params and size > 0:
        page = max(int(params["page"] or 1), 1)
        found = found[(page - 1) * size:page * size]
    return 1, "成功", [_public(m) for m in found]


ROUTES = {"scan": scan, "list": scan_list}
