/*
 * Carries one page of MemberRecordItem rows in List alongside the overall Count.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员消费/储值/积分记录分页列表：Count 为总数
    /// </summary>
    public class MemberRecordInfo
    {
        public int Count { get; set; }

        public List<MemberRecordItem> List { get; set; }
    }
}
