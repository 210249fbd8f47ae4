/*
 * Carries one card or coupon record, also reused for a member-discount result. Almost every
 * numeric field is nullable, so absent values stay null rather than zero. Alipay and WeChat
 * records fill their own Tpl_Id/Grant_Title or Card_Id/Card_Title fields.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券信息（也是会员折扣计算结果）
    /// </summary>
    public class CouponInfo
    {
        /// <summary>
        /// A nullable Id lets a record without an id be told apart from id 0.
        /// </summary>
        public int? Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 核销码
        /// </summary>
        public string VCode { get; set; }

        public string Card_Type { get; set; }

        public string Status { get; set; }

        public string TrueName { get; set; }

        public string CardNum { get; set; }

        /// <summary>
        /// 使用条件（满多少元）
        /// </summary>
        public decimal? Conditionprice { get; set; }

        /// <summary>
        /// Discountmoney, Discountrate and ActualPrice are all nullable; nothing here says which of
        /// them applies to a coupon.
        /// </summary>
        public decimal? Discountmoney { get; set; }

        public decimal? Discountrate { get; set; }

        public decimal? ActualPrice { get; set; }

        /// <summary>
        /// 平台卡券类型 Id
        /// </summary>
        public int ModelId { get; set; }

        /// <summary>
        /// 支付宝卡券模板 Id
        /// </summary>
        public string Tpl_Id { get; set; }

        /// <summary>
        /// Title fields for the Alipay template given in Tpl_Id.
        /// </summary>
        public string Grant_Title { get; set; }

        /// <summary>
        /// 微信卡券 Id
        /// </summary>
        public string Card_Id { get; set; }

        /// <summary>
        /// Title for the WeChat card given in Card_Id.
        /// </summary>
        public string Card_Title { get; set; }
    }
}
