using System.Collections.Concurrent;
using System.Collections.Generic;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 在线订单服务
    /// </summary>
    public interface IOnlineOrderService : IService
    {
        /// <summary>
        /// 获取在线订单列表
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="page">分页</param>
        /// <returns>在线订单列表</returns>
        ResultModel<OnlineOrderInfo> GetOrderList(OnlineOrderTypeEnum orderType, string startTime, string endTime, Page page);

        /// <summary>
        /// 获取在线订单
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="orderId">订单主键</param>
        /// <returns>在线订单</returns>
        ResultModel<OnlineOrderItem> GetOrderDetail(OnlineOrderTypeEnum orderType, string orderId);

        /// <summary>
        /// 更新订单状态
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="orderId">订单主键</param>
        /// <param name="tableId">桌位ID</param>
        /// <param name="dinStatus">订单状态，1用餐，2外带，3预约</param>
        /// <param name="paid">支付状态</param>
        /// <param name="sent">配送状态</param>
        /// <param name="logistics">物流</param>
        /// <param name="logisticsId">物流单号</param>
        /// <param name="shipcompany">运送方式(1快递)</param>
        /// <param name="trackno">运送单号</param>
        /// <returns>操作结果</returns>
        ResultModel<string> UpdateOrderStatus(OnlineOrderTypeEnum orderType, string orderId, int tableId, int dinStatus, int paid, int sent, string logistics, string logisticsId, int shipcompany = 0, string trackno = "");

        /// <summary>
        /// 添加配送员
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="dname">配送员姓名</param>
        /// <param name="dtel">配送员电话</param>
        /// <returns>添加结果</returns>
        ResultModel<string> AddDeliver(OnlineOrderTypeEnum orderType, string dname, string dtel);

        /// <summary>
        /// 同步在线订单全部信息
        /// </summary>
        /// <param name="addTime">请求时间</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="page">分页实体</param>
        /// <returns>订单信息</returns>
        ResultModel<OnlineOrderAllInfo> SyncOrderAll(string addTime, string startTime, string endTime, Page page);

        /// <summary>
        /// 同步在线订单信息根据类型
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <param name="addTime">请求时间</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="page">分页实体</param>
        /// <returns>订单信息</returns>
        ResultModel<OnlineOrderInfo> SyncOrder(OnlineOrderTypeEnum orderType, string addTime, string startTime, string endTime, Page page);

        /// <summary>
        /// 根据类型获取在线订单数据
        /// </summary>
        /// <param name="orderType">订单类型</param>
        /// <returns>订单数据</returns>
        ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderDataByType(OnlineOrderTypeEnum orderType);

        /// <summary>
        /// 获取在线订单数据
        /// </summary>
        /// <returns>订单数据</returns>
        ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderData();

        /// <summary>
        /// 获取打印新订单
        /// </summary>
        /// <param name="addTime">请求时间</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="groupOrderId">总订单ID</param>
        /// <returns>订单ID列表</returns>
        List<string> SyncPrintNewOrder(string addTime, string orderId, string groupOrderId);

        /// <summary>
        /// 获取打印成功订单
        /// </summary>
        /// <param name="addTime">请求时间</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="groupOrderId">总订单ID</param>
        /// <returns>订单ID列表</returns>
        List<string> SyncPrintSuccessOrder(string addTime, string orderId, string groupOrderId);

        /// <summary>
        /// 打印外卖订单小票
        /// </summary>
        /// <param name="orderItem">订单</param>
        /// <param name="orderType">在线订单类型</param>
        /// <returns>返回成功或失败提示</returns>
        ResultModel<string> PrintVoucher(OnlineOrderItem orderItem, OnlineOrderTypeEnum orderType);

        /// <summary>
        /// 获取在线订单配置信息
        /// </summary>
        /// <returns>订单配置</returns>
        ResultModel<OnlineOrderItem> GetShopOrderType();

        /// <summary>
        /// 点餐呼叫
        /// </summary>
        /// <returns>订单集合</returns>
        ResultModel<OnlineOrderInfo> PollCall();

        /// <summary>
        /// 关闭呼叫
        /// </summary>
        /// <param name="orderId">订单Id</param>
        /// <returns>订单集合</returns>
        ResultModel<string> CloseCall(string orderId);

        /// <summary>
        /// 在线订单核销
        /// </summary>
        /// <param name="code">核销码</param>
        /// <returns>结果</returns>
        ResultModel<string> VerifyCode(string code);
    }
}
