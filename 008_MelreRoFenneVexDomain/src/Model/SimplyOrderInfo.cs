/*
 * Carries the server's reply after a cashier order is placed: most OrderItem fields plus Qr_Code.
 * It has no Pri_Paymoney, IsPrint or success, fail, cancel and refund counters, so mapping it into
 * OrderItem is done field by field.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 下单应答（含付款二维码内容）
    /// </summary>
    public class SimplyOrderInfo
    {
        public string NickName { get; set; }

        public string ShopName { get; set; }

        public string OrderId { get; set; }

        /// <summary>
        /// PayMoney is a non-nullable float, so a new instance holds 0 until it is set.
        /// </summary>
        public float PayMoney { get; set; }

        public string Buyer_Account { get; set; }

        public int AddTime { get; set; }

        public int PayTime { get; set; }

        public int PayStatus { get; set; }

        public string Payment { get; set; }

        public int PayType { get; set; }

        /// <summary>
        /// 退款标记（即 Is_Refund）
        /// </summary>
        public int Is_Fefund { get; set; }

        public float? RefundMoney { get; set; }

        public int RefundTime { get; set; }

        public string Reason { get; set; }

        public float? CouponDiscount { get; set; }

        public float? StoreDiscount { get; set; }

        public string Dis_Name { get; set; }

        public float? TotalMoney { get; set; }

        /// <summary>
        /// 付款二维码内容
        /// </summary>
        public string Qr_Code { get; set; }
    }
}
