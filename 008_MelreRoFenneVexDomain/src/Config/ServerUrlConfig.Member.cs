/*
 * Builds the member endpoint addresses. Each property passes a fixed "member/<action>" segment to
 * GetUrl. For a ServerUrl S, MemberCardListUrl reads as "S/api/member/cardlist". All of them
 * dereference ServerUrlConfig.ProgramConfig, so reading any of them before that property is
 * assigned throws NullReferenceException.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 会员接口地址（/api/member/...）
    /// </summary>
    public static partial class ServerUrlConfig
    {
        public static string MemberCardListUrl { get { return GetUrl("member/cardlist"); } }

        public static string MemberListUrl { get { return GetUrl("member/list"); } }

        public static string MemberInfoUrl { get { return GetUrl("member/info"); } }

        public static string MemberAddUrl { get { return GetUrl("member/add"); } }

        public static string MemberCardNumUrl { get { return GetUrl("member/cardnum"); } }

        /// <summary>
        /// The address only; how a file is sent to it is left to the caller.
        /// </summary>
        public static string MemberUploadUrl { get { return GetUrl("member/upload"); } }

        public static string MemberRuleListUrl { get { return GetUrl("member/rulelist"); } }

        public static string MemberRechargeUrl { get { return GetUrl("member/recharge"); } }

        public static string MemberPayOrderUrl { get { return GetUrl("member/payorder"); } }

        /// <summary>
        /// The property name keeps "Memc" and the path is "member/memcdiscount"; it is a separate
        /// endpoint from MemberCalcDiscountUrl below.
        /// </summary>
        public static string MemberMemcDiscountUrl { get { return GetUrl("member/memcdiscount"); } }

        public static string MemberCalcDiscountUrl { get { return GetUrl("member/calcdiscount"); } }

        public static string MemberCouponUrl { get { return GetUrl("member/coupon"); } }

        public static string MemberReasonsUrl { get { return GetUrl("member/reasons"); } }

        public static string MemberReScoreUrl { get { return GetUrl("member/rescore"); } }

        public static string MemberDelScoreUrl { get { return GetUrl("member/delscore"); } }

        /// <summary>
        /// The same path serves setting a pay password; the property only returns the address.
        /// </summary>
        public static string MemberPaypwdUrl { get { return GetUrl("member/paypwd"); } }

        public static string MemberPlatPassListUrl { get { return GetUrl("member/platpasslist"); } }

        public static string MemberAlipassListUrl { get { return GetUrl("member/alipasslist"); } }

        public static string MemberWxpassListUrl { get { return GetUrl("member/wxpasslist"); } }

        /// <summary>
        /// The three send endpoints mirror the three pass-list endpoints above: platform, Alipay
        /// and WeChat.
        /// </summary>
        public static string MemberSendPlatPassUrl { get { return GetUrl("member/sendplatpass"); } }

        public static string MemberSendAlipassUrl { get { return GetUrl("member/sendalipass"); } }

        public static string MemberSendWxpassUrl { get { return GetUrl("member/sendwxpass"); } }

        /// <summary>
        /// The three log addresses differ only in their last path segment.
        /// </summary>
        public static string MemberExpenseLogUrl { get { return GetUrl("member/expenselog"); } }

        public static string MemberRechargeLogUrl { get { return GetUrl("member/rechargelog"); } }

        public static string MemberScoreLogUrl { get { return GetUrl("member/scorelog"); } }
    }
}
