using System;
using System.Collections.Generic;
using System.Drawing;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Cash-desk payment contract: placing, re-placing, cancelling and refunding orders, looking
    /// them up, printing receipts and notifying windows. Amounts are passed as strings throughout.
    /// </summary>
    public interface ICashService : IService
    {
        /// <summary>
        /// 计算金额
        /// </summary>
        /// <param name="currentAmount">当前金额</param>
        /// <param name="tag">+ -操作符</param>
        /// <param name="value">金额</param>
        /// <returns></returns>
        string ComputeAmount(string currentAmount, ComputeSignEnum tag, string value);

        /// <summary>
        /// 订单列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        ResultModel<OrderInfo> GetAllOrderList(Page page, string startTime, string endTime);

        /// <summary>
        /// 验证订单状态
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="handle">通知客户页面，E付宝客户端调用</param>
        /// <param name="payType">支付类型</param>
        void ValidateOrderStatus(string orderId, IntPtr handle, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 获取订单状态
        /// </summary>
        /// <param name="orderId">订单号</param>
        /// <param name="payType">支付类型</param>
        /// <returns></returns>
        ResultModel<OrderStatus> GetOrderStatus(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 撤消订单状态
        /// </summary>
        void CancelOrderStatus();

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="money"></param>
        /// <param name="dynamicId"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        ResultModel<SimplyOrderInfo> PayOrder(string money, string dynamicId = null, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 重新下单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        ResultModel<SimplyOrderInfo> RepayOrder(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        ResultModel<OrderStatus> CancelOrder(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 打印订单小票
        /// </summary>
        /// <param name="orderItem">订单对象</param>
        /// <param name="printType">打印内容类型</param>
        /// <param name="imageDic">二维码图片</param>
        /// <returns></returns>
        ResultModel<string> PrintVoucher(OrderItem orderItem, PrintTypeEnum printType, Dictionary<string, Image> imageDic);

        /// <summary>
        /// 订单详细
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        ResultModel<OrderItem> GetOrderDetail(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 订单详细
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        ResultModel<OrderItem> GetOrderDetailByOrderId(string orderId);

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="money"></param>
        /// <param name="reason"></param>
        /// <param name="shopAccount">超级账号</param>
        /// <param name="shopPassword">超级密码</param>
        /// <param name="payType"></param>
        /// <returns></returns>
        ResultModel<OrderStatus> Refund(string orderId, string money, string reason, string shopAccount, string shopPassword, PayTypeEnum payType = PayTypeEnum.AliPay);

        /// <summary>
        /// 发起无权限退款
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="money"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        ResultModel<OrderStatus> RefundNoAuthority(string orderId, string money, string reason);

        /// <summary>
        /// 通知客户窗口状态
        /// </summary>
        /// <param name="handle">客户窗口句柄</param>
        /// <param name="wParam">窗口状态</param>
        void NotifyCustomerFormAction(IntPtr handle, int wParam);

        /// <summary>
        /// 通知窗口支付信息
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <param name="wParam">支付类型</param>
        /// <param name="lParam">订单id</param>
        void NotifyCashResult(IntPtr handle, int wParam, int lParam = 0);

        /// <summary>
        /// 获取订单列表根据orderid
        /// </summary>
        /// <param name="orderIds"></param>
        /// <returns></returns>
        ResultModel<OrderInfo> GetOrderListByOrderIds(List<string> orderIds);
    }
}
