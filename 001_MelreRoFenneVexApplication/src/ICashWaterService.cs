using System.Collections.Generic;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Contract for local transaction records and settlement. payStatus defaults to -1, and null
    /// means all statuses, so the two must be kept apart. startTime and endTime are int values, and
    /// 0 appears to leave that bound unset. GetSettlementTime returns seconds from midnight, so
    /// 8*3600 gives 28800 for 08:00. SyncData reports its outcome through resultMsg rather than a
    /// return value, and limit or start set to 0 removes that bound. GetSettlement is overloaded:
    /// int arguments give a time range, while a string argument gives the single record with that
    /// guid.
    /// </summary>
    public interface ICashWaterService : IService
    {
        /// <summary>
        /// 交易列表
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="payMent">支付方式 支持多支付方式以英文逗号相隔,例payMent=1,2,3</param>
        /// <param name="payStatus">支付状态 0：查询成功 9：查询失败, null:看全部</param>
        /// <param name="startTime">交易的开始时间</param>
        /// <param name="endTime">交易的结束时间</param>
        /// <param name="waterOrderInfo">交易流水</param>
        /// <param name="page">分页参数</param>
        /// <returns></returns>
        List<OrderItem> GetOrderList(string orderId = "", string payMent = "", int? payStatus = -1, int startTime = 0, int endTime = 0,
            WaterOrderInfo waterOrderInfo = null, Page page = null);

        /// <summary>
        /// 交易数据同步
        /// </summary>
        /// <param name="resultMsg">处理结果说明</param>
        /// <param name="limit">限制条数，无限制为0</param>
        /// <param name="start">开始位置，无开头为0</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        void SyncData(out string resultMsg, int limit = 0, int start = 0, string startTime = "", string endTime = "");

        /// <summary>
        /// 增加交易流水
        /// </summary>
        /// <param name="orderItem">交易实体</param>
        /// <returns></returns>
        bool AddOrderWaterItem(OrderItem orderItem = null);

        /// <summary>
        /// 更新交易流水
        /// </summary>
        /// <param name="orderItem">交易实体</param>
        /// <returns></returns>
        bool UpdateOrderWaterItem(OrderItem orderItem = null);

        /// <summary>
        /// 批量更新交易流水
        /// </summary>
        /// <param name="listItem">交易实体列表</param>
        /// <returns></returns>
        bool UpdateOrderWaterItemBatch(List<OrderItem> listItem);

        /// <summary>
        /// 交易流水
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <returns></returns>
        OrderItem GetOrderItemByOrderId(string orderId);

        /// <summary>
        /// 打印结算小票
        /// </summary>
        /// <param name="settlementItem">结算数据</param>
        /// <returns>打印状态</returns>
        ResultModel<string> PrintSettlementVoucher(SettlementItem settlementItem);

        /// <summary>
        /// 查找结算
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <returns></returns>
        List<SettlementItem> GetSettlement(int starttime, int endtime);

        /// <summary>
        /// 查找结算
        /// </summary>
        /// <param name="guidValue">guid值,用于唯一标识</param>
        /// <returns></returns>
        SettlementItem GetSettlement(string guidValue);

        /// <summary>
        /// 拿取店铺所设置的结算时间
        /// </summary>
        /// <returns>时间刻度数值，例如，8*3600那么数值为28800</returns>
        int GetSettlementTime();

        /// <summary>
        /// 增加结算条目
        /// </summary>
        /// <param name="settlementItem">结算实体</param>
        /// <returns></returns>
        bool AddSettlement(SettlementItem settlementItem = null);

        /// <summary>
        /// 更新结算条目
        /// </summary>
        /// <param name="settlementItem">结算实体</param>
        /// <returns></returns>
        bool UpdateSettlement(SettlementItem settlementItem);

        /// <summary>
        /// 获取结算列表
        /// </summary>
        /// <param name="page">分页</param>
        /// <returns></returns>
        List<SettlementItem> GetSettlementItemList(Page page = null);

        /// <summary>
        /// 获取未结算列表
        /// </summary>
        /// <returns></returns>
        List<SettlementItem> GetUnSettlementList();
    }
}
