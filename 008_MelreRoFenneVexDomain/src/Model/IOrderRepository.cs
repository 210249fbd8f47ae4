/*
 * Declares the server calls for cashier payments, each taking key and secretKey first and
 * returning a raw ResponseModel. Pay, repay, status, cancel and refund also carry a PayTypeEnum,
 * while detail and list lookups do not.
 */
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银订单仓储（服务器）
    /// </summary>
    public interface IOrderRepository
    {
        /// <summary>
        /// money travels as a string here and in Refund; dynamicId is taken only by this call.
        /// </summary>
        ResponseModel PayOrder(string key, string secretKey, string money, string dynamicId, PayTypeEnum payType);

        ResponseModel RepayOrder(string key, string secretKey, string orderId, PayTypeEnum payType);

        ResponseModel GetOrderStatus(string key, string secretKey, string orderId, PayTypeEnum payType);

        ResponseModel CancelOrder(string key, string secretKey, string orderId, PayTypeEnum payType);

        /// <summary>
        /// 退款；shopPassword 为超级密码的 MD5
        /// </summary>
        ResponseModel Refund(string key, string secretKey, string orderId, string money, string reason, string shopAccount, string shopPassword, PayTypeEnum payType);

        ResponseModel GetOrderDetail(string key, string secretKey, string orderId);

        /// <summary>
        /// 订单列表；orderIds 为英文逗号相隔的订单号，空为不限
        /// </summary>
        ResponseModel GetOrderList(string key, string secretKey, Page page, string startTime, string endTime, string orderIds);
    }
}
