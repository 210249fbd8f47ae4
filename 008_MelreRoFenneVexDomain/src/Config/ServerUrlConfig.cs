/*
 * Turns a single configured server address into every API endpoint the client calls. The static
 * ProgramConfig must be assigned first. Each property then passes a relative "area/action" path to
 * GetUrl, which joins it to ServerUrl under "/api/". PlugInServerUrl is the exception: it parses
 * ServerUrl as a Uri and keeps only its scheme and host. The other partial parts of this class add
 * the cashier, member and online-order addresses in the same way.
 */
using System;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 服务器地址：都由 ProgramConfig.ServerUrl 组成 ServerUrl + "/api/&lt;area&gt;/&lt;action&gt;"
    /// </summary>
    public static partial class ServerUrlConfig
    {
        /// <summary>
        /// Shared static state read by every getter; until it is assigned, each URL property throws
        /// NullReferenceException.
        /// </summary>
        public static ProgramConfig ProgramConfig { get; set; }

        /// <summary>
        /// 插件下载服务器：ServerUrl 的 scheme://host（不含端口）
        /// </summary>
        public static string PlugInServerUrl
        {
            get
            {
                // new Uri throws for a null, relative or malformed ServerUrl, so this getter fails
                // where GetUrl would still concatenate.
                var uri = new Uri(ProgramConfig.ServerUrl);
                return uri.Scheme + "://" + uri.Host;
            }
        }

        public static string GetShopInfoUrl { get { return GetUrl("shop/info"); } }

        public static string StaffLoginUrl { get { return GetUrl("user/login"); } }

        public static string SetupNumUrl { get { return GetUrl("other/setupnum"); } }

        public static string BehaviorUrl { get { return GetUrl("other/behavior"); } }

        public static string OnlineUrl { get { return GetUrl("other/online"); } }

        public static string OutonlineUrl { get { return GetUrl("other/outonline"); } }

        public static string FeedbackUrl { get { return GetUrl("other/feedback"); } }

        public static string GetTimeUrl { get { return GetUrl("other/gettime"); } }

        public static string PlugInListUrl { get { return GetUrl("plugin/list"); } }

        public static string CouponSendLogUrl { get { return GetUrl("cardcoupons/sendlog"); } }

        public static string AliPassLogUrl { get { return GetUrl("cardcoupons/alipasslog"); } }

        public static string WxPassLogUrl { get { return GetUrl("cardcoupons/wxpasslog"); } }

        public static string VerifyCardCouponsUrl { get { return GetUrl("cardcoupons/verify"); } }

        public static string ScannerUrl { get { return GetUrl("scanner/scan"); } }

        public static string ScannerListUrl { get { return GetUrl("scanner/list"); } }

        /// <summary>
        /// Combines ProgramConfig.ServerUrl with the given path.
        /// </summary>
        private static string GetUrl(string path)
        {
            // TrimEnd removes every trailing slash, so ServerUrl "S/" or "S//" gives
            // "S/api/shop/info". The path is appended as given, without escaping.
            return ProgramConfig.ServerUrl.TrimEnd('/') + "/api/" + path;
        }
    }
}
