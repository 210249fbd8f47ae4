namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银订单流水（本地表 OrderItem 的行）
    /// </summary>
    public class OrderItem
    {
        public string OrderId { get; set; }

        /// <summary>
        /// 主门店名
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 子门店名
        /// </summary>
        public string ShopName { get; set; }

        public float PayMoney { get; set; }

        /// <summary>
        /// 付款账户
        /// </summary>
        public string Buyer_Account { get; set; }

        /// <summary>
        /// 下单时间（Unix 秒）
        /// </summary>
        public int AddTime { get; set; }

        /// <summary>
        /// 交易时间（Unix 秒）
        /// </summary>
        public int PayTime { get; set; }

        public int PayStatus { get; set; }

        public bool IsPrint { get; set; }

        /// <summary>
        /// 支付方式：alipay/wxpay/bdpay
        /// </summary>
        public string Payment { get; set; }

        /// <summary>
        /// 支付类型：1 条码支付
        /// </summary>
        public int PayType { get; set; }

        /// <summary>
        /// 1 表示发生过退款
        /// </summary>
        public int Is_Refund { get; set; }

        public float? RefundMoney { get; set; }

        /// <summary>
        /// 退款时间（Unix 秒）
        /// </summary>
        public int RefundTime { get; set; }

        /// <summary>
        /// 退款原因
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 实收金额
        /// </summary>
        public float? Pri_Paymoney { get; set; }

        /// <summary>
        /// 平台优惠
        /// </summary>
        public float? CouponDiscount { get; set; }

        /// <summary>
        /// 店铺优惠
        /// </summary>
        public float? StoreDiscount { get; set; }

        public string Dis_Name { get; set; }

        public float? TotalMoney { get; set; }

        public int SuNum { get; set; }

        public float? SuMoney { get; set; }

        public int FailNum { get; set; }

        public int CancelNum { get; set; }

        public float? CancelMoney { get; set; }

        public int RefundNum { get; set; }
    }
}
