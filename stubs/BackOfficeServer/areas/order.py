"""Stand-in for the back-office server's cash area (/api/order/...): QR pay orders of a shop.

An order is made per channel (paytype 1 WeChat "wxpay", 2 Alipay "alipay", 3 Baidu "bdpay")
and stays unpaid until the test-only call /test/order/markpaid marks it paid: the stand-in
bills nobody, so only tests and tries pay. paystatus: 0 unpaid, 1 closed (cancelled), 2 paid.
A refund checks the shop account (a staff loginname of seed.json with the pay permission,
rule key 18 = 1) and its password (lower-case MD5 hex, as the client sends it).

  pay      money, paytype, dynamicid (barcode pay when given)  -> order with qr_code
  repay    orderid, paytype                                    -> new unpaid order, same money
  status   orderid                                             -> order status
  cancel   orderid                                             -> closes an unpaid order
  refund   orderid, money, reason, shopaccount, shoppassword   -> refunds part or all of a paid order
  detail   orderid                                             -> order
  list     starttime, endtime (Unix seconds, addtime), page, pagesize, orderids (comma list)
                                                               -> {"count", "list"}, newest first
  /test/order/markpaid  orderid (default: the newest unpaid order), buyer -> the paid order
  /test/order/reset     forgets every order
"""
import hashlib
import itertools
import time

PAYMENTS = {"1": "wxpay", "2": "alipay", "3": "bdpay"}
_ids = itertools.count(1)


def _orders(state, key):
    return state.setdefault("cash_orders", {}).setdefault(key, {})


def _find(state, params):
    order = _orders(state, params["key"]).get(params.get("orderid", ""))
    return order, (0, "订单不存在", None)


def _money(text):
    try:
        return round(float(text), 2)
    except ValueError:
        return 0.0


def _new_order(state, key, money, paytype, barcode):
    shop = state["shops"][key]
    now = int(time.time())
    order_id = "%s%04d" % (time.strftime("%Y%m%d%H%M%S", time.localtime(now)), next(_ids) % 10000)
    order = {"orderid": order_id, "nickname": shop["nickname"], "shopname": shop["shopname"], "paymoney": money,
             "buyer_account": "", "addtime": now, "paytime": 0, "paystatus": 0, "payment": PAYMENTS[paytype],
             "paytype": 1 if barcode else 2, "is_refund": 0, "refundmoney": 0.0, "refundtime": 0, "reason": "",
             "pri_paymoney": 0.0, "coupondiscount": 0.0, "storediscount": 0.0, "dis_name": "", "totalmoney": money}
    _orders(state, key)[order_id] = order
    return order


def _simple(order):
    """SimplyOrderInfo: the order, its refund flag as is_fefund, and the QR content."""
    data = dict(order, is_fefund=order["is_refund"])
    data["qr_code"] = "fennevex-pay://%s/%s" % (order["payment"], order["orderid"])
    return data


def _status(order):
    """OrderStatus: company is the shop's nickname, m_paytype the channel code."""
    return dict(order, company=order["nickname"], m_paytype=order["payment"])


def pay(state, params):
    money = _money(params.get("money", ""))
    if money <= 0:
        return 0, "金额不正确", None
    if params.get("paytype") not in PAYMENTS:
        return 0, "不支持的支付方式", None
    return 1, "下单成功", _simple(_new_order(state, params["key"], money, params["paytype"], params.get("dynamicid")))


def repay(state, params):
    order, missing = _find(state, params)
    if order is None:
        return missing
    paytype = params.get("paytype") if params.get("paytype") in PAYMENTS else "2"
    return 1, "下单成功", _simple(_new_order(state, params["key"], order["paymoney"], paytype, False))


def status(state, params):
    order, missing = _find(state, params)
    return missing if order is None else (1, "成功", _status(order))


def cancel(state, params):
    order, missing = _find(state, params)
    if order is None:
        return missing
    if order["paystatus"] == 2:
        return 0, "订单已付款,不能撤销", None
    order["paystatus"] = 1
    return 1, "撤销成功", _status(order)


def refund(state, params):
    order, missing = _find(state, params)
    if order is None:
        return missing
    account, password = params.get("shopaccount", ""), params.get("shoppassword", "").lower()
    if not any(s["loginname"] == account and hashlib.md5(s["password"].encode("utf-8")).hexdigest() == password
               and any(r["key"] == 18 and r["value"] == 1 for r in s["rule_list"]) for s in state["staff"]):
        return 0, "超级账号或密码错误", None
    if order["paystatus"] != 2:
        return 0, "订单未付款,不能退款", None
    money = _money(params.get("money", ""))
    if money <= 0 or money > order["pri_paymoney"] + 1e-6:
        return 0, "退款金额不正确", None
    order.update(is_refund=1, refundmoney=round(order["refundmoney"] + money, 2),
                 pri_paymoney=round(order["pri_paymoney"] - money, 2), refundtime=int(time.time()),
                 reason=params.get("reason", ""))
    return 1, "退款成功", _status(order)


def detail(state, params):
    order, missing = _find(state, params)
    return missing if order is None else (1, "成功", order)


def order_list(state, params):
    orders = sorted(_orders(state, params["key"]).values(), key=lambda o: (o["addtime"], o["orderid"]), reverse=True)
    if params.get("starttime"):
        orders = [o for o in orders if o["addtime"] >= int(params["starttime"])]
    if params.get("endtime"):
        orders = [o for o in orders if o["addtime"] <= int(params["endtime"])]
    if params.get("orderids"):
        wanted = set(params["orderids"].split(","))
        orders = [o for o in orders if o["orderid"] in wanted]
    page, size = max(int(params.get("page") or 1), 1), max(int(params.get("pagesize") or 20), 1)
    return 1, "成功", {"count": len(orders), "list": orders[(page - 1) * size:page * size]}


def mark_paid(state, params):
    """Test-only billing: the customer pays the order in full."""
    unpaid = [o for orders in state.get("cash_orders", {}).values() for o in orders.values() if o["paystatus"] == 0]
    if params.get("orderid"):
        unpaid = [o for o in unpaid if o["orderid"] == params["orderid"]]
    if not unpaid:
        return 0, "没有待付款的订单", None
    order = max(unpaid, key=lambda o: (o["addtime"], o["orderid"]))
    order.update(paystatus=2, paytime=int(time.time()), pri_paymoney=order["paymoney"],
                 buyer_account=params.get("buyer") or "buyer@example.com")
    return 1, "已付款", order


def reset(state, params):
    state["cash_orders"] = {}
    return 1, "成功", None


ROUTES = {"pay": pay, "repay": repay, "status": status, "cancel": cancel, "refund": refund, "detail": detail,
          "list": order_list}
KEYED = set(ROUTES)
TEST_ROUTES = {"markpaid": mark_paid, "reset": reset}
