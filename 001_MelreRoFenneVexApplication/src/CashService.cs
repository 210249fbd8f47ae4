/*
 * Runs the cashier's scan-to-pay flow against the order server and keeps a local ledger of the
 * results. Every server call passes the cached Key and SecretKey to IOrderRepository, and ToResult
 * turns the reply into a ResultModel. ValidateOrderStatus polls one order on a background task and
 * reports success, timeout or cancellation to a window handle through IWinformNotifyService; on
 * cancellation it also writes the order into the local ledger. Ledger writes go through
 * CountOrderItem, so the settlement counters follow the stored status, and settlement rows are
 * read back from IOrderClientRepository. Receipts are built as ContentProperty lines and handed to
 * Print, which adds the configured header and footer.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 收银服务：扫码支付订单（服务器）、本地交易流水与结算、小票打印、窗口通知
    /// </summary>
    /// <remarks>
    /// 订单 PayStatus：0 待付款，1 已撤销(关闭)，2 成功，9 失败；Is_Refund 为 1 表示发生过退款。
    /// 流水的统计列（SuNum、CancelNum 等）在写入时由状态算出，供结算汇总。
    /// </remarks>
    public class CashService : ICashService, ICashWaterService
    {
        /// <summary>
        /// These are the values stored in PayStatus; CountOrderItem and the polling loop compare
        /// against them.
        /// </summary>
        public const int PayStatusUnpaid = 0;
        public const int PayStatusClosed = 1;
        public const int PayStatusPaid = 2;
        public const int PayStatusFailed = 9;

        /// <summary>
        /// 结算的行：SettlementItem 的 &lt;支付方式&gt;_&lt;行&gt;_num、_money，依次为待付、成功、失败、已撤、已退
        /// </summary>
        public static readonly string[] SettlementRows = { "unpaid", "paid", "failed", "canceled", "refunded" };

        /// <summary>
        /// 查询付款状态的间隔（毫秒）
        /// </summary>
        private const int PollInterval = 2000;

        /// <summary>
        /// 收款金额最多的字符数
        /// </summary>
        private const int MaxAmountLength = 9;

        private readonly IOrderRepository _orderRepository;
        private readonly IOrderClientRepository _orderClientRepository;
        private readonly IWinformNotifyService _winformNotifyService;

        /// <summary>
        /// 正在查询状态的订单的撤消信号（CancelOrderStatus 置位）
        /// </summary>
        private ManualResetEvent _cancelEvent;

        public CashService(IOrderRepository orderRepository, IOrderClientRepository orderClientRepository,
            IWinformNotifyService winformNotifyService)
        {
            _orderRepository = orderRepository;
            _orderClientRepository = orderClientRepository;
            _winformNotifyService = winformNotifyService;
        }

        /// <summary>
        /// This is read from the global cache on each access, so a changed config reaches the next
        /// request without rebuilding the service.
        /// </summary>
        private static string Key { get { return GlobalCacheService.Instance.ProgramConfig.Key; } }

        private static string SecretKey { get { return GlobalCacheService.Instance.ProgramConfig.SecretKey; } }

        #region 订单

        /// <summary>
        /// 计算金额：Plus 逐字追加 value（数字、"."、"00"），最多两位小数、9个字符；Minus 删除最后一位
        /// </summary>
        public string ComputeAmount(string currentAmount, ComputeSignEnum tag, string value)
        {
            // A null amount is treated as empty, so Plus can build from nothing.
            var amount = currentAmount ?? string.Empty;
            // Minus drops one character and never returns an empty string: both "5" and "" become
            // "0".
            if (tag == ComputeSignEnum.Minus)
                return amount.Length > 1 ? amount.Substring(0, amount.Length - 1) : "0";
            // Characters are applied one at a time, and the first rejected one stops the rest. For
            // example, "12.3" plus "45" takes the 4, stops at the 5 and gives "12.34".
            foreach (var c in value ?? string.Empty)
            {
                var dot = amount.IndexOf('.');
                // The length cap counts the dot too, so "123456.78" is already full.
                if (amount.Length >= MaxAmountLength || (char.IsDigit(c) && dot >= 0 && amount.Length - dot > 2))
                    break;
                if (c == '.')
                    amount = dot >= 0 ? amount : (amount.Length == 0 ? "0." : amount + ".");
                else if (char.IsDigit(c))
                    amount = amount == "0" ? c.ToString() : amount + c;
            }
            return amount;
        }

        public ResultModel<OrderInfo> GetAllOrderList(Page page, string startTime, string endTime)
        {
            // An empty id filter asks for all orders in the time range. DataCount is copied back
            // into the caller's page only on success.
            var result = ToResult<OrderInfo>(_orderRepository.GetOrderList(Key, SecretKey, page, startTime, endTime, string.Empty));
            if (result.Result == ResultCode.Ok)
                page.DataCount = result.Data.Count;
            return result;
        }

        public ResultModel<OrderInfo> GetOrderListByOrderIds(List<string> orderIds)
        {
            // PageSize equals the id count so that every requested order fits on page one. The ids
            // are sent comma-joined.
            var page = new Page { CurrentPage = 1, PageSize = orderIds.Count };
            return ToResult<OrderInfo>(_orderRepository.GetOrderList(Key, SecretKey, page, string.Empty, string.Empty, string.Join(",", orderIds)));
        }

        /// <summary>
        /// 在后台每2秒查询一次订单状态，向 handle 发送：付款成功 1126（先把 OrderStatus 放入 TemporaryObject），
        /// 超过 ProgramConfig.TimeOut 秒 1124，CancelOrderStatus 后撤销订单并发送 1125
        /// </summary>
        public void ValidateOrderStatus(string orderId, IntPtr handle, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            // Each call makes its own event and publishes it in _cancelEvent, so CancelOrderStatus
            // reaches only the newest poll. An older loop keeps its local event and ends only on
            // payment or timeout.
            var cancelEvent = new ManualResetEvent(false);
            _cancelEvent = cancelEvent;
            // The deadline is fixed before the task starts. If TimeOut can't be converted,
            // Convert.ToInt32 throws here, on the caller's thread.
            var deadline = DateTime.Now.AddSeconds(Convert.ToInt32(GlobalCacheService.Instance.ProgramConfig.TimeOut));
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    // WaitOne doubles as the 2-second pause: it returns true at once when
                    // cancelled, otherwise false after PollInterval.
                    if (cancelEvent.WaitOne(PollInterval))
                    {
                        // The cancelled order comes back as an OrderStatus, which is mapped by
                        // ToOrderItem and merged into the local ledger before the window is told.
                        var cancelResult = CancelOrder(orderId, payType);
                        if (cancelResult.Result == ResultCode.Ok)
                        {
                            UpdateOrderWaterItem(ToOrderItem(cancelResult.Data));
                            _winformNotifyService.NotifyPayCancel(handle, (int)payType);
                            return;
                        }
                        // 撤销未成功（如顾客已付款）时照常查询状态
                        Thread.Sleep(PollInterval);
                    }
                    // The event stays set after a failed cancel, so every later pass retries the
                    // cancel and then queries the status after the extra sleep.
                    var status = GetOrderStatus(orderId, payType);
                    // Only status 2 ends the loop here; unpaid, failed, closed or an error reply
                    // keep polling until the deadline.
                    if (status.Result == ResultCode.Ok && status.Data.PayStatus == PayStatusPaid)
                    {
                        // The status is stored in the shared TemporaryObject before the message is
                        // sent, so the window can read it while handling that message.
                        GlobalCacheService.Instance.TemporaryObject = status.Data;
                        _winformNotifyService.NotifyPaySuccess(handle);
                        return;
                    }
                    // The deadline is checked after the query, so at least one status query runs,
                    // and the last one may start just before TimeOut.
                    if (DateTime.Now >= deadline)
                    {
                        _winformNotifyService.NotifyPayTimeout(handle);
                        return;
                    }
                }
            }, TaskCreationOptions.LongRunning).ContinueWith(t =>
            {
                // Only a faulted task reaches this continuation; the window then gets no message
                // and the log is the only record.
                LogUtil.ErrorLog("查询订单状态失败", t.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public ResultModel<OrderStatus> GetOrderStatus(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            return ToResult<OrderStatus>(_orderRepository.GetOrderStatus(Key, SecretKey, orderId, payType));
        }

        /// <summary>
        /// 撤消正在查询状态的订单（ValidateOrderStatus 的后台查询随即撤销订单并通知）
        /// </summary>
        public void CancelOrderStatus()
        {
            // The field is copied to a local so that a concurrent ValidateOrderStatus can't swap
            // the event between the null check and Set. Before any poll has started, this does
            // nothing.
            var cancelEvent = _cancelEvent;
            if (cancelEvent != null)
                cancelEvent.Set();
        }

        public ResultModel<SimplyOrderInfo> PayOrder(string money, string dynamicId = null, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            return ToResult<SimplyOrderInfo>(_orderRepository.PayOrder(Key, SecretKey, money, dynamicId, payType));
        }

        public ResultModel<SimplyOrderInfo> RepayOrder(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            return ToResult<SimplyOrderInfo>(_orderRepository.RepayOrder(Key, SecretKey, orderId, payType));
        }

        public ResultModel<OrderStatus> CancelOrder(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            return ToResult<OrderStatus>(_orderRepository.CancelOrder(Key, SecretKey, orderId, payType));
        }

        public ResultModel<OrderItem> GetOrderDetail(string orderId, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            return GetOrderDetailByOrderId(orderId);
        }

        public ResultModel<OrderItem> GetOrderDetailByOrderId(string orderId)
        {
            return ToResult<OrderItem>(_orderRepository.GetOrderDetail(Key, SecretKey, orderId));
        }

        /// <summary>
        /// 退款：超级密码以 MD5 发送，由服务器核对超级账号
        /// </summary>
        public ResultModel<OrderStatus> Refund(string orderId, string money, string reason, string shopAccount, string shopPassword, PayTypeEnum payType = PayTypeEnum.AliPay)
        {
            // An empty password is sent as an empty string rather than hashed; any other password
            // goes as its MD5 hex from EncryptUtil.
            return ToResult<OrderStatus>(_orderRepository.Refund(Key, SecretKey, orderId, money, reason, shopAccount,
                string.IsNullOrEmpty(shopPassword) ? string.Empty : EncryptUtil.Md5(shopPassword), payType));
        }

        /// <summary>
        /// 不带超级账号的退款，由服务器决定是否受理
        /// </summary>
        public ResultModel<OrderStatus> RefundNoAuthority(string orderId, string money, string reason)
        {
            // This passes an empty account and password, which Refund forwards unhashed, and uses
            // the default payment type.
            return Refund(orderId, money, reason, string.Empty, string.Empty);
        }

        /// <summary>
        /// 通知顾客窗口（1128）
        /// </summary>
        public void NotifyCustomerFormAction(IntPtr handle, int wParam)
        {
            _winformNotifyService.NotifyCustomerFrmAction(handle, wParam);
        }

        /// <summary>
        /// 通知收银窗口付款结果（1126）：wParam 0 已出二维码，2 已付款，1 已打印
        /// </summary>
        public void NotifyCashResult(IntPtr handle, int wParam, int lParam = 0)
        {
            // This is the same NotifyPaySuccess call the poll makes on payment, here with wParam
            // and lParam chosen by the caller.
            _winformNotifyService.NotifyPaySuccess(handle, wParam, lParam);
        }

        /// <summary>
        /// 服务器应答转为结果：请求失败 Fail，status 不为 1 时 Error，data 无法读取时 ConvertFailure
        /// </summary>
        private static ResultModel<T> ToResult<T>(ResponseModel response)
        {
            // Both a transport failure and a server refusal keep the server's Info as Message. For
            // example, Success with Status 0 gives Error.
            if (response.Result != RepositoryCode.Success)
                return new ResultModel<T> { Result = ResultCode.Fail, Message = response.Info };
            if (response.Status != 1)
                return new ResultModel<T> { Result = ResultCode.Error, Message = response.Info };
            // JsonHelper returns default for empty or malformed data, so this null check catches
            // both.
            var data = JsonHelper.Deserialize<T>(response.Data);
            if (data == null)
                return new ResultModel<T> { Result = ResultCode.ConvertFailure, Message = "无法读取服务器返回的数据" };
            return new ResultModel<T> { Result = ResultCode.Ok, Data = data, Message = response.Info };
        }

        private static OrderItem ToOrderItem(OrderStatus status)
        {
            // This copies the server status into a ledger row: Company becomes NickName, m_paytype
            // becomes Payment and payType becomes PayType.
            return new OrderItem
            {
                OrderId = status.OrderId,
                Is_Refund = status.Is_Refund,
                Buyer_Account = status.Buyer_Account,
                PayStatus = status.PayStatus,
                RefundMoney = status.RefundMoney,
                RefundTime = status.RefundTime,
                ShopName = status.ShopName,
                NickName = status.Company,
                AddTime = status.AddTime,
                PayMoney = status.PayMoney,
                Payment = status.m_paytype,
                PayType = status.payType,
                PayTime = status.PayTime,
                Reason = status.Reason,
                Pri_Paymoney = status.Pri_PayMoney,
                CouponDiscount = status.CouponDiscount,
                StoreDiscount = status.StoreDiscount,
                Dis_Name = status.Dis_Name,
                TotalMoney = status.TotalMoney
            };
        }

        #endregion

        #region 打印

        /// <summary>
        /// 打印订单小票：imageDic 的 "logo" 印在抬头（打印设置勾选了打印LOGO时），"qrcode"（付款扫码单）印在金额下
        /// </summary>
        public ResultModel<string> PrintVoucher(OrderItem orderItem, PrintTypeEnum printType, Dictionary<string, Image> imageDic)
        {
            // Lines are built top to bottom. Print later inserts the configured header before
            // them, so the logo comes second when a header is on.
            var lines = new List<ContentProperty>();
            Image logo;
            // The logo needs IsLogo turned on and a non-null image under "logo"; a null imageDic
            // just skips it.
            if (GlobalCacheService.Instance.PrintConfig.IsLogo && imageDic != null && imageDic.TryGetValue("logo", out logo) && logo != null)
                lines.Add(Picture(logo));
            lines.Add(Text(GetVoucherTitle(printType), 12F));
            lines.Add(Text("商户：" + orderItem.NickName));
            lines.Add(Text("门店：" + orderItem.ShopName));
            lines.Add(Text("单号：" + orderItem.OrderId));
            lines.Add(Text("支付方式：" + GetPaymentName(orderItem.Payment)));
            lines.Add(Text("订单金额：" + Money(orderItem.PayMoney)));
            // A pay-by-scan slip stops at the amount and the QR prompt. Every other type prints
            // the payment details.
            if (printType == PrintTypeEnum.QrCode)
            {
                Image qrCode;
                if (imageDic != null && imageDic.TryGetValue("qrcode", out qrCode) && qrCode != null)
                    lines.Add(Picture(qrCode));
                lines.Add(Text("请扫描二维码付款"));
            }
            else
            {
                // Discount lines appear only when there is an activity name. A null coupon or
                // store discount counts as 0, so 2 and null print "2.00".
                if (!string.IsNullOrWhiteSpace(orderItem.Dis_Name))
                {
                    lines.Add(Text("活动：" + orderItem.Dis_Name));
                    lines.Add(Text("优惠金额：" + Money((orderItem.CouponDiscount ?? 0) + (orderItem.StoreDiscount ?? 0))));
                }
                lines.Add(Text("实收金额：" + Money(orderItem.Pri_Paymoney ?? 0)));
                lines.Add(Text("付款账户：" + orderItem.Buyer_Account));
                // A PayTime of 0 or less leaves the time blank instead of printing the epoch.
                lines.Add(Text("交易时间：" + (orderItem.PayTime > 0 ? UnixTimeUtil.UnixTimeToDateTime(orderItem.PayTime) : string.Empty)));
                // Only Refund adds the refund lines; Revoke prints the same body without them.
                if (printType == PrintTypeEnum.Refund)
                {
                    lines.Add(Text("退款金额：" + Money(orderItem.RefundMoney ?? 0)));
                    lines.Add(Text("退款时间：" + (orderItem.RefundTime > 0 ? UnixTimeUtil.UnixTimeToDateTime(orderItem.RefundTime) : string.Empty)));
                    lines.Add(Text("退款原因：" + orderItem.Reason));
                }
            }
            return Print(lines);
        }

        /// <summary>
        /// 打印结算小票：每种支付方式的待付、成功、失败、撤销、退款笔数与金额
        /// </summary>
        public ResultModel<string> PrintSettlementVoucher(SettlementItem settlementItem)
        {
            var lines = new List<ContentProperty>
            {
                Text("交班结算单", 12F),
                Text("门店：" + GlobalCacheService.Instance.ShopConfig.ShopName),
                Text("开始时间：" + UnixTimeUtil.UnixTimeToDateTime(settlementItem.StartTime)),
                Text("结束时间：" + UnixTimeUtil.UnixTimeToDateTime(settlementItem.EndTime))
            };
            // rowNames lines up with SettlementRows by index.
            var rowNames = new[] { "待付", "成功", "失败", "已撤", "已退" };
            // Three payment codes times five SettlementRows give 15 lines. Each is read by
            // reflection from names such as "alipay_paid_num" and "alipay_paid_money".
            foreach (var payment in new[] { "alipay", "wxpay", "bdpay" })
            {
                lines.Add(new ContentProperty { ContentType = ContentTypeEnum.Split, Content = "-", Font = new Font("Arial", 8F) });
                lines.Add(Text(GetPaymentName(payment)));
                for (var i = 0; i < SettlementRows.Length; i++)
                {
                    // Each such property must exist, or GetProperty yields null and the GetValue
                    // call throws. The money properties must hold a boxed float for the cast.
                    var num = typeof(SettlementItem).GetProperty(payment + "_" + SettlementRows[i] + "_num").GetValue(settlementItem);
                    var money = (float)typeof(SettlementItem).GetProperty(payment + "_" + SettlementRows[i] + "_money").GetValue(settlementItem);
                    lines.Add(Text(string.Format("{0}：{1}笔  {2}元", rowNames[i], num, Money(money))));
                }
            }
            return Print(lines);
        }

        /// <summary>
        /// 按打印设置印出：自定义抬头（"抬头-收银"）在最前，尾页公告（文字与图片）与空行在最后
        /// </summary>
        private static ResultModel<string> Print(List<ContentProperty> lines)
        {
            // Print changes the caller's list: the header goes in at index 0 and the footer lines
            // at the end.
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            // The printer name doubles as the on/off switch. The off entry or an empty name
            // returns Error before any line is added.
            if (printConfig.PrintName == "关闭打印功能" || string.IsNullOrEmpty(printConfig.PrintName))
                return new ResultModel<string> { Result = ResultCode.Error, Message = "打印功能被关闭,请开启动打印功能" };
            if (printConfig.IsPrintHeader)
                lines.Insert(0, Text(printConfig.PrintHeaderContent.Trim() + "-" + "收银", 12F));
            lines.Add(new ContentProperty { ContentType = ContentTypeEnum.Split, Content = "-", Font = new Font("Arial", 8F) });
            // Invariant culture keeps the timestamp in this fixed form whatever the machine's
            // locale.
            lines.Add(Text("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
            if (printConfig.IsFootAd)
            {
                lines.Add(Text(printConfig.AdContent));
                if (!string.IsNullOrEmpty(printConfig.AdImage) && File.Exists(printConfig.AdImage))
                    lines.Add(Picture(Image.FromStream(new MemoryStream(File.ReadAllBytes(printConfig.AdImage)))));
            }
            CardCouponsService.PrintNullLine(printConfig, lines);
            // Any exception from printing is logged and returned as Error rather than thrown.
            try
            {
                new PrintUtil(252).Print(printConfig.PrintName, lines.ToArray());
                return new ResultModel<string> { Result = ResultCode.Ok };
            }
            catch (Exception ex)
            {
                LogUtil.BehaviorLog("打印失败,请检查您的打印机", ex);
                return new ResultModel<string> { Result = ResultCode.Error, Message = "打印失败,请检查您的打印机" };
            }
        }

        private static ContentProperty Picture(Image image)
        {
            return new ContentProperty { ContentType = ContentTypeEnum.Image, Image = image, ImageSize = image.Size };
        }

        private static ContentProperty Text(string content, float size = 8F)
        {
            // Text lines default to Arial 8, and titles pass 12. Each line gets its own Font and
            // black brush.
            return new ContentProperty
            {
                ContentType = ContentTypeEnum.Text,
                Content = content,
                Font = new Font("Arial", size, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            };
        }

        private static string Money(float money)
        {
            // Money always prints with two decimals and a dot separator, whatever the locale; for
            // example, 3.5 prints as "3.50".
            return money.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string GetVoucherTitle(PrintTypeEnum printType)
        {
            // Service and NormalShoper share the merchant title, and any type not listed gets 顾客联.
            switch (printType)
            {
                case PrintTypeEnum.Service:
                case PrintTypeEnum.NormalShoper:
                    return "商户联";
                case PrintTypeEnum.Refund:
                    return "退款联";
                case PrintTypeEnum.Revoke:
                    return "撤销联";
                case PrintTypeEnum.QrCode:
                    return "付款扫码单";
                default:
                    return "顾客联";
            }
        }

        /// <summary>
        /// 支付方式代码（alipay、wxpay、bdpay）的名称
        /// </summary>
        public static string GetPaymentName(string payment)
        {
            // An unknown code prints as given and null prints as empty, so a new payment type
            // shows its raw code.
            switch (payment)
            {
                case "alipay":
                    return "支付宝";
                case "wxpay":
                    return "微信";
                case "bdpay":
                    return "百度钱包";
                default:
                    return payment ?? string.Empty;
            }
        }

        #endregion

        #region 交易流水

        /// <summary>
        /// 本地流水；waterOrderInfo 不使用
        /// </summary>
        public List<OrderItem> GetOrderList(string orderId = "", string payMent = "", int? payStatus = -1, int startTime = 0, int endTime = 0,
            WaterOrderInfo waterOrderInfo = null, Page page = null)
        {
            return _orderClientRepository.GetOrderList(orderId, payMent, payStatus, startTime, endTime, page);
        }

        /// <summary>
        /// 把服务器上时间区间内（Unix 秒）的订单写入本地流水：limit 为0时一次取全部，否则取 start 所在的那一页
        /// </summary>
        public void SyncData(out string resultMsg, int limit = 0, int start = 0, string startTime = "", string endTime = "")
        {
            // With a limit, the page holding start is requested: limit 50 and start 120 give page
            // 3. A limit of 0 asks for page 1 with size 100000.
            var page = new Page { PageSize = limit > 0 ? limit : 100000, CurrentPage = limit > 0 ? start / limit + 1 : 1 };
            var result = GetAllOrderList(page, startTime, endTime);
            if (result.Result != ResultCode.Ok)
            {
                resultMsg = string.Format("同步失败:{0}", result.Message);
                return;
            }
            // A null list counts as zero orders and is still reported as a completed sync.
            var items = result.Data.List ?? new List<OrderItem>();
            // The message reports how many orders were fetched, not how many were written.
            resultMsg = UpdateOrderWaterItemBatch(items) ? string.Format("同步完成,共{0}笔", items.Count) : "同步失败:无法写入本地流水";
        }

        public bool AddOrderWaterItem(OrderItem orderItem = null)
        {
            // A null item is refused without touching the store. CountOrderItem fills the counters
            // on the passed object itself.
            if (orderItem == null)
                return false;
            return _orderClientRepository.AddOrderItem(CountOrderItem(orderItem));
        }

        /// <summary>
        /// 更新流水：传入的非空值（整数非0、bool 为 true）改写本地行，本地没有该单时新增
        /// </summary>
        public bool UpdateOrderWaterItem(OrderItem orderItem = null)
        {
            if (orderItem == null)
                return false;
            // The lookup by OrderId decides between inserting a new row and merging into the
            // existing one.
            var local = _orderClientRepository.GetOrderItem(orderItem.OrderId);
            if (local == null)
                return AddOrderWaterItem(orderItem);
            // Every public OrderItem property is copied, counters included, but the counters are
            // recomputed from the merged status before the update.
            foreach (var property in typeof(OrderItem).GetProperties())
            {
                var value = property.GetValue(orderItem);
                // Only null, a boxed int 0 and false count as unset. So an incoming PayStatus of 0
                // never overwrites a stored status, while an empty string still overwrites.
                if (value != null && !value.Equals(0) && !value.Equals(false))
                    property.SetValue(local, value);
            }
            return _orderClientRepository.UpdateOrderItem(CountOrderItem(local));
        }

        public bool UpdateOrderWaterItemBatch(List<OrderItem> listItem)
        {
            // &= doesn't short-circuit, so every item is written and one failure makes the whole
            // batch false. An empty list returns true.
            var ok = true;
            foreach (var item in listItem)
                ok &= UpdateOrderWaterItem(item);
            return ok;
        }

        public OrderItem GetOrderItemByOrderId(string orderId)
        {
            return _orderClientRepository.GetOrderItem(orderId);
        }

        /// <summary>
        /// 由状态算出结算用的笔数与金额
        /// </summary>
        private static OrderItem CountOrderItem(OrderItem item)
        {
            // By its status, a row counts in at most one of success, failure and cancel. For
            // example, PayStatus 2 with PayMoney 12.5 sets SuNum 1, SuMoney 12.5 and the rest 0.
            item.SuNum = item.PayStatus == PayStatusPaid ? 1 : 0;
            item.SuMoney = item.SuNum == 1 ? item.PayMoney : 0;
            item.FailNum = item.PayStatus == PayStatusFailed ? 1 : 0;
            item.CancelNum = item.PayStatus == PayStatusClosed ? 1 : 0;
            item.CancelMoney = item.CancelNum == 1 ? item.PayMoney : 0;
            // RefundNum follows Is_Refund alone, so a paid order that was refunded counts in both
            // SuNum and RefundNum.
            item.RefundNum = item.Is_Refund == 1 ? 1 : 0;
            return item;
        }

        #endregion

        #region 结算

        public List<SettlementItem> GetSettlement(int starttime, int endtime)
        {
            return _orderClientRepository.GetSettlementList(starttime, endtime);
        }

        public SettlementItem GetSettlement(string guidValue)
        {
            return _orderClientRepository.GetSettlement(guidValue);
        }

        /// <summary>
        /// 门店设置的结算时间（/api/shop/info 返回的门店信息）
        /// </summary>
        public int GetSettlementTime()
        {
            // The value comes from the cached ShopConfig; no server call is made here.
            return GlobalCacheService.Instance.ShopConfig.SettlementTime;
        }

        public bool AddSettlement(SettlementItem settlementItem = null)
        {
            // Null is refused with false before it reaches the store.
            if (settlementItem == null)
                return false;
            return _orderClientRepository.AddSettlement(settlementItem);
        }

        public bool UpdateSettlement(SettlementItem settlementItem)
        {
            return _orderClientRepository.UpdateSettlement(settlementItem);
        }

        public List<SettlementItem> GetSettlementItemList(Page page = null)
        {
            return _orderClientRepository.GetSettlementItemList(page);
        }

        /// <summary>
        /// 已记录但未打印的结算
        /// </summary>
        public List<SettlementItem> GetUnSettlementList()
        {
            return _orderClientRepository.GetUnPrintSettlementList();
        }

        #endregion
    }
}
