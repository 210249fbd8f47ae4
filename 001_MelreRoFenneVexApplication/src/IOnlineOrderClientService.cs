using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 在线订单客户端服务
    /// </summary>
    public interface IOnlineOrderClientService
    {
        /// <summary>
        /// 获取时间内最后一个订单
        /// </summary>
        /// <param name="onlineOrderType">在线订单类型</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>订单id</returns>
        int GetLastOrderTime(OnlineOrderTypeEnum onlineOrderType, string startTime, string endTime);

        /// <summary>
        /// 获取最后一个订单
        /// </summary>
        /// <returns>最后一个订单</returns>
        OnlineOrderItem GetLastOrder();

        /// <summary>
        /// 根据订单ID列表获取订单
        /// </summary>
        /// <param name="listOrderIds">订单ID列表</param>
        /// <returns>订单列表</returns>
        List<OnlineOrderItem> GetOrderList(List<string> listOrderIds);

        /// <summary>
        /// 获取客户端订单列表
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="page">分页</param>
        /// <returns>订单列表</returns>
        List<OnlineOrderItem> GetClientOrderList(OnlineOrderTypeEnum orderType, Page page);

        /// <summary>
        /// 搜索订单列表
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="content">搜索内容</param>
        /// <param name="payStatus">支付状态</param>
        /// <param name="orderStatus">订单状态</param>
        /// <param name="page">分页</param>
        /// <returns>订单列表</returns>
        List<OnlineOrderItem> SearchOrderList(OnlineOrderTypeEnum orderType, string content, int payStatus, int orderStatus, Page page);

        /// <summary>
        /// 更新客户端订单状态
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="orderId">订单主键</param>
        /// <param name="tableId">桌位ID</param>
        /// <param name="tableNo">桌位号</param>
        /// <param name="dinStatus">订单状态</param>
        /// <param name="sent">配送状态</param>
        /// <param name="paId">支付状态</param>
        /// <param name="logistics">物流</param>
        /// <param name="logisticsId">物流单号</param>
        /// <param name="totalPrice">订单金额</param>
        /// <param name="actualPrice">实付金额</param>
        /// <returns>是否成功</returns>
        bool UpdateClientOrderStatus(OnlineOrderTypeEnum orderType, string orderId, int? tableId, string tableNo, int? dinStatus, int? sent, int? paId, string logistics, string logisticsId, decimal? totalPrice, decimal? actualPrice);
    }
}
