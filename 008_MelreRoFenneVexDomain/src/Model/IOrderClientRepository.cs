using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银流水与结算仓储（本地数据库表 OrderItem、Settlement）
    /// </summary>
    public interface IOrderClientRepository
    {
        /// <summary>
        /// 流水列表（按下单时间倒序）；page 不为空时分页并赋值 DataCount
        /// </summary>
        List<OrderItem> GetOrderList(string orderId, string payMent, int? payStatus, int startTime, int endTime, Page page);

        OrderItem GetOrderItem(string orderId);

        bool AddOrderItem(OrderItem orderItem);

        /// <summary>
        /// 按 OrderId 改写整行
        /// </summary>
        bool UpdateOrderItem(OrderItem orderItem);

        /// <summary>
        /// 结束时间落在区间内的结算
        /// </summary>
        List<SettlementItem> GetSettlementList(int startTime, int endTime);

        SettlementItem GetSettlement(string guidValue);

        bool AddSettlement(SettlementItem settlementItem);

        bool UpdateSettlement(SettlementItem settlementItem);

        /// <summary>
        /// 结算列表（按结束时间倒序）；page 不为空时分页并赋值 DataCount
        /// </summary>
        List<SettlementItem> GetSettlementItemList(Page page);

        /// <summary>
        /// 未打印的结算
        /// </summary>
        List<SettlementItem> GetUnPrintSettlementList();
    }
}
