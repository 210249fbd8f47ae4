/*
 * Holds one page of CouponInfo records together with their total Count; List has no initializer,
 * so it may be null.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券记录分页列表：Count 为总数
    /// </summary>
    public class CouponInfoList
    {
        public int Count { get; set; }

        public List<CouponInfo> List { get; set; }
    }
}
