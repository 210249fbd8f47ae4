/*
 * Holds the general receipt-printer settings as plain properties: the printer name, which copies
 * to print (customer, shop), optional QR code, logo, footer ad, blank lines and header. Like
 * OnlineOrderPrintConfig, it pairs flags with text.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 打印配置（Config\PrintConfig.xml）
    /// </summary>
    public class PrintConfig
    {
        /// <summary>
        /// 打印机名称，"关闭打印功能"表示不打印，含"lpt"走并口
        /// </summary>
        public string PrintName { get; set; }

        public bool IsCustomer { get; set; }

        public bool IsShoper { get; set; }

        public bool IsQrCode { get; set; }

        public bool IsLogo { get; set; }

        public bool IsFootAd { get; set; }

        public string AdContent { get; set; }

        public string AdImage { get; set; }

        public bool IsPrintNullLine { get; set; }

        /// <summary>
        /// Kept as a string, so it must be parsed before use as a count.
        /// </summary>
        public string PrintNullNum { get; set; }

        public bool IsPrintHeader { get; set; }

        public string PrintHeaderContent { get; set; }
    }
}
