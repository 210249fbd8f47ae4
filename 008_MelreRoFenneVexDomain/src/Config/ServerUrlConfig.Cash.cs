/*
 * Builds the scan-to-pay cashier endpoint addresses. Each property hands a fixed "order/<action>"
 * path to GetUrl. The address is therefore recomputed from the current ProgramConfig.ServerUrl on
 * every read.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 收银（扫码支付）接口地址（/api/order/...）
    /// </summary>
    public static partial class ServerUrlConfig
    {
        /// <summary>
        /// Nothing is cached, so a changed ServerUrl takes effect on the next read.
        /// </summary>
        public static string PayOrderUrl { get { return GetUrl("order/pay"); } }

        public static string RepayOrderUrl { get { return GetUrl("order/repay"); } }

        public static string OrderStatusUrl { get { return GetUrl("order/status"); } }

        public static string CancelOrderUrl { get { return GetUrl("order/cancel"); } }

        public static string RefundOrderUrl { get { return GetUrl("order/refund"); } }

        public static string OrderDetailUrl { get { return GetUrl("order/detail"); } }

        public static string OrderListUrl { get { return GetUrl("order/list"); } }
    }
}
