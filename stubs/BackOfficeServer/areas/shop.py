"""Stand-in for the back-office server's shop area (/api/shop/...)."""

KEYED = {"info"}


def info(state, params):
    """ShopConfig of the calling shop: the seeded shop without its key pair and order types."""
    shop = state["shops"][params["key"]]
    return 1, "成功", {k: v for k, v in shop.items() if k not in ("key", "secretkey", "ordertypes")}


ROUTES = {"info": info}
