/*
 * Carries the server's view of one cashier order after a status query, cancel or refund. It
 * mirrors OrderItem but uses different names for some fields, so copying into OrderItem needs
 * explicit mapping: Company to NickName, m_paytype to Payment, and Pri_PayMoney to Pri_Paymoney.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银订单状态（查询、撤销、退款的应答）
    /// </summary>
    public class OrderStatus
    {
        public string OrderId { get; set; }

        public int Is_Refund { get; set; }

        public string Buyer_Account { get; set; }

        public int PayStatus { get; set; }

        /// <summary>
        /// RefundMoney is nullable, while PayMoney is not.
        /// </summary>
        public float? RefundMoney { get; set; }

        public int RefundTime { get; set; }

        /// <summary>
        /// 子门店名
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 主门店名
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// AddTime, PayTime and RefundTime are ints holding whole Unix seconds, as in OrderItem.
        /// </summary>
        public int AddTime { get; set; }

        public float PayMoney { get; set; }

        /// <summary>
        /// 支付方式：alipay/wxpay/bdpay
        /// </summary>
        public string m_paytype { get; set; }

        /// <summary>
        /// 支付类型：1 条码支付
        /// </summary>
        public int payType { get; set; }

        public int PayTime { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// 实收金额
        /// </summary>
        public float? Pri_PayMoney { get; set; }

        public float? CouponDiscount { get; set; }

        public float? StoreDiscount { get; set; }

        public string Dis_Name { get; set; }

        public float? TotalMoney { get; set; }
    }
}
