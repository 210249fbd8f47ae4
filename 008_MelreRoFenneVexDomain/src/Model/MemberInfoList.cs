/*
 * Carries one page of MemberInfo rows in List, which may hold fewer entries than Count.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员分页列表：Count 为总数
    /// </summary>
    public class MemberInfoList
    {
        public int Count { get; set; }

        public List<MemberInfo> List { get; set; }
    }
}
