/*
 * Declares the server calls for online orders. Each call takes the shop's key and secretKey first
 * and returns the raw ResponseModel. The calls cover listing and detail, status updates, adding
 * delivery staff, syncing, print notices, shop type, and polling and closing calls.
 */
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 在线订单仓储（服务器）
    /// </summary>
    public interface IOnlineOrderRepository
    {
        ResponseModel GetOrderList(string key, string secretKey, OnlineOrderTypeEnum orderType, string startTime, string endTime, Page page);

        ResponseModel GetOrderDetail(string key, string secretKey, OnlineOrderTypeEnum orderType, string orderId);

        /// <summary>
        /// One call carries every status field at once: table, dining status, paid and sent flags,
        /// logistics, shipping company number and tracking number.
        /// </summary>
        ResponseModel UpdateOrderStatus(string key, string secretKey, OnlineOrderTypeEnum orderType, string orderId, int tableId, int dinStatus, int paid, int sent, string logistics, string logisticsId, int shipcompany, string trackno);

        ResponseModel AddDeliver(string key, string secretKey, OnlineOrderTypeEnum orderType, string dname, string dtel);

        /// <summary>
        /// Takes no order type, unlike SyncOrder below.
        /// </summary>
        ResponseModel SyncOrderAll(string key, string secretKey, string addTime, string startTime, string endTime, Page page);

        ResponseModel SyncOrder(string key, string secretKey, OnlineOrderTypeEnum orderType, string addTime, string startTime, string endTime, Page page);

        ResponseModel SyncPrintNewOrder(string key, string secretKey, string addTime, string orderId);

        ResponseModel SyncPrintSuccessOrder(string key, string secretKey, string addTime, string orderId);

        ResponseModel GetShopType(string key, string secretKey);

        ResponseModel PollCall(string key, string secretKey);

        ResponseModel CloseCall(string key, string secretKey, string orderId);

        ResponseModel VerifyCode(string key, string secretKey, string code);
    }
}
