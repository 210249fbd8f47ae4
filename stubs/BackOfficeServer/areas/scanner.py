"""Stand-in for the back-office server's member-scan area (/api/scanner/...), all calls keyed.

Members come from the seed's state["members"] (shared by all shops; JSON names are the lower-case
MemberInfo members); every scan that finds a member is appended to state["scans"] as
{"member_id", "time"} (Unix seconds; the seed holds older scans).
  scan   cardnum, or tel when cardnum is blank; type (the scan kind 0-4) -> the member record
         whatever the kind; blank both, or no such member, is refused
  list   truename, cardnum, tel (blank = any, else part of the value), page, pagesize (absent = all),
         today (1 = scans since local midnight) -> [member], each scanned member once, latest scan first
"""
import time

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
    state["scans"].append({"member_id": member["id"], "time": int(time.time())})
    return 1, "成功", member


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
    return 1, "成功", found


ROUTES = {"scan": scan, "list": scan_list}
