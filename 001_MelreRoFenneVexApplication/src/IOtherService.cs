using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    ///其他服务
    /// </summary>
    public interface IOtherService
    {
        /// <summary>
        /// 激活请求
        /// </summary>
        /// <param name="mac">mac地址</param>
        /// <param name="type">设备类型</param>
        ResultModel<string> SetupNum(string mac, string type);

        /// <summary>
        ///行为记录
        /// </summary>
        /// <param name="mac">mac地址</param>
        /// <param name="type">设备类型</param>
        /// <param name="beha">上下线行为操作类型</param>
        ResultModel<string> Behavior(string mac, string type, string beha);

        /// <summary>
        /// 订单呼叫下线接口
        /// </summary>
        /// <param name="type">pc客户端窗口：in 、customer customer客户端窗口、 waiter waiter客户端窗口</param>
        ResultModel<string> Outonline(string type);

        /// <summary>
        /// 订单呼叫上线接口
        /// </summary>
        /// <param name="type">pc客户端窗口：in 、customer customer客户端窗口、 waiter waiter客户端窗口</param>
        ResultModel<string> Online(string type);

        /// <summary>
        /// 意见反馈
        /// </summary>
        /// <param name="suggest">意见</param>
        /// <param name="type">message消息；suggest建议；</param>
        /// <param name="cmpany">公司分店</param>
        /// <param name="tel">联系电话</param>
        ResultModel<string> Feedback(string type,string suggest,string tel,string cmpany);

        /// <summary>
        /// 获取网络时间
        /// </summary>
        ResultModel<string> GetTime();
    }

}
