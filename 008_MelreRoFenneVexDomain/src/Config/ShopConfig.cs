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
    }
}
