namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 门店信息（服务器返回的 JSON）
    /// </summary>
    public class ShopConfig
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 商户名称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 门店设置的结算时间：0点之后的秒数，例如8*3600为8点
        /// </summary>
        public int SettlementTime { get; set; }
    }
}
