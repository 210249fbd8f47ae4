namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 结算小票的一行统计
    /// </summary>
    public class CashAmount
    {
        /// <summary>
        /// 状态文字：待付/成功/失败/已撤/已退
        /// </summary>
        public string PayStatus { get; set; }

        /// <summary>
        /// 笔数
        /// </summary>
        public int TotalAmount { get; set; }

        public float TotalMoney { get; set; }
    }
}
