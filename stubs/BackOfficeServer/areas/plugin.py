"""Stand-in for the back-office server's plug-in market (/api/plugin/...). No keys."""


def list_plugins(state, params):
    """The seeded plug-in models; displaypicture is made absolute on this server."""
    models = []
    for p in state["plugins"]:
        model = dict(p)
        if model.get("displaypicture", "").startswith("/"):
            model["displaypicture"] = state["base_url"] + model["displaypicture"]
        models.append(model)
    return 1, "成功", models


ROUTES = {"list": list_plugins}
