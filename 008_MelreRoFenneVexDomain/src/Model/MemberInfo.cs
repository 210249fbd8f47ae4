/*
 * A flat data holder with settable properties only. Nullable Level, Avail_score and Status can
 * tell an absent value from zero, while Id and Money fall back to 0 when unset.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员信息（也用于会员卡类型列表、会员卡号、头像上传结果）
    /// </summary>
    public class MemberInfo
    {
        public int Id { get; set; }

        public string CardNum { get; set; }

        public string Truename { get; set; }

        /// <summary>
        /// Level is a nullable int, whereas CardId below is a string.
        /// </summary>
        public int? Level { get; set; }

        public string Tel { get; set; }

        public int? Avail_score { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public decimal Money { get; set; }

        public int? Status { get; set; }

        /// <summary>
        /// 会员卡类型名称
        /// </summary>
        public string Cardname { get; set; }

        /// <summary>
        /// 会员卡类型 Id
        /// </summary>
        public string CardId { get; set; }

        public string Wecha_Id { get; set; }

        public string Open_Id { get; set; }

        /// <summary>
        /// 头像地址
        /// </summary>
        public string Portrait { get; set; }
    }
}
