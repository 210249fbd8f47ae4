/*
 * Builds the online-order endpoint addresses. Each property passes a fixed "onlineorder/<action>"
 * segment to GetUrl. Like the other parts of ServerUrlConfig, the value is rebuilt from
 * ProgramConfig.ServerUrl on every read.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 在线订单接口地址（/api/onlineorder/...）
    /// </summary>
    public static partial class ServerUrlConfig
    {
        public static string OnlineOrderListUrl { get { return GetUrl("onlineorder/list"); } }

        public static string OnlineOrderDetailUrl { get { return GetUrl("onlineorder/detail"); } }

        public static string OnlineOrderUpdateStatusUrl { get { return GetUrl("onlineorder/updatestatus"); } }

        public static string OnlineOrderAddDeliverUrl { get { return GetUrl("onlineorder/adddeliver"); } }

        /// <summary>
        /// There are separate full-sync and single-sync addresses: "syncall" and "sync".
        /// </summary>
        public static string OnlineOrderSyncAllUrl { get { return GetUrl("onlineorder/syncall"); } }

        public static string OnlineOrderSyncUrl { get { return GetUrl("onlineorder/sync"); } }

        /// <summary>
        /// The print-new and print-success addresses go with the two auto-print start times in
        /// OnlineOrderPrintConfig.
        /// </summary>
        public static string OnlineOrderPrintNewUrl { get { return GetUrl("onlineorder/printnew"); } }

        public static string OnlineOrderPrintSuccessUrl { get { return GetUrl("onlineorder/printsuccess"); } }

        public static string OnlineOrderShopTypeUrl { get { return GetUrl("onlineorder/shoptype"); } }

        /// <summary>
        /// The poll-call and close-call addresses form a pair.
        /// </summary>
        public static string OnlineOrderPollCallUrl { get { return GetUrl("onlineorder/pollcall"); } }

        public static string OnlineOrderCloseCallUrl { get { return GetUrl("onlineorder/closecall"); } }

        public static string OnlineOrderVerifyCodeUrl { get { return GetUrl("onlineorder/verifycode"); } }
    }
}
