/*
 * One shape holds consumption, stored-value and points records, with almost every field nullable.
 * Each record type fills only the columns it uses, and the rest stay null.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员消费/储值/积分记录
    /// </summary>
    public class MemberRecordItem
    {
        /// <summary>
        /// Even Id is nullable here, unlike MemberInfo.Id.
        /// </summary>
        public int? Id { get; set; }

        public string CardNum { get; set; }

        public string Truename { get; set; }

        /// <summary>
        /// 消费金额
        /// </summary>
        public decimal? Expense { get; set; }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal? Actualexpense { get; set; }

        /// <summary>
        /// 支付方式（PaymentEnum）
        /// </summary>
        public int? Payby { get; set; }

        /// <summary>
        /// Costmoney/Costfreemoney and Leftmoney/Leftfreemoney come in matching pairs, like
        /// Realmoneyin/Freemoneyin below.
        /// </summary>
        public decimal? Costmoney { get; set; }

        public decimal? Costfreemoney { get; set; }

        public decimal? Leftmoney { get; set; }

        public decimal? Leftfreemoney { get; set; }

        public int? Score { get; set; }

        /// <summary>
        /// 记录类型（消费记录为 MemberTransTypeEnum 的数值）
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 储值规则
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Realmoneyin, Freemoneyin and Freescorein line up with RuleInfo's Money, Freemoney and
        /// Freescore.
        /// </summary>
        public decimal? Realmoneyin { get; set; }

        public decimal? Freemoneyin { get; set; }

        public int? Freescorein { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// Change and Leftscore are int points values, like Score above.
        /// </summary>
        public int? Change { get; set; }

        public int? Leftscore { get; set; }

        public string Info { get; set; }

        /// <summary>
        /// Unix 时间（秒）
        /// </summary>
        public string Time { get; set; }
    }
}
