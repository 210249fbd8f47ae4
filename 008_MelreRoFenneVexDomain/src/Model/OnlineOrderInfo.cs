/*
 * Count and CountPage are plain settable values, and nothing here derives CountPage from Count.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 在线订单列表：Count 为总数
    /// </summary>
    public class OnlineOrderInfo
    {
        public int Count { get; set; }

        public int CountPage { get; set; }

        public List<OnlineOrderItem> List { get; set; }
    }
}
