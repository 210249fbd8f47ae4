namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 会员消费记录的支付方式（Payby）
    /// </summary>
    public enum PaymentEnum
    {
        /// <summary>
        /// 线下支付
        /// </summary>
        Cash = 1,
        /// <summary>
        /// 储值支付
        /// </summary>
        ValueCard = 2
    }
}
