namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员充值规则
    /// </summary>
    public class RuleInfo
    {
        public int Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal Money { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal Freemoney { get; set; }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int Freescore { get; set; }
    }
}
