using System.Collections.Generic;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 前台扫描服务
    /// </summary>
    public interface IScannerService : IService
    {
        /// <summary>
        /// 前台扫描
        /// </summary>
        /// <param name="cardNum">会员卡号</param>
        /// <param name="tel">手机号</param>
        /// <param name="sign">标签 1验证 0登记</param>
        /// <returns>扫描结果</returns>
        ResultModel<MemberInfo> Scanner(string cardNum = "", string tel = "", int sign = 1);

        /// <summary>
        /// 前台扫描列表
        /// </summary>
        /// <param name="cardNum">会员卡号</param>
        /// <param name="tel">手机号</param>
        /// <param name="truename">真实姓名</param>
        /// <param name="page">分页</param>
        /// <param name="today">是否当天 1当天 其他全部</param>
        /// <returns>扫描列表</returns>
        ResultModel<List<MemberInfo>> ScannerList(string truename = "", string cardNum = "", string tel = "", Page page = null, int today = 0);
    }
}
