using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银订单列表
    /// </summary>
    public class OrderInfo
    {
        /// <summary>
        /// 符合条件的订单总数
        /// </summary>
        public int Count { get; set; }

        public List<OrderItem> List { get; set; }
    }
}
