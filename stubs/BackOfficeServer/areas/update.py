"""Stand-in for the back-office server's updater area (/api/update/...). No keys."""


def version(state, params):
    """The current program version (--app-version) the host's updater compares with its own."""
    return 1, "成功", {"version": state["app_version"]}


ROUTES = {"version": version}
