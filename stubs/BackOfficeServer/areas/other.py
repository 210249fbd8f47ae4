"""Stand-in for the back-office server's misc area (/api/other/...): installs, usage, feedback, time. No keys."""
import time


def setupnum(state, params):
    """Records the terminal (mac, type); data = its id (ids count up from 1)."""
    terminals = state.setdefault("terminals", {})
    mac = params.get("mac", "")
    terminal = terminals.get(mac)
    if terminal is None:
        terminal = terminals[mac] = {"id": len(terminals) + 1, "mac": mac, "type": params.get("type", "")}
    terminal["last"] = int(time.time())
    return 1, "成功", terminal["id"]


def behavior(state, params):
    """Appends (mac, type, beha) to the behaviour log."""
    state.setdefault("behaviors", []).append({"mac": params.get("mac", ""), "type": params.get("type", ""),
                                              "beha": params.get("beha", ""), "time": int(time.time())})
    return 1, "成功", "ok"


def online(state, params):
    """Marks the client type online; data = the number of types online."""
    state.setdefault("online", {})[params.get("type", "")] = True
    return 1, "成功", sum(state["online"].values())


def outonline(state, params):
    """Marks the client type offline; data = the number of types online."""
    state.setdefault("online", {})[params.get("type", "")] = False
    return 1, "成功", sum(state["online"].values())


def feedback(state, params):
    """Stores a feedback (type, suggest, tel, cmpany); data = its id."""
    feedbacks = state.setdefault("feedbacks", [])
    feedbacks.append({"id": len(feedbacks) + 1, "type": params.get("type", ""), "suggest": params.get("suggest", ""),
                      "tel": params.get("tel", ""), "cmpany": params.get("cmpany", ""), "time": int(time.time())})
    return 1, "成功", len(feedbacks)


def gettime(state, params):
    """Current Unix time in seconds."""
    return 1, "成功", int(time.time())


ROUTES = {"setupnum": setupnum, "behavior": behavior, "online": online, "outonline": outonline,
          "feedback": feedback, "gettime": gettime}
