/*
 * Declares the local store of online orders: lookups by a list of order ids, batched add-or-update
 * for one order type, paged listing and search, the latest order, and single-row updates that
 * report how many rows changed.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 在线订单仓储（本地数据库表 OnlineOrderItem）
    /// </summary>
    public interface IOnlineOrderClientRepository
    {
        List<OnlineOrderItem> GetOrderList(List<string> listOrderIds);

        bool AddOrUpdateOnlineOrderItemBatch(OnlineOrderTypeEnum orderType, List<OnlineOrderItem> listItem);

        int GetLastOrderTime(OnlineOrderTypeEnum orderType, string startTime, string endTime);

        List<OnlineOrderItem> GetOnlineOrderItemList(OnlineOrderTypeEnum orderType, Page page);

        List<OnlineOrderItem> SearchOrderList(OnlineOrderTypeEnum orderType, string content, int payStatus, int orderStatus, Page page);

        OnlineOrderItem GetLastOrder();

        /// <summary>
        /// 返回更新的行数
        /// </summary>
        int UpdateOnlineOrderItem(OnlineOrderItem item);
    }
}
