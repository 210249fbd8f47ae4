"""Stand-in for the back-office server's staff area (/api/user/...)."""
import hashlib

KEYED = {"login"}


def login(state, params):
    """Staff login: username, password = lower-case MD5 hex of the staff password."""
    name = params.get("username", "")
    password = params.get("password", "").lower()
    if not name or not password:
        return 0, "用户名，密码不能为空!", None
    for staff in state["staff"]:
        if staff["loginname"] == name and hashlib.md5(staff["password"].encode("utf-8")).hexdigest() == password:
            return 1, "登录成功", {"id": staff["id"], "loginname": staff["loginname"], "rule_list": staff["rule_list"]}
    return 0, "用户名或密码错误", None


ROUTES = {"login": login}
