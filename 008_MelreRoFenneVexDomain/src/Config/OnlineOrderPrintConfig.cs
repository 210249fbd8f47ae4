/*
 * Holds the online-order printing and alert settings as one flat bag of properties with no
 * behaviour of its own. Most settings come in pairs: an Is… flag that switches a receipt copy or
 * feature on, and a …Content string holding that copy's text. The pairs cover the customer, shop,
 * kitchen, mall, hotel and shop-order copies. Timing, sound and auto-print settings sit at the
 * end. Nothing here links or checks the pairs, so any rule tying a flag to its content is kept by
 * callers.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 在线订单打印配置（Config\OnlineOrderPrintConfig.xml）
    /// </summary>
    public class OnlineOrderPrintConfig
    {
        public bool IsAutoCheckCode { get; set; }

        public bool IsPrintHeader { get; set; }

        public string PrintHeaderContent { get; set; }

        public bool IsPrintOrderBarCode { get; set; }

        public bool IsShowNum { get; set; }

        public bool IsFootAd { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// 条码宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 条码高度
        /// </summary>
        public int Height { get; set; }

        public bool IsCustomer { get; set; }

        /// <summary>
        /// Text for the IsCustomer copy; it is a separate property, so it can be set while
        /// IsCustomer is false.
        /// </summary>
        public string CustomerContent { get; set; }

        public bool IsShoper { get; set; }

        public string ShoperContent { get; set; }

        public bool IsKitchener { get; set; }

        public string KitchenerContent { get; set; }

        public bool IsCustomerHotel { get; set; }

        public string CustomerHotelContent { get; set; }

        public bool IsShoperHotel { get; set; }

        public string ShoperHotelContent { get; set; }

        public bool IsHotel { get; set; }

        public string HotelContent { get; set; }

        public bool IsCustomerShop { get; set; }

        public string CustomerShopContent { get; set; }

        public bool IsShoperShop { get; set; }

        public string ShoperShopContent { get; set; }

        public bool IsMallerShop { get; set; }

        public string MallerShopContent { get; set; }

        /// <summary>
        /// Unlike the other shop-order flags, IsGrouponShop has no matching content string.
        /// </summary>
        public bool IsGrouponShop { get; set; }

        public bool IsStorePro { get; set; }

        public bool IsPrintNullLine { get; set; }

        /// <summary>
        /// The blank-line count is stored as a string, so callers must parse it; nothing here
        /// checks that it is numeric.
        /// </summary>
        public string PrintNullNum { get; set; }

        /// <summary>
        /// Works with PlayTimeInterval below; an interval of 0 is the int default when it is unset.
        /// </summary>
        public bool IsPlaySong { get; set; }

        /// <summary>
        /// 新订单提示音间隔（分钟）
        /// </summary>
        public int PlayTimeInterval { get; set; }

        public bool IsOpenCallOrder { get; set; }

        /// <summary>
        /// IsAutoPrint and IsAutoNewOrderPrint are independent flags; each of the two start times
        /// below is a separate int.
        /// </summary>
        public bool IsAutoPrint { get; set; }

        public bool IsAutoNewOrderPrint { get; set; }

        /// <summary>
        /// 自动打印新订单的开始时间（Unix 秒）
        /// </summary>
        public int AutoPrintNewOrderStartTime { get; set; }

        /// <summary>
        /// 自动打印已支付订单的开始时间（Unix 秒）
        /// </summary>
        public int AutoPrintSuccessOrderStartTime { get; set; }

        /// <summary>
        /// 同步的订单类型，如 {"food":1,"waimai":0}
        /// </summary>
        public string OrderTypeJson { get; set; }
    }
}
