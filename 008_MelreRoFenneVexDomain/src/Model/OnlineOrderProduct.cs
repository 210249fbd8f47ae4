namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 在线订单中的商品（团购券）
    /// </summary>
    public class OnlineOrderProduct
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 口味
        /// </summary>
        public string Flavor { get; set; }

        /// <summary>
        /// 做法
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string AttrName { get; set; }

        public decimal? Price { get; set; }

        public decimal? VPrice { get; set; }

        public int? Count { get; set; }

        public decimal? SubTotal { get; set; }

        /// <summary>
        /// 团购券核销码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 核销状态：0 未核销，1 已核销
        /// </summary>
        public int? Verify { get; set; }

        /// <summary>
        /// 核销时间（Unix 秒）
        /// </summary>
        public int? Verify_time { get; set; }
    }
}
