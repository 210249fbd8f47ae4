/*
 * Fetches online orders from a remote order service, keeps a local copy of them, and prints
 * receipts for them. Each remote call passes the LfKey/LfSecretKey pair from GlobalCacheService
 * and maps the response the same way: a null response or a failed repository call gives Fail, a
 * Status other than 1 gives Error, a payload that does not deserialize gives DbException, and
 * anything else gives Ok. The sync methods turn today's range into Unix timestamps and ask the
 * local store for the newest saved order time per type. They fetch orders from that point on, save
 * them locally, and return only the ids the local store did not already hold. They run under one
 * static lock, which the local list and search reads also take. PrintVoucher decides which copies
 * to print; PrintOrderInfo picks the builder for the order type; the builder returns
 * ContentProperty lines that PrintUtil sends to the configured printer.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.BarCode;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Implements three service interfaces over two repositories. An instance holds no other
    /// per-call state except the shared _page. The lock below is static, so sync calls and locked
    /// local reads are serialized across every instance of the service, not just within one.
    /// </summary>
    public class OnlineOrderService : IOnlineOrderService, IService, IOnlineOrderClientService
    {
        /// <summary>
        /// 同步数据锁
        /// </summary>
        private static readonly object SyncOnlineOrderlock = new object();


        /// <summary>
        /// Repository for the remote order service. The order list, detail, status update,
        /// deliverer, sync, shop type, call, and voucher verification methods all go through it,
        /// each with the credential pair read from the program config at call time.
        /// </summary>
        private readonly IOnlineOrderRepository _onlineOrderRepository;
        /// <summary>
        /// Repository for the local order copy. AddOrderInfoAndNum reads it and upserts synced
        /// orders into it. The local list, search, last-order, and last-order-time methods read it.
        /// UpdateClientOrderStatus writes single-order changes into it.
        /// </summary>
        private readonly IOnlineOrderClientRepository _onlineOrderClientRepository;

        /// <summary>
        /// The second constructor argument is stored as the local client repository whatever its
        /// parameter name says. Neither argument is checked for null, so a missing repository only
        /// fails on first use.
        /// </summary>
        public OnlineOrderService(IOnlineOrderRepository onlineOrderRepository,
            IOnlineOrderClientRepository onlineOrderWaterRepository)
        {
            // Both fields are set once here and never reassigned, so every method in the class
            // works against the same two repository instances.
            _onlineOrderRepository = onlineOrderRepository;
            _onlineOrderClientRepository = onlineOrderWaterRepository;

        }

        /// <summary>
        /// A single page object that every SyncOrder call made by the sync methods passes in: page
        /// 1 with a page size of 100000, so one request is meant to return the whole day for a
        /// type. SyncOrder writes DataCount into it, so this object is mutable state shared across
        /// calls. Those writes happen inside SyncOnlineOrderlock.
        /// </summary>
        private Page _page = new Page()
        {
            CurrentPage = 1,
            PageSize = 100000
        };

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="orderType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ResultModel<OnlineOrderInfo> GetOrderList(OnlineOrderTypeEnum orderType, string startTime,
            string endTime, Page page)
        {
            // Forwards the order type, the raw time strings, and the caller's page to the remote
            // list call. The credentials are read from GlobalCacheService on each call, so a
            // config change takes effect on the next request without rebuilding the service.
            var response = _onlineOrderRepository.GetOrderList(
                   GlobalCacheService.Instance.ProgramConfig.LfKey,
                   GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderType, startTime, endTime, page);

            // A null response means the repository produced nothing at all. This case returns Fail
            // with a fixed retry message, because there is no Info text to pass on.
            if (response == null)
                return new ResultModel<OnlineOrderInfo>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息列表，请再次获取！"
                };

            // A repository-level failure (the call itself did not succeed) is reported as Fail. A
            // remote reply whose Status is not 1 is reported as Error. Both carry the response
            // Info text, so callers can tell the two apart by Result alone.
            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderInfo>(response.Data);
            // Deserialization returning null is reported as DbException, a third code distinct
            // from transport and remote failures, with the same fixed retry message as the
            // null-response case.
            if (data == null)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.DbException, Message = "无法获取信息列表，请再次获取！" };
            }
            //赋值总数
            page.DataCount = data.Count;
            // Before returning, the caller's page gets DataCount set to the Count value carried in
            // the payload. Callers read the total from the page object they passed in, not from
            // the result.
            return new ResultModel<OnlineOrderInfo>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// 获取订单详情
        /// </summary>
        /// <param name="orderType"></param>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public ResultModel<OnlineOrderItem> GetOrderDetail(OnlineOrderTypeEnum orderType, string orderId)
        {
            // Uses the same result mapping as GetOrderList for a single order, identified by type
            // and id. It takes no page and sets no count. The payload is deserialized straight
            // into one OnlineOrderItem.
            var response = _onlineOrderRepository.GetOrderDetail(
                   GlobalCacheService.Instance.ProgramConfig.LfKey,
                   GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderType, orderId);

            if (response == null)
                return new ResultModel<OnlineOrderItem>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderItem>(response.Data);
            if (data == null)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.DbException, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<OnlineOrderItem>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// Sends every status field to the remote service in one call. shipcompany defaults to 0
        /// and trackno to an empty string when the caller omits them. On success only Result is
        /// set; no Data comes back. The local copy is not touched here; UpdateClientOrderStatus
        /// does that separately.
        /// </summary>
        public ResultModel<string> UpdateOrderStatus(OnlineOrderTypeEnum orderType, string orderId, int tableId, int dinStatus, int paid, int sent, string logistics, string logisticsId, int shipcompany = 0, string trackno = "")
        {
            var response = _onlineOrderRepository.UpdateOrderStatus(
                   GlobalCacheService.Instance.ProgramConfig.LfKey,
                   GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderType, orderId, tableId, dinStatus, paid, sent, logistics, logisticsId, shipcompany, trackno);

            if (response == null)
                return new ResultModel<string>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<string> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Error, Message = response.Info };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Ok
            };
        }

        /// <summary>
        /// Registers a deliverer name and phone with the remote service for the given order type.
        /// It uses the same Fail/Error mapping as the other remote calls and returns Ok without
        /// data when Status is 1.
        /// </summary>
        public ResultModel<string> AddDeliver(OnlineOrderTypeEnum orderType, string dname, string dtel)
        {
            var response = _onlineOrderRepository.AddDeliver(
                   GlobalCacheService.Instance.ProgramConfig.LfKey,
                   GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderType, dname, dtel);

            if (response == null)
                return new ResultModel<string>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<string> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Error, Message = response.Info };
            }

            return new ResultModel<string>
            {
                Result = ResultCode.Ok
            };
        }


        /// <summary>
        /// 打印订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <returns></returns>
        public ResultModel<string> PrintVoucher(OnlineOrderItem orderItem, OnlineOrderTypeEnum orderType)
        {
            // A null order returns Fail before any config is read, so nothing is sent to the
            // printer.
            if (orderItem == null)
            {
                return new ResultModel<string>()
                {
                    Result = ResultCode.Fail,
                    Message = "打印数据为空"
                };
            }
            // The printer config is read once and passed to every copy printed below, so all
            // copies of one voucher go to the same printer name. An empty PrintName, or the
            // literal "关闭打印功能" (the setting that turns printing off), returns Error without
            // printing.
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            //如果为“关闭打印功能”或为空时，则表示不打印
            if (printConfig.PrintName == "关闭打印功能" || string.IsNullOrEmpty(printConfig.PrintName))
            {
                return new ResultModel<string>
                {
                    Result = ResultCode.Error,
                    Message = "打印功能被关闭,请开启动打印功能"
                };
            }
            // One try covers all copies. If the second copy throws, the first has already been
            // sent and the third is never attempted. The caller only sees a single Error result,
            // and the exception is logged.
            try
            {
                // Order types are split into three families, each with its own set of copy flags
                // in OnlineOrderPrintConfig. A type not listed in any case prints nothing and
                // still falls through to the Ok result.
                switch (orderType)
                {
                    // Point-of-sale meal, delivery, and reservation orders use IsShoper,
                    // IsCustomer, and IsKitchener. Copies print in the order merchant, customer,
                    // kitchen. Each is a separate PrintOrderInfo call, so each is a separate print
                    // job with its own title line.
                    case OnlineOrderTypeEnum.Food:
                    case OnlineOrderTypeEnum.Waimai:
                    case OnlineOrderTypeEnum.Book:
                        {
                            //默认打商家联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsShoper)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Shoper, orderItem, orderType);
                            }
                            //打顾客联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsCustomer)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Customer, orderItem, orderType);
                            }
                            //打厨房联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsKitchener)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Kitchener, orderItem, orderType);
                            }
                        }
                        break;
                    // Purchase, distribution-store, store, and group-buy orders use the *Shop
                    // flags. In place of a kitchen copy they have a mall copy
                    // (PrintTypeEnum.Maller), whose title comes from MallerShopContent.
                    case OnlineOrderTypeEnum.Retail:
                    case OnlineOrderTypeEnum.StorePro:
                    case OnlineOrderTypeEnum.Shop:
                    case OnlineOrderTypeEnum.Groupon:
                        {
                            //默认打商家联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsShoperShop)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Shoper, orderItem, orderType);
                            }
                            //打顾客联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsCustomerShop)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Customer, orderItem, orderType);
                            }
                            //打商场联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsMallerShop)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Maller, orderItem, orderType);
                            }
                        }
                        break;
                    // Hotel orders use the *Hotel flags plus IsHotel. The third copy uses
                    // PrintTypeEnum.Hotel, whose title is HotelContent or its default.
                    case OnlineOrderTypeEnum.Hotel:
                        {
                            //默认打商家联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsShoperHotel)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Shoper, orderItem, orderType);
                            }
                            //打顾客联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsCustomerHotel)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Customer, orderItem, orderType);
                            }
                            //打酒店联
                            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsHotel)
                            {
                                PrintOrderInfo(printConfig, PrintTypeEnum.Hotel, orderItem, orderType);
                            }

                        }
                        break;
                }

                // Ok is returned even when every copy flag for the family is false, in which case
                // nothing was printed. Ok therefore means no exception occurred, not that paper
                // came out.
                return new ResultModel<string>
                {
                    Result = ResultCode.Ok
                };

            }
            catch (Exception ex)
            {
                // The exception is logged with the message shown to the user, and the method
                // returns Error rather than rethrowing. A printer fault never propagates to the
                // caller.
                LogUtil.BehaviorLog($"打印失败,请检查您的打印机", ex);
                return new ResultModel<string>
                {
                    Result = ResultCode.Error,
                    Message = "打印失败,请检查您的打印机"
                };
            }

        }

        /// <summary>
        /// Builds and sends one copy. The content is rebuilt on every call, so the three copies of
        /// one voucher differ only in their title line and in what the config flags add.
        /// </summary>
        private void PrintOrderInfo(PrintConfig printConfig, PrintTypeEnum printType, OnlineOrderItem orderItem, OnlineOrderTypeEnum orderType)
        {
            // The online-order print settings (header text, barcode size, footer notes, padding
            // lines) are read from the cache for this copy and handed to the builder.
            var printOrderConfig = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            //连接类型是否为lpt，如果是则用打印类
            bool islpt = printConfig.PrintName.ToLower().Contains("lpt");

            // Starts as an empty list, so an order type with no builder case leaves Count at 0 and
            // the print call below is skipped.
            List<ContentProperty> printResourceList = new List<ContentProperty>();

            // Each order type maps to its own builder. StorePro goes to CreatePrintStoreShopSource
            // and Groupon to CreatePrintGrouponSource, even though both share the shop-family copy
            // flags in PrintVoucher.
            switch (orderType)
            {
                case OnlineOrderTypeEnum.Food:
                    printResourceList = CreatePrintFoodSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Waimai:
                    printResourceList = CreatePrintWaimaiSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Book:
                    printResourceList = CreatePrintBookSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Retail:
                    printResourceList = CreatePrintRetailSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Hotel:
                    printResourceList = CreatePrintHotelSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Shop:
                    printResourceList = CreatePrintShopSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.Groupon:
                    printResourceList = CreatePrintGrouponSource(orderItem, printType, printOrderConfig, islpt);
                    break;
                case OnlineOrderTypeEnum.StorePro:
                    printResourceList = CreatePrintStoreShopSource(orderItem, printType, printOrderConfig, islpt);
                    break;
            }
            //设置小票打印机的宽度
            var printClass = new PrintUtil(252);
            // A new PrintUtil is created per copy. The printer is only called when the builder
            // produced lines; the list is copied to an array and sent together with the printer
            // name from the general print config.
            if (printResourceList.Count > 0)
            {
                printClass.Print(
                    printConfig.PrintName,
                    printResourceList.ToArray());
            }
        }

        /// <summary>
        /// 打印条形码
        /// </summary>
        /// <param name="content"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private System.Drawing.Image GetBarCode(string content = "", OnlineOrderPrintConfig printConfig = null)
        {
            // With no config there is no size to draw at, so null is returned and the caller's
            // Image line carries a null image. Otherwise BarcodeUtils draws the content using the
            // config's IsShowNum flag, width, and height, with a 9-point font named "宋体". Callers
            // also use Width and Height as the ImageSize.
            if (printConfig == null) return null;
            var result = BarcodeUtils.GenderCode(printConfig.IsShowNum, new Font("宋体", 9F), content, printConfig.Width,
                printConfig.Height);
            return result;
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool IsNum(string content)
        {
            // The pattern matches any run of ASCII letters, digits, or the listed punctuation
            // anywhere in the input. Callers pass one character at a time, so this answers whether
            // that character is half-width: "5" and "A" give true, while "品" or a space give
            // false. The Regex is constructed on each call.
            const string pattern = @"[a-z0-9A-Z\,\.\;\:\(\)\'\!\+]+";
            Regex r = new Regex(pattern);
            Match m = r.Match(content);
            return m.Success;
        }

        /// <summary>
        /// 如果数据小于该长度则进行数据填充，返回该字符串
        /// </summary>
        /// <param name="len"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private string AddDataEmptySplit(int len = 22, string content = "")
        {
            // Builds padding that follows content so printed columns line up. Full-width spaces
            // (U+3000) are appended first, then one half-width space for each ASCII letter, digit,
            // or listed punctuation character in content. The caller appends the result after
            // content.
            StringBuilder result = new StringBuilder();
            // Encoding.Unicode is UTF-16, so each character in the Basic Multilingual Plane costs
            // 2 bytes: "品名" gives 4 bytes and "12" gives 4 bytes. Content must not be null,
            // because this runs outside the try below.
            byte[] chrArray = Encoding.Unicode.GetBytes(content);
            // Padding counts two bytes per full-width space, rounding down. With len 12 and "品名",
            // (12-4)/2 = 4 spaces. With len 7 and "12", (7-4)/2 = 1 space. When content is longer
            // than len the value is negative and the loop below adds nothing.
            int addLen = (len == chrArray.Length) ? 0 : (len - chrArray.Length) / 2;
            for (int i = 1; i <= addLen; i++)
            {
                result.Append("　");
            }
            // Any exception in the character scan is swallowed, and the padding built so far is
            // returned, so a bad column never stops a receipt.
            try
            {
                //如果内容不为空，则判断是否为英文或数字，如果是，则进行空格填充
                if (!string.IsNullOrWhiteSpace(content.Trim()))
                {
                    // Continuing the len 7, "12" example: both characters match, so two half-width
                    // spaces follow the single full-width one, and the result is one full-width
                    // space plus two half-width spaces.
                    for (int i = 0; i < content.Length; i++)
                    {
                        if (IsNum(content[i].ToString(CultureInfo.InvariantCulture)))
                        {
                            result.Append(" ");
                        }
                    }
                }
            }
            catch (Exception)
            { }
            // Returns padding only, never content. An empty content with len 6 yields three
            // full-width spaces.
            return result.ToString();
        }


        /// <summary>
        /// 打空行
        /// </summary>
        /// <param name="printConfig"></param>
        /// <param name="printSource"></param>
        private void PrintNullLine(OnlineOrderPrintConfig printConfig, IList<ContentProperty> printSource)
        {
            //打空行
            if (printConfig.IsPrintNullLine == false)
            {
                // Padding lines are added only when IsPrintNullLine is enabled. Callers also only
                // get here when the printer name contains "lpt".
                return;
            }
            // PrintNullNum is stored as text, and empty or null is treated as "0". A non-numeric
            // value makes Convert.ToInt32 throw FormatException, which escapes the builder and
            // ends up in PrintVoucher's catch, so the copy is not printed.
            int num = Convert.ToInt32(!string.IsNullOrEmpty(printConfig.PrintNullNum) ? printConfig.PrintNullNum : "0");
            // Zero or a negative count adds nothing, so "-2" behaves like "0".
            if (num <= 0)
            {
                return;
            }
            // Each padding line is a text line holding a single "." at 8 points. For example, "3"
            // appends three such lines after the footer.
            for (int i = 0; i < num; i++)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ".",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }

        }

        /// <summary>
        /// 打印外卖订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintWaimaiSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // Lines are appended in a fixed top-to-bottom order: header, title, shop, customer,
            // order id, optional barcode, time, statuses, consignee, address, deliverer, remark,
            // then an item table and the totals. qty is summed from the item counts for the
            // total-quantity line.
            List<ContentProperty> printSource = new List<ContentProperty>();
            int qty = 0;
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header is the configured header text trimmed and joined with "-外卖", at 12
                // points. PrintHeaderContent must be non-null whenever IsPrintHeader is on,
                // because Trim is called on it directly.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "外卖",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // The copy title (merchant, customer, kitchen, and so on) comes from GetHeaderContent.
            // It can be configured text or a built-in default, and is an empty string for
            // combinations that method does not handle.
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Waimai);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The shop name comes from the cached shop config, not from the order, so every
            // printed order carries the name configured on this terminal.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The ordering customer's name and phone are joined with a space. A null value prints
            // as nothing, because string.Format renders null arguments as empty.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0} {1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // When enabled, the order id is drawn as a barcode image, sized by the same Width and
            // Height that GetBarCode draws with.
            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            // Time goes through ToString before conversion. A null Time gives an empty string and
            // therefore an empty date. A non-numeric value makes int.Parse in ConvertTimeToString
            // throw, which aborts the whole copy.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time.ToString())),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Din_Status is rendered through GetOrderStatus. A null or unmapped code prints an
            // empty status after the label.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", GetOrderStatus(orderItem.Din_Status)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // PaId is rendered through GetPayStatus: null or 0 prints unpaid, and any other value
            // prints paid.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Consignee name and phone appear only on this delivery receipt. The other builders
            // either omit them or print R_TrueName and R_Tel instead.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("收货人：{0} {1}", orderItem.Consignee, orderItem.Consigneetel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("送货地址：{0}", orderItem.Address),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // Joins deliverer name and id with "/" only when both are present. Name "A" with id
            // "7" gives "A/7", id alone gives "7", and name alone gives "A".
            string strLogistics = orderItem.Logistics;
            if (!string.IsNullOrWhiteSpace(orderItem.Logisticsid))
            {
                if (!string.IsNullOrWhiteSpace(orderItem.Logistics))
                {
                    strLogistics += "/";
                }
                strLogistics += orderItem.Logisticsid;
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("送货员：{0}", strLogistics),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // A Line entry with "-" separates the order header from the item table. How a Line is
            // drawn is left to PrintUtil.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                // The column header row: "品名" padded to 12 gets 4 full-width spaces, while "数量"
                // and "单价" padded to 6 get 1 each, then "小计". The item rows use widths of 7 for
                // count and price.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = string.Format("{0}{1}{2}{3}", "品名" + AddDataEmptySplit(12, "品名"), "数量" + AddDataEmptySplit(6, "数量"), "单价" + AddDataEmptySplit(6, "单价"), "小计"),
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
                foreach (var item in orderItem.Info)
                {
                    // Appends options in brackets when Flavor or Method is set. Flavor "辣" with
                    // Method "M" gives "Name(辣,M)". Flavor "辣" alone gives "Name(辣,)". Method "M"
                    // alone gives "Name(M)".
                    string name = string.Format("{0}", item.Name);
                    if (!string.IsNullOrEmpty(item.Flavor) || !string.IsNullOrEmpty(item.Method))
                    {
                        name += "(";
                        if (!string.IsNullOrEmpty(item.Flavor))
                        {
                            name += item.Flavor + ",";
                        }
                        name += item.Method;
                        name += ")";
                    }
                    // The item name gets its own line at 8.7 points, so long names do not push the
                    // number columns out of alignment on the line below.
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("{0}", name),
                        Font = new Font("Arial", 8.7F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    // The number line is indented by six full-width spaces to sit under the count
                    // column, followed by count, price, and Count*Price. Nullable arithmetic makes
                    // the subtotal print empty when either value is null; for example, 2 × 3.5
                    // prints 7.0.
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content =
                            string.Format("　　　　　　{0}{1}{2}", item.Count + AddDataEmptySplit(7, item.Count.ToString()),
                                item.Price + AddDataEmptySplit(7, item.Price.ToString()), (item.Count * item.Price)),
                        Font = new Font("Arial", 8.7F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    // A null count adds 0 to the total-quantity line instead of failing.
                    qty += item.Count ?? 0;
                }
                // A closing separator is only printed when there were items. With no items the
                // table header and this line are both absent.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Line,
                    Content = "-",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // TotalPrice is printed as stored. Both the after-discount line and the 12-point
            // amount-received line below print ActualPrice.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("消费金额：{0}", orderItem.TotalPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("合计数量：{0}",
                    qty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("优惠后金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("实收金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // With IsFootAd the configured Notes text closes the receipt. Otherwise a single-space
            // line is appended.
            if (printConfig.IsFootAd)
            {
                string ad = printConfig.Notes;
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ad,
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = " ",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // Padding lines follow the footer only when PrintOrderInfo detected an LPT printer
            // name.
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }
        /// <summary>
        /// 打印到店消费订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintRetailSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // Uses the same layout as the delivery receipt, but without the consignee line. Item
            // names are put on the same row as the numbers instead of on a line of their own, and
            // flavor and method are not shown.
            List<ContentProperty> printSource = new List<ContentProperty>();
            int qty = 0;
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-代购". PrintHeaderContent must be non-null
                // when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "代购",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // The title is looked up as Retail, which GetHeaderContent groups with Shop for the
            // merchant and customer copies.
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Retail);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0} {1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time.ToString())),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", GetOrderStatus(orderItem.Din_Status)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // Only the address is printed for this type; there is no consignee name or phone line.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("送货地址：{0}", orderItem.Address),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // Uses the same name/id join as the delivery receipt: "A/7", "7", or "A".
            string strLogistics = orderItem.Logistics;
            if (!string.IsNullOrWhiteSpace(orderItem.Logisticsid))
            {
                if (!string.IsNullOrWhiteSpace(orderItem.Logistics))
                {
                    strLogistics += "/";
                }
                strLogistics += orderItem.Logisticsid;
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("送货员：{0}", strLogistics),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                // The column header row uses the same padding as the other item tables: 4, 1, and
                // 1 full-width spaces after the three labels.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = string.Format("{0}{1}{2}{3}", "品名" + AddDataEmptySplit(12, "品名"), "数量" + AddDataEmptySplit(6, "数量"), "单价" + AddDataEmptySplit(6, "单价"), "小计"),
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
                foreach (var item in orderItem.Info)
                {
                    string name = item.Name;
                    // Measures the name in UTF-16 bytes. A blank or null name is treated as zero
                    // bytes and takes the single-row path.
                    byte[] chrArray = string.IsNullOrWhiteSpace(name) ? new byte[0] : Encoding.Unicode.GetBytes(name);
                    // Names over 10 bytes (more than five UTF-16 characters) are split. The first
                    // five characters go on the numbers row padded to width 12, and the rest go on
                    // the next line. A seven-character name prints five characters, then the
                    // remaining two; a name of exactly five characters (10 bytes) stays on one
                    // row.
                    if (chrArray.Length > 10)
                    {
                        name = item.Name.Substring(0, 5);
                        printSource.Add(new ContentProperty()
                        {
                            ContentType = ContentTypeEnum.Text,
                            Content = string.Format("{0}{1}{2}{3}", name + AddDataEmptySplit(12, name), item.Count + AddDataEmptySplit(7, item.Count.ToString()),
                                item.Price + AddDataEmptySplit(7, item.Price.ToString()), (item.Count * item.Price)),
                            Font = new Font("Arial", 8.7F, FontStyle.Regular),
                            Brush = new SolidBrush(Color.Black)
                        });
                        printSource.Add(new ContentProperty()
                        {
                            ContentType = ContentTypeEnum.Text,
                            Content = string.Format("{0}", item.Name.Substring(5)),
                            Font = new Font("Arial", 8.7F, FontStyle.Regular),
                            Brush = new SolidBrush(Color.Black)
                        });
                    }
                    else
                    {
                        // Short names share the row with count, price, and subtotal, each padded
                        // by AddDataEmptySplit so the columns line up with the header row.
                        printSource.Add(new ContentProperty()
                        {
                            ContentType = ContentTypeEnum.Text,
                            Content = string.Format("{0}{1}{2}{3}", item.Name + AddDataEmptySplit(12, item.Name), item.Count + AddDataEmptySplit(7, item.Count.ToString()),
                                item.Price + AddDataEmptySplit(7, item.Price.ToString()), (item.Count * item.Price)),
                            Font = new Font("Arial", 8.7F, FontStyle.Regular),
                            Brush = new SolidBrush(Color.Black)
                        });
                    }
                    // A null count adds 0 to the total quantity.
                    qty += item.Count ?? 0;
                }
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Line,
                    Content = "-",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // Uses the same totals as the delivery receipt: TotalPrice, summed quantity, and
            // ActualPrice twice, the last at 12 points.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("消费金额：{0}", orderItem.TotalPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("合计数量：{0}",
                    qty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("优惠后金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("实收金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (printConfig.IsFootAd)
            {
                string ad = printConfig.Notes;
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ad,
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = " ",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }
        /// <summary>
        /// 打印点菜订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintFoodSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // Meal order layout: like the delivery receipt, but with a table number line and no
            // consignee, address, or deliverer lines. The remark comes after the amounts instead
            // of above the item table.
            List<ContentProperty> printSource = new List<ContentProperty>();
            int qty = 0;
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-点餐". PrintHeaderContent must be non-null
                // when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "点餐",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Food);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0} {1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //打印桌号
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("桌号：{0}", orderItem.TableNo),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // The barcode follows the table number line when enabled.
            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time.ToString())),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", GetOrderStatus(orderItem.Din_Status)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // A separator comes right after the payment status, because this receipt has no
            // delivery block.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                // Prints the same padded column header row as the other item tables.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = string.Format("{0}{1}{2}{3}", "品名" + AddDataEmptySplit(12, "品名"), "数量" + AddDataEmptySplit(6, "数量"), "单价" + AddDataEmptySplit(6, "单价"), "小计"),
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
                foreach (var item in orderItem.Info)
                {
                    // Flavor and method are bracketed as in the delivery receipt: "Name(辣,M)",
                    // "Name(辣,)", or "Name(M)".
                    string name = string.Format("{0}", item.Name);
                    if (!string.IsNullOrEmpty(item.Flavor) || !string.IsNullOrEmpty(item.Method))
                    {
                        name += "(";
                        if (!string.IsNullOrEmpty(item.Flavor))
                        {
                            name += item.Flavor + ",";
                        }
                        name += item.Method;
                        name += ")";
                    }
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("{0}", name),
                        Font = new Font("Arial", 8.7F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    // The number line is indented six full-width spaces; a null count or price
                    // leaves the subtotal empty.
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content =
                            string.Format("　　　　　　{0}{1}{2}", item.Count + AddDataEmptySplit(7, item.Count.ToString()),
                                item.Price + AddDataEmptySplit(7, item.Price.ToString()), (item.Count * item.Price)),
                        Font = new Font("Arial", 8.7F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    // A null count adds 0 to the total quantity.
                    qty += item.Count ?? 0;
                }
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Line,
                    Content = "-",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("消费金额：{0}", orderItem.TotalPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("合计数量：{0}",
                    qty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("优惠后金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("实收金额：{0}", orderItem.ActualPrice),
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The remark prints under the label "备注信息", after the amount received, just before the
            // footer.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注信息：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (printConfig.IsFootAd)
            {
                string ad = printConfig.Notes;
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ad,
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = " ",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }
        /// <summary>
        /// 打印订座订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintBookSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // The reservation receipt has no item table, amounts, or payment status. It shows who
            // booked, when the booking was made, the dining date and time, and the party size.
            List<ContentProperty> printSource = new List<ContentProperty>();
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-订座". PrintHeaderContent must be non-null
                // when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "订座",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Book);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0} {1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            //空行
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = " ",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // A Line entry holding a space sits between the barcode and the times. Time here is
            // printed under the booking-time label and goes through the same ToString and Unix
            // conversion as the other builders.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("预定时间：{0}", ConvertTimeToString(orderItem.Time.ToString())),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Odate and Otime are concatenated as stored, without conversion. When both are null
            // the line shows just a space after the label.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("就餐时间：{0}", (orderItem.Odate + " " + orderItem.Otime)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Num goes through ConvertToType<int>, so null or blank prints 0. A value that cannot
            // convert to int throws and the copy is not printed.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("就餐人数：{0}", ConvertToType<int>(orderItem.Num)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Uses GetOrderStatus, the same general status table as the other builders, not the
            // hotel table.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", GetOrderStatus(orderItem.Din_Status)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The footer is the same choice as elsewhere: Notes when IsFootAd is on, otherwise a
            // single-space line.
            if (printConfig.IsFootAd)
            {
                string ad = printConfig.Notes;
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ad,
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = " ",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }

        /// <summary>
        /// 打印酒店订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintHotelSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // The hotel receipt shows the hotel name from the order itself rather than the shop
            // config, followed by room booking details, stay dates, status, payment, and a single
            // total line.
            List<ContentProperty> printSource = new List<ContentProperty>();
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-酒店". PrintHeaderContent must be non-null
                // when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "酒店",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Hotel);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("酒店：{0}",
                    orderItem.Name),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Name and phone are joined with "/" here instead of a space.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0}/{1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Time is passed to ConvertTimeToString directly rather than through ToString first;
            // the method calls ToString itself, so the result is the same.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            //空行
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = " ",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Prints the room name and Totalqty followed by the room unit "间", so a Totalqty of 2
            // prints as "2间".
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("预定信息：{0} {1}间", orderItem.RoomName, orderItem.Totalqty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Check-in and check-out times are Unix timestamps converted by ConvertTimeToString; a
            // null value prints as empty.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("入住时间：{0}", ConvertTimeToString(orderItem.CheckTime)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("离店时间：{0}", ConvertTimeToString(orderItem.LeaveTime)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Status codes go through GetHotelOrderStatus, which has seven entries (0 to 6) with
            // hotel meanings, unlike the five general ones.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", GetHotelOrderStatus(orderItem.Din_Status)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Only TotalPrice is printed, followed by "元"; this receipt has no discount or
            // amount-received lines.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("总价：{0}元", orderItem.TotalPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (printConfig.IsFootAd)
            {
                string ad = printConfig.Notes;
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ad,
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                // Without a footer ad this builder appends "." instead of a space.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ".",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }
        /// <summary>
        /// 打印商城订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintShopSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // The store order receipt has no shop-name line. It lists items with their attributes
            // and subtotals, then shipping status, amounts, pickup method, receiver details, and
            // the address for delivery orders.
            List<ContentProperty> printSource = new List<ContentProperty>();
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-商城". PrintHeaderContent must be non-null
                // when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "商城",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Shop);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0}/{1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                // Each item prints "Name(AttrName)" and then a line with its count and SubTotal.
                // SubTotal is taken from the order data rather than computed here.
                foreach (var item in orderItem.Info)
                {
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("{0}({1})", item.Name, item.AttrName),
                        Font = new Font("Arial", 8F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("数量：{0} 小计：{1}元", item.Count, item.SubTotal),
                        Font = new Font("Arial", 8F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                }
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Shipping state from Sent: null or 0 prints "未发货" (not shipped), and any other value
            // prints "已发货" (shipped).
            string deliverStatus = "未发货";
            if (orderItem.Sent.HasValue)
            {
                deliverStatus = orderItem.Sent == 0 ? "未发货" : "已发货";
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单状态：{0}", deliverStatus),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // TotalPrice, freight (Fregiht), and points deduction (ScoreMoney) each go through
            // ConvertToType<decimal>, so missing values print as 0.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单金额：{0}元", ConvertToType<decimal>(orderItem.TotalPrice)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("运费：{0}元", ConvertToType<decimal>(orderItem.Fregiht)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("积分抵扣费用：{0}元", ConvertToType<decimal>(orderItem.ScoreMoney)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The amount due is total minus points deduction plus freight. For example, 100 - 10 +
            // 8 gives 98. Missing parts count as 0.
            decimal reallyPaid = ConvertToType<decimal>(orderItem.TotalPrice) - ConvertToType<decimal>(orderItem.ScoreMoney) + ConvertToType<decimal>(orderItem.Fregiht);
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("应付金额：{0}元", reallyPaid),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Dc_adr_type 1 prints in-store pickup. Every other value, including null, prints home
            // delivery.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("提货方式：{0}", orderItem.Dc_adr_type == 1 ? "到店自取" : "送货上门"),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // The receiver block uses R_TrueName and R_Tel, which are separate from the ordering
            // customer's TrueName and Tel printed at the top.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = "收货人信息：",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("收货人：{0}", orderItem.R_TrueName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("手机/固话：{0}", orderItem.R_Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}", orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The address block, framed by separators, prints only when Dc_adr_type is exactly 2.
            // Any other value gets a "." line in its place, so a value such as 3 shows the
            // home-delivery label but no address.
            if (orderItem.Dc_adr_type == 2)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Line,
                    Content = "-",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = string.Format("收货地址：{0}", orderItem.Address),
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Line,
                    Content = "-",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            else
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = ".",
                    Font = new Font("Arial", 8F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }
        /// <summary>
        /// 打印团购券
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintGrouponSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // The group-buy voucher receipt summarizes the order's vouchers (count, total price,
            // verified and unverified counts, expiry) instead of listing items. It has no footer
            // ad.
            List<ContentProperty> printSource = new List<ContentProperty>();
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-团购劵". PrintHeaderContent must be
                // non-null when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "团购劵",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // The title is looked up with OnlineOrderTypeEnum.Shop, so group-buy copies use the
            // shop-family title texts for the merchant and customer copies.
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Shop);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单人：{0}/{1}", orderItem.TrueName, orderItem.Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (printConfig.IsPrintOrderBarCode)
            {
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Image,
                    Image = GetBarCode(orderItem.OrderId, printConfig),
                    ImageSize = new Size(printConfig.Width, printConfig.Height)
                });
            }
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("名称：{0}",
                    orderItem.Name),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The summary values start at 0, so an order without Info entries prints zeros instead
            // of empty values.
            int? totalQty = 0;
            decimal? totalPrice = 0;
            int? validQty = 0;
            int? noValidQty = 0;
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                // Each Info entry counts as one voucher. The price is the sum of entry prices; Sum
                // over nullable decimals skips nulls. Verify 1 counts as verified and 0 as
                // unverified, and any other value is counted in neither. Three entries with Verify
                // 1, 0, 0 give 1 and 2.
                totalQty = orderItem.Info.Count();
                totalPrice = orderItem.Info.Sum(t => t.Price);
                validQty = orderItem.Info.Count(t => t.Verify == 1);
                noValidQty = orderItem.Info.Count(t => t.Verify == 0);
            }
            // The voucher count is converted to decimal for printing, so it shows as a plain
            // number such as 3.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("团购劵数量：{0}",
                    ConvertToType<decimal>(totalQty)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("总价：{0}",
                    ConvertToType<decimal>(totalPrice)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("支付状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The verified and unverified counts are printed as raw nullable ints, which are never
            // null here because they start at 0.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("已核销：{0}",
                    validQty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("未核销：{0}",
                    noValidQty),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // OverTime is a Unix timestamp converted like the other times; null prints an empty
            // expiry.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("团购劵过期时间：{0}",
                    ConvertTimeToString(orderItem.OverTime)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}",
                    orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });

            // Always ends with a "." line regardless of IsFootAd; Notes are never printed on this
            // receipt.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = ".",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }

        /// <summary>
        /// 打印分销商城订单
        /// </summary>
        /// <param name="orderItem"></param>
        /// <param name="printType"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintStoreShopSource(OnlineOrderItem orderItem, PrintTypeEnum printType,
            OnlineOrderPrintConfig printConfig, bool isPrintNullLine = false)
        {
            // The distribution-store receipt computes the order amount from the items instead of
            // reading TotalPrice. It then prints freight, total, and receiver details. No footer
            // ad is printed.
            List<ContentProperty> printSource = new List<ContentProperty>();
            //判断是否启用小票头
            if (printConfig.IsPrintHeader)
            {
                // The header suffix for this builder is "-分销商城". PrintHeaderContent must be
                // non-null when the header is enabled.
                printSource.Add(new ContentProperty()
                {
                    ContentType = ContentTypeEnum.Text,
                    Content = printConfig.PrintHeaderContent.Trim() + "-" + "分销商城",
                    Font = new Font("Arial", 12F, FontStyle.Regular),
                    Brush = new SolidBrush(Color.Black)
                });
            }
            // Like group-buy, the title is looked up with Shop, so it shares the store-order title
            // texts.
            string title = GetHeaderContent(printType, OnlineOrderTypeEnum.Shop);
            //generate print content and return it
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = title,
                Font = new Font("Arial", 12F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("门店：{0}",
                    GlobalCacheService.Instance.ShopConfig.ShopName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单号：{0}", orderItem.OrderId),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("下单时间：{0}", ConvertTimeToString(orderItem.Time)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            //订单详情
            decimal? orderPrice = 0;
            if (orderItem.Info != null && orderItem.Info.Count > 0)
            {
                foreach (var item in orderItem.Info)
                {
                    // A null item price or count makes the running order total null, and it
                    // prints as empty.
                    orderPrice = orderPrice + item.Price * item.Count;
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("{0}({1})", item.Name, item.AttrName),
                        Font = new Font("Arial", 8F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                    // Count and SubTotal go through ConvertToType, so null values print as 0 here
                    // even though they leave the running order amount null.
                    printSource.Add(new ContentProperty()
                    {
                        ContentType = ContentTypeEnum.Text,
                        Content = string.Format("数量：{0} 小计：{1}元", ConvertToType<int>(item.Count), ConvertToType<decimal>(item.SubTotal)),
                        Font = new Font("Arial", 8F, FontStyle.Regular),
                        Brush = new SolidBrush(Color.Black)
                    });
                }
            }
            // A null Sent is treated as 0 and prints as not shipped.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("发货状态：{0}", (orderItem.Sent ?? 0) == 0 ? "未发货" : "已发货"),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("付款状态：{0}", GetPayStatus(orderItem.PaId)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // The computed amount prints as a raw nullable decimal. For items 2×10 and 1×5 it
            // prints 25; when it is null it prints empty.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("订单金额：{0}",
                    orderPrice),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("运费：{0}元",
                    ConvertToType<decimal>(orderItem.Fregiht)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // Total is the computed amount plus freight: with 25 and freight 6 it is 31. If the
            // amount is null the sum stays null, and ConvertToType then prints 0 for the total.
            var totalPrice = orderPrice +
                ConvertToType<decimal>(orderItem.Fregiht);
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("总价：{0}",
                    ConvertToType<decimal>(totalPrice)),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Line,
                Content = "-",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("收货人：{0}",
                    orderItem.R_TrueName),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("联系方式：{0}",
                    orderItem.R_Tel),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("地址：{0}",
                    orderItem.Address),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            // A "." line sits between the address and the remark; padding lines may follow the
            // remark.
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = ".",
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            printSource.Add(new ContentProperty()
            {
                ContentType = ContentTypeEnum.Text,
                Content = string.Format("备注：{0}",
                    orderItem.Des),
                Font = new Font("Arial", 8F, FontStyle.Regular),
                Brush = new SolidBrush(Color.Black)
            });
            if (isPrintNullLine)
            {
                PrintNullLine(printConfig, printSource);
            }
            return printSource;
        }

        /// <summary>
        /// 将Object类型转换为指定类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static T ConvertToType<T>(object sender)
        {
            // A null value, or one whose text is blank, returns the type's default, such as 0 for
            // int and decimal. This is why missing numeric fields print as zeros.
            if (sender == null || string.IsNullOrWhiteSpace(sender.ToString()))
            {
                return default(T);
            }
            // Convert.ChangeType uses the current culture; a boxed int? 3 converts to 3. A value
            // that cannot convert throws InvalidCastException or FormatException to the caller.
            return (T)Convert.ChangeType(sender, typeof(T));
        }

        /// <summary>
        /// A null status or 0 gives "未支付" (unpaid). Every other value, including negative codes,
        /// gives "已支付" (paid).
        /// </summary>
        private string GetPayStatus(int? status)
        {
            if (status.HasValue)
            {
                if (status != 0)
                {
                    return "已支付";
                }
            }
            return "未支付";
        }
        /// <summary>
        /// Maps general order status codes 0 to 4 to their labels. Null or any other code gives an
        /// empty string, so the status line shows only its label.
        /// </summary>
        private string GetOrderStatus(int? orderStatus)
        {
            var result = string.Empty;
            if (!orderStatus.HasValue)
            {
                return string.Empty;
            }
            switch (orderStatus.Value)
            {
                case 0:
                    result = "待确认";
                    break;
                case 1:
                    result = "已确认";
                    break;
                case 2:
                    result = "已取消";
                    break;
                case 3:
                    result = "已过期";
                    break;
                case 4:
                    result = "已结账";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 解析订单状态
        /// </summary>
        /// <param name="orderStatus"></param>
        /// <returns></returns>
        public static string GetHotelOrderStatus(int? orderStatus)
        {
            var result = string.Empty;
            if (!orderStatus.HasValue)
            {
                return string.Empty;
            }
            switch (orderStatus.Value)
            {
                case 0:
                    result = "空置";
                    break;
                case 1:
                    result = "已确认";
                    break;
                case 2:
                    result = "已取消";
                    break;
                case 3:
                    result = "已过期";
                    break;
                case 4:
                    result = "用户入住";
                    break;
                case 5:
                    result = "付款成功";
                    break;
                case 6:
                    result = "到期离店";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Picks the copy title. Merchant and customer titles depend on the order family and read
        /// the matching config text, falling back to a built-in default when that text is empty.
        /// Kitchen, mall, and hotel titles ignore the order type.
        /// </summary>
        private string GetHeaderContent(PrintTypeEnum printType, OnlineOrderTypeEnum onlineOrderType)
        {
            string result = string.Empty;
            switch (printType)
            {
                case PrintTypeEnum.Shoper:
                    // Only Food, Waimai, Book, Retail, Shop, and Hotel are matched for the
                    // merchant copy. Any other type passed here leaves the title empty; the
                    // group-buy and distribution builders pass Shop to get a title.
                    switch (onlineOrderType)
                    {
                        case OnlineOrderTypeEnum.Food:
                        case OnlineOrderTypeEnum.Waimai:
                        case OnlineOrderTypeEnum.Book:
                            var shoper = GlobalCacheService.Instance.OnlineOrderPrintConfig.ShoperContent;
                            result = string.IsNullOrEmpty(shoper) ? "商户联" : shoper;
                            break;
                        case OnlineOrderTypeEnum.Retail:
                        case OnlineOrderTypeEnum.Shop:
                            var shoperShop = GlobalCacheService.Instance.OnlineOrderPrintConfig.ShoperShopContent;
                            result = string.IsNullOrEmpty(shoperShop) ? "商户联" : shoperShop;
                            break;
                        case OnlineOrderTypeEnum.Hotel:
                            var shoperShopHotel = GlobalCacheService.Instance.OnlineOrderPrintConfig.ShoperHotelContent;
                            result = string.IsNullOrEmpty(shoperShopHotel) ? "商户联" : shoperShopHotel;
                            break;
                    }
                    break;
                case PrintTypeEnum.Customer:
                    // For the customer copy, Hotel is matched before Retail and Shop; the case
                    // order does not matter because each type has a single case. Unlisted types
                    // give an empty title.
                    switch (onlineOrderType)
                    {
                        case OnlineOrderTypeEnum.Food:
                        case OnlineOrderTypeEnum.Waimai:
                        case OnlineOrderTypeEnum.Book:
                            var customer = GlobalCacheService.Instance.OnlineOrderPrintConfig.CustomerContent;
                            result = string.IsNullOrEmpty(customer) ? "顾客联" : customer;
                            break;
                        case OnlineOrderTypeEnum.Hotel:
                            var customerHotel = GlobalCacheService.Instance.OnlineOrderPrintConfig.CustomerHotelContent;
                            result = string.IsNullOrEmpty(customerHotel) ? "顾客联" : customerHotel;
                            break;
                        case OnlineOrderTypeEnum.Retail:
                        case OnlineOrderTypeEnum.Shop:
                            var customerShop = GlobalCacheService.Instance.OnlineOrderPrintConfig.CustomerShopContent;
                            result = string.IsNullOrEmpty(customerShop) ? "顾客联" : customerShop;
                            break;
                    }
                    break;
                // The kitchen title reads KitchenerContent whatever order type is passed, with
                // "厨房联" as the default.
                case PrintTypeEnum.Kitchener:
                    var kitchenerShop = GlobalCacheService.Instance.OnlineOrderPrintConfig.KitchenerContent;
                    result = string.IsNullOrEmpty(kitchenerShop) ? "厨房联" : kitchenerShop;
                    break;
                case PrintTypeEnum.Maller:
                    var mallerShop = GlobalCacheService.Instance.OnlineOrderPrintConfig.MallerShopContent;
                    result = string.IsNullOrEmpty(mallerShop) ? "商场联" : mallerShop;
                    break;
                case PrintTypeEnum.Hotel:
                    var hotel = GlobalCacheService.Instance.OnlineOrderPrintConfig.HotelContent;
                    result = string.IsNullOrEmpty(hotel) ? "酒店联" : hotel;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 转日期格式
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private string ConvertTimeToString(object sender)
        {
            // A null or blank value returns an empty string. Otherwise the text must parse as an
            // int Unix timestamp; a value that is not numeric or is out of the int range throws,
            // and that aborts the receipt being built.
            if (sender == null || string.IsNullOrWhiteSpace(sender.ToString()))
            {
                return string.Empty;
            }
            return UnixTimeUtil.UnixTimeToDateTime(int.Parse(sender.ToString()));
        }




        /// <summary>
        /// 获取全部类型的订单
        /// </summary>
        /// <param name="addTime"></param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ResultModel<OnlineOrderAllInfo> SyncOrderAll(string addTime, string startTime, string endTime, Page page)
        {
            // Fetches every order type in one remote call, filtered by addTime and the time range.
            // It uses the same result mapping as the other remote calls but does not write
            // DataCount into the page.
            var response = _onlineOrderRepository.SyncOrderAll(
                   GlobalCacheService.Instance.ProgramConfig.LfKey,
                   GlobalCacheService.Instance.ProgramConfig.LfSecretKey, addTime, startTime, endTime, page);

            if (response == null)
                return new ResultModel<OnlineOrderAllInfo>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderAllInfo> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderAllInfo> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderAllInfo>(response.Data);
            if (data == null)
            {
                return new ResultModel<OnlineOrderAllInfo> { Result = ResultCode.DbException, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<OnlineOrderAllInfo>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// 更新一个类型的订单售卖
        /// </summary>
        /// <returns></returns>
        public ResultModel<OnlineOrderInfo> SyncOrder(OnlineOrderTypeEnum orderType, string addTime,
            string startTime, string endTime, Page page)
        {
            // The per-type sync fetch used by both sync methods. addTime is the lower bound
            // returned by GetDataTime and may be empty. Like GetOrderList, it writes the payload
            // Count into the page, which for the sync methods is the shared _page.
            var response = _onlineOrderRepository.SyncOrder(
                    GlobalCacheService.Instance.ProgramConfig.LfKey,
                    GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderType, addTime, startTime, endTime, page);

            if (response == null)
                return new ResultModel<OnlineOrderInfo>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderInfo>(response.Data);
            if (data == null)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.DbException, Message = "无法获取信息列表，请再次获取！" };
            }
            //赋值总数
            page.DataCount = data.Count;
            return new ResultModel<OnlineOrderInfo>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// 按类型同步今日订单
        /// </summary>
        /// <returns></returns>
        public ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderDataByType(OnlineOrderTypeEnum orderType)
        {
            // A new dictionary per call, so the result holds only what this sync found for the one
            // type. An empty dictionary means nothing new, or a failure that was logged.
            ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> dicItem = new ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo>();

            // Today's local start and end as text, parsed back and turned into Unix seconds with
            // invariant formatting. These strings bound both the local last-time lookup and the
            // remote fetch.
            string todaySTime = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            string todayETime = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            todaySTime = UnixTimeUtil.GetUnixTime(DateTime.Parse(todaySTime)).ToString(CultureInfo.InvariantCulture);
            todayETime = UnixTimeUtil.GetUnixTime(DateTime.Parse(todayETime)).ToString(CultureInfo.InvariantCulture);
            // The shared lock keeps this sync from interleaving with SyncOrderData and with the
            // locked local reads, so the local store is not read mid-update.
            lock (SyncOnlineOrderlock)
            {
                try
                {
                    // The newest locally saved order time for this type within today; callers
                    // treat 0 as no order saved yet.
                    int foodTime = GetLastOrderTime(orderType, todaySTime, todayETime);
                    // When nothing is saved yet, today's start is used as the lower bound instead.
                    // GetDataTime then receives a nonzero time and returns a real timestamp.
                    // SyncOrderData instead passes 0 and so sends an empty addTime.
                    var responseFood = SyncOrder(orderType, GetDataTime(foodTime == 0 ? Convert.ToInt32(todaySTime) : foodTime), todaySTime, todayETime, _page);
                    // When SyncOrder does not return Ok its Data is null, the Data.List access
                    // throws, and the catch below logs it and leaves the dictionary empty.
                    if (responseFood != null && responseFood.Data.List != null && responseFood.Data.List.Count > 0)
                    {
                        // Saves the fetched orders locally and stores only those not seen before
                        // under this type.
                        AddOrderInfoAndNum(dicItem, orderType, responseFood.Data);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so callers always get a dictionary back,
                    // never an exception.
                    LogUtil.ErrorLog("SyncOrderDataByType error", ex);
                }
            }
            return dicItem;
        }

        /// <summary>
        /// Reads the shop's enabled order types from the remote service. A non-Ok result or a
        /// missing ShopType becomes an all-zero ShopOrderType, which disables every type in
        /// SyncOrderData.
        /// </summary>
        private ShopOrderType GetOrderTypeItem()
        {
            var orderTypeItem = GetShopOrderType();
            if (orderTypeItem.Result != ResultCode.Ok)
            {
                return new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0);
            }
            return orderTypeItem.Data.ShopType ?? new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// True only when the key exists and its value is exactly 1. A missing key, or a value such
        /// as 0 or 2, counts as off. Key matching uses the dictionary's default comparer, so it is
        /// case-sensitive.
        /// </summary>
        private bool GetDicItem(Dictionary<string, int> dicItem, string key)
        {
            return dicItem.ContainsKey(key) && dicItem[key] == 1;
        }


        /// <summary>
        /// 订单打印
        /// </summary>
        /// <returns></returns>
        public ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderData()
        {
            // Syncs every order type that is both enabled for the shop remotely and selected in
            // the local print settings. It returns the new orders per type, which callers use for
            // printing, as the summary says.
            ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> dicItem = new ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo>();
            string todaySTime = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            string todayETime = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            // The same day bounds as SyncOrderDataByType, but converted with the current culture's
            // ToString instead of the invariant culture.
            todaySTime = UnixTimeUtil.GetUnixTime(DateTime.Parse(todaySTime)).ToString();
            todayETime = UnixTimeUtil.GetUnixTime(DateTime.Parse(todayETime)).ToString();
            lock (SyncOnlineOrderlock)
            {
                try
                {
                    bool IsFoodOrder = false;
                    bool IsShopOrder = false;
                    bool IsTakeawayOrder = false;
                    bool IsorderTableOrder = false;
                    bool IsHotelOrder = false;
                    bool IsSellOrder = false;
                    bool IsStoreProOrder = false;
                    bool IsGrouponOrder = false;

                    // The shop's enabled types are fetched from the remote service on every sync,
                    // inside the lock, so a remote change applies on the next pass.
                    var orderTypeItem = GetOrderTypeItem();
                    //JSON订单类型
                    string printOrderJson = GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson;
                    // With no OrderTypeJson configured, nothing is synced and an empty dictionary
                    // is returned.
                    if (string.IsNullOrWhiteSpace(printOrderJson))
                    {
                        return dicItem;
                    }
                    // Expects a flat JSON object of lower-case type keys mapped to 1 or 0, for
                    // example {"food":1,"shop":0}. If deserialization gives null, GetDicItem
                    // throws and the catch logs it.
                    var dicOrderType = JsonHelper.Deserialize<Dictionary<string, int>>(printOrderJson);
                    // A type is synced only when the shop flag equals 1 and the local key equals
                    // 1. Food 1 with "food":1 is on; Food 1 with "food":0 is off; a null Food is
                    // off.
                    IsFoodOrder = (orderTypeItem.Food == 1) && orderTypeItem.Food != null && GetDicItem(dicOrderType, "food");
                    IsShopOrder = (orderTypeItem.Shop == 1) && orderTypeItem.Shop != null && GetDicItem(dicOrderType, "shop");
                    IsTakeawayOrder = (orderTypeItem.Waimai == 1) && orderTypeItem.Waimai != null && GetDicItem(dicOrderType, "waimai");
                    IsorderTableOrder = (orderTypeItem.Book == 1) && orderTypeItem.Book != null && GetDicItem(dicOrderType, "book");
                    IsHotelOrder = (orderTypeItem.Hotel == 1) && orderTypeItem.Hotel != null && GetDicItem(dicOrderType, "hotel");
                    IsSellOrder = (orderTypeItem.Retail == 1) && orderTypeItem.Retail != null && GetDicItem(dicOrderType, "retail");
                    IsStoreProOrder = (orderTypeItem.StorePro == 1) && orderTypeItem.StorePro != null && GetDicItem(dicOrderType, "storepro");
                    IsGrouponOrder = (orderTypeItem.Groupon == 1) && orderTypeItem.Groupon != null && GetDicItem(dicOrderType, "groupon");

                    // When no type is enabled, the method returns early without any remote order
                    // calls.
                    if (!IsFoodOrder && !IsSellOrder && !IsTakeawayOrder && !IsorderTableOrder && !IsHotelOrder
                        && !IsStoreProOrder && !IsShopOrder && !IsGrouponOrder)
                    {
                        return dicItem;
                    }

                    // The last saved times are read only for enabled types; disabled types keep 0
                    // and are never fetched.
                    int foodTime = IsFoodOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Food, todaySTime, todayETime) : 0;
                    int retailTime = IsSellOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Retail, todaySTime, todayETime) : 0;
                    int takeTime = IsTakeawayOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Waimai, todaySTime, todayETime) : 0;
                    int bookTime = IsorderTableOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Book, todaySTime, todayETime) : 0;
                    int hotelTime = IsHotelOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Hotel, todaySTime, todayETime) : 0;
                    int shopTime = IsShopOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Shop, todaySTime, todayETime) : 0;
                    int storeProTime = IsStoreProOrder ? GetLastOrderTime(OnlineOrderTypeEnum.StorePro, todaySTime, todayETime) : 0;
                    int grouponTime = IsGrouponOrder ? GetLastOrderTime(OnlineOrderTypeEnum.Groupon, todaySTime, todayETime) : 0;
                    // With a last time of 0, GetDataTime returns an empty addTime, so the first
                    // fetch of the day is bounded only by today's start and end.
                    var responseFood = IsFoodOrder ? SyncOrder(OnlineOrderTypeEnum.Food, GetDataTime(foodTime), todaySTime, todayETime, _page) : null;
                    // SyncOrder never returns null, so this check only excludes disabled types. A
                    // failed fetch carries null Data, which AddOrderInfoAndNum ignores without
                    // adding an entry.
                    if (responseFood != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Food, responseFood.Data);
                    }

                    // Types are fetched one after another in this order: food, retail, delivery,
                    // reservation, hotel, store, distribution, group-buy. An exception in one type
                    // skips every later type in the same pass.
                    var responseRetail = IsSellOrder ? SyncOrder(OnlineOrderTypeEnum.Retail, GetDataTime(retailTime), todaySTime, todayETime, _page) : null;
                    if (responseRetail != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Retail, responseRetail.Data);
                    }

                    var responseTakeaway = IsTakeawayOrder ? SyncOrder(OnlineOrderTypeEnum.Waimai, GetDataTime(takeTime), todaySTime, todayETime, _page) : null;
                    if (responseTakeaway != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Waimai, responseTakeaway.Data);
                    }
                    var responseBook = IsorderTableOrder ? SyncOrder(OnlineOrderTypeEnum.Book, GetDataTime(bookTime), todaySTime, todayETime, _page) : null;
                    if (responseBook != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Book, responseBook.Data);
                    }
                    var responseHotel = IsHotelOrder ? SyncOrder(OnlineOrderTypeEnum.Hotel, GetDataTime(hotelTime), todaySTime, todayETime, _page) : null;
                    if (responseHotel != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Hotel, responseHotel.Data);
                    }
                    var responseShop = IsShopOrder ? SyncOrder(OnlineOrderTypeEnum.Shop, GetDataTime(shopTime), todaySTime, todayETime, _page) : null;
                    if (responseShop != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Shop, responseShop.Data);
                    }
                    var responseStorePro = IsStoreProOrder ? SyncOrder(OnlineOrderTypeEnum.StorePro, GetDataTime(storeProTime), todaySTime, todayETime, _page) : null;
                    if (responseStorePro != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.StorePro, responseStorePro.Data);
                    }
                    var responseGroupon = IsGrouponOrder ? SyncOrder(OnlineOrderTypeEnum.Groupon, GetDataTime(grouponTime), todaySTime, todayETime, _page) : null;
                    if (responseGroupon != null)
                    {
                        AddOrderInfoAndNum(dicItem, OnlineOrderTypeEnum.Groupon, responseGroupon.Data);
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("SyncOrderData error", ex);
                }
            }
            return dicItem;
        }

        /// <summary>
        /// 说写新订单
        /// </summary>
        /// <returns></returns>
        public List<string> SyncPrintNewOrder(string addTime, string orderId, string groupOrderId)
        {
            // Asks the remote service which orders are new since addTime and orderId. It returns
            // their ids: all regular ones, plus group-buy ones filtered by groupOrderId as below.
            List<string> resultList = new List<string>();
            var response = _onlineOrderRepository.SyncPrintNewOrder(GlobalCacheService.Instance.ProgramConfig.LfKey,
                            GlobalCacheService.Instance.ProgramConfig.LfSecretKey, addTime, orderId);
            // Both a successful call and Status 1 are required; anything else is logged and yields
            // an empty list.
            if (response.Result == RepositoryCode.Success && response.Status == 1)
            {
                // Data is read as text and parsed as JSON below; blank text is logged and yields
                // an empty list.
                var result = response.Data.ToString();
                if (!string.IsNullOrWhiteSpace(result))
                {
                    try
                    {
                        JObject jObject = JObject.Parse(result);
                        LogUtil.BehaviorLog($"SyncPrintNewOrder json is {result}", null);
                        // Every entry in "list" contributes its "orderid", with no filtering.
                        foreach (JToken wo in jObject["list"].AsJEnumerable())
                        {
                            resultList.Add(wo["orderid"].ToString());
                        }

                        // Without a group-buy anchor id, every "groupon_list" entry's "orderid" is
                        // added.
                        if (string.IsNullOrWhiteSpace(groupOrderId))
                        {
                            foreach (JToken wo in jObject["groupon_list"].AsJEnumerable())
                            {
                                resultList.Add(wo["orderid"].ToString());
                            }
                        }
                        else
                        {
                            // addTime becomes 0 when it is not a valid int, in which case every
                            // group-buy entry after the anchor passes the time test.
                            int iAddTime = 0;
                            int.TryParse(addTime, out iAddTime);

                            List<string> orders = new List<string>();
                            List<int> grouponTimes = new List<int>();

                            // Collects ids and their "addtime" values in response order; an
                            // addtime that does not parse is stored as 0.
                            foreach (JToken wo in jObject["groupon_list"].AsJEnumerable())
                            {
                                orders.Add(wo["orderid"].ToString());
                                int time = 0;
                                int.TryParse(wo["addtime"].ToString(), out time);
                                grouponTimes.Add(time);
                            }
                            bool InfloatingOrderId = false;
                            // Only entries after the first occurrence of groupOrderId, excluding
                            // the anchor itself, with addtime >= addTime are added. For list
                            // A(100), B(90), C(120), D(80), anchor B, and addTime 100, only C is
                            // added. If the anchor is absent, no group-buy ids are added.
                            for (int i = 0; i < orders.Count; i++)
                            {
                                if (orders[i] == groupOrderId)
                                {
                                    InfloatingOrderId = true;
                                    continue;
                                }
                                else if (InfloatingOrderId && grouponTimes[i] >= iAddTime)
                                {
                                    resultList.Add(orders[i]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A JSON or structure error is logged, and any ids collected before the
                        // error are still returned.
                        LogUtil.ErrorLog("SyncPrintNewOrder error", ex);
                    }
                }
                else
                {
                    LogUtil.BehaviorLog($"SyncPrintNewOrder response return empty {result}", null);
                }
            }
            else
            {
                LogUtil.BehaviorLog($"SyncPrintNewOrder response return false", null);
            }
            return resultList;
        }

        /// <summary>
        /// 拉取已打印小票的订单
        /// </summary>
        /// <returns></returns>
        public List<string> SyncPrintSuccessOrder(string addTime, string orderId, string groupOrderId)
        {
            // Asks the remote service which orders already had receipts printed. It uses the same
            // parsing and group-buy anchor filtering as SyncPrintNewOrder; only the repository
            // call and the log texts differ.
            List<string> resultList = new List<string>();
            var response = _onlineOrderRepository.SyncPrintSuccessOrder(GlobalCacheService.Instance.ProgramConfig.LfKey,
                            GlobalCacheService.Instance.ProgramConfig.LfSecretKey, addTime, orderId);

            // Requires a successful call and Status 1; otherwise the failure is logged and an
            // empty list is returned.
            if (response.Result == RepositoryCode.Success && response.Status == 1)
            {
                var result = response.Data.ToString();
                if (!string.IsNullOrWhiteSpace(result))
                {
                    try
                    {
                        JObject jObject = JObject.Parse(result);
                        LogUtil.BehaviorLog($"SyncPrintSuccessOrder json is {result}", null);
                        // Every regular entry's "orderid" is added unfiltered.
                        foreach (JToken wo in jObject["list"].AsJEnumerable())
                        {
                            resultList.Add(wo["orderid"].ToString());
                        }
                        // Without an anchor, every group-buy id is added.
                        if (string.IsNullOrWhiteSpace(groupOrderId))
                        {
                            foreach (JToken wo in jObject["groupon_list"].AsJEnumerable())
                            {
                                resultList.Add(wo["orderid"].ToString());
                            }
                        }
                        else
                        {
                            // addTime becomes 0 when it is not an int.
                            int iAddTime = 0;
                            int.TryParse(addTime, out iAddTime);

                            List<string> orders = new List<string>();
                            List<int> grouponTimes = new List<int>();

                            // Ids and addtime values are paired by position; an unparsable time
                            // becomes 0.
                            foreach (JToken wo in jObject["groupon_list"].AsJEnumerable())
                            {
                                orders.Add(wo["orderid"].ToString());
                                int time = 0;
                                int.TryParse(wo["addtime"].ToString(), out time);
                                grouponTimes.Add(time);
                            }
                            bool InfloatingOrderId = false;
                            // Adds only entries that come after the anchor id and have addtime >=
                            // addTime; the anchor itself is skipped.
                            for (int i = 0; i < orders.Count; i++)
                            {
                                if (orders[i] == groupOrderId)
                                {
                                    InfloatingOrderId = true;
                                    continue;
                                }
                                else if (InfloatingOrderId && grouponTimes[i] >= iAddTime)
                                {
                                    resultList.Add(orders[i]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and the partial list is returned.
                        LogUtil.ErrorLog("SyncPrintSuccessOrder error", ex);
                    }
                }
                else
                {
                    LogUtil.BehaviorLog($"SyncPrintSuccessOrder response return empty {result}", null);
                }
            }
            else
            {
                LogUtil.BehaviorLog($"SyncPrintSuccessOrder response return false", null);
            }
            return resultList;
        }

        /// <summary>
        /// Turns a stored Unix time into the addTime string sent to the remote service. 0 gives an
        /// empty string, meaning no lower bound from history.
        /// </summary>
        private string GetDataTime(int souceTime = 0)
        {
            if (souceTime == 0)
            {
                return string.Empty;
            }
            DateTime createTime;
            string timestamp;
            try
            {
                // The time is converted to a date string, parsed back, and converted to Unix
                // seconds again. Any failure in that round trip gives an empty string instead of
                // an exception.
                createTime = DateTime.Parse(UnixTimeUtil.UnixTimeToDateTime(souceTime));
                timestamp = UnixTimeUtil.GetUnixTime(createTime).ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                timestamp = string.Empty;
            }
            return timestamp;
        }

        /// <summary>
        /// 添加打印的订单数量以及打印内容
        /// </summary>
        /// <param name="dicItem"></param>
        /// <param name="orderType"></param>
        /// <param name="onlineOrderInfo"></param>
        private void AddOrderInfoAndNum(ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> dicItem, OnlineOrderTypeEnum orderType,
            OnlineOrderInfo onlineOrderInfo)
        {
            // Compares a fetched batch against the local store, upserts the batch, and records
            // under orderType only the orders the store did not already hold. Exceptions are
            // logged and leave the dictionary unchanged for this type.
            try
            {
                //新数据集
                OnlineOrderInfo newOnlineOrderInfo = new OnlineOrderInfo();
                var newOnlineOrderItemList = new List<OnlineOrderItem>();

                //遍历值
                if (onlineOrderInfo != null && onlineOrderInfo.List != null && onlineOrderInfo.List.Count > 0)
                {
                    // Distinct order ids from the fetched batch, used as the local lookup key
                    // list.
                    var printedOrderIdList = new List<string>();
                    //遍历原来的
                    foreach (var item in onlineOrderInfo.List)
                    {
                        if (!printedOrderIdList.Contains(item.OrderId))
                        {
                            printedOrderIdList.Add(item.OrderId);
                        }
                    }
                    //得到本地数据库保存的与更新的数据合集
                    var hasPrintedOrderIdList = new List<string>();

                    // Ids already present locally count as seen. An empty or null lookup result
                    // makes every fetched order count as new.
                    var localOrders = _onlineOrderClientRepository.GetOrderList(printedOrderIdList);
                    if (localOrders != null && localOrders.Count > 0)
                    {
                        foreach (var item in localOrders)
                        {
                            if (!hasPrintedOrderIdList.Contains(item.OrderId))
                            {
                                hasPrintedOrderIdList.Add(item.OrderId);
                            }
                        }
                    }

                    //更新数据库
                    _onlineOrderClientRepository.AddOrUpdateOnlineOrderItemBatch(orderType, onlineOrderInfo.List);

                    // The local lookup above runs before the batch upsert, so ids that the upsert
                    // just inserted are still treated as new. Swapping the two steps would make
                    // every order look already seen.
                    foreach (var item in onlineOrderInfo.List)
                    {
                        // Keeps fetched orders whose ids were not found locally. Remote A, B, C
                        // with local B gives A and C, in fetched order.
                        if (!hasPrintedOrderIdList.Contains(item.OrderId))
                        {
                            newOnlineOrderItemList.Add(item);
                        }
                    }
                }
                // Even when the fetched list is empty, a non-null info still stores an entry, with
                // Count 0 and an empty list.
                if (onlineOrderInfo != null)
                {
                    // Count is replaced by the number of new orders, while CountPage is copied
                    // from the remote result unchanged.
                    newOnlineOrderInfo.Count = newOnlineOrderItemList.Count;
                    newOnlineOrderInfo.CountPage = onlineOrderInfo.CountPage;
                    newOnlineOrderInfo.List = newOnlineOrderItemList;


                    // Replaces an existing entry for the type or adds one, so repeated calls for
                    // the same type within one dictionary keep the latest batch.
                    if (dicItem.ContainsKey(orderType))
                    {
                        dicItem[orderType] = newOnlineOrderInfo;
                    }
                    else
                    {
                        dicItem.TryAdd(orderType, newOnlineOrderInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("AddOrderInfoAndNum error", ex);
            }
        }

        /// <summary>
        /// 获取商户信息
        /// </summary>
        /// <returns></returns>
        public ResultModel<OnlineOrderItem> GetShopOrderType()
        {
            // Fetches the shop's enabled order types. The payload is deserialized as an
            // OnlineOrderItem, and GetOrderTypeItem reads its ShopType.
            var response = _onlineOrderRepository.GetShopType(
                  GlobalCacheService.Instance.ProgramConfig.LfKey,
                  GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (response == null)
                return new ResultModel<OnlineOrderItem>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息项，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderItem>(response.Data);
            if (data == null)
            {
                return new ResultModel<OnlineOrderItem> { Result = ResultCode.DbException, Message = "无法获取信息项，请再次获取！" };
            }
            return new ResultModel<OnlineOrderItem>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// 服务器叫号
        /// </summary>
        /// <returns></returns>
        public ResultModel<OnlineOrderInfo> PollCall()
        {
            // Polls the remote service for orders to call. It uses the same Fail/Error/DbException
            // mapping as the other remote reads, with a fixed retry message.
            var response = _onlineOrderRepository.PollCall(
                  GlobalCacheService.Instance.ProgramConfig.LfKey,
                  GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (response == null)
                return new ResultModel<OnlineOrderInfo>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息项，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.Error, Message = response.Info };
            }
            //在这里将json字符串转换成对象
            var data = JsonHelper.Deserialize<OnlineOrderInfo>(response.Data);
            if (data == null)
            {
                return new ResultModel<OnlineOrderInfo> { Result = ResultCode.DbException, Message = "无法获取信息项，请再次获取！" };
            }
            return new ResultModel<OnlineOrderInfo>
            {
                Result = ResultCode.Ok,
                Data = data
            };
        }

        /// <summary>
        /// 关闭叫号
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> CloseCall(string orderId)
        {
            // Tells the remote service to stop calling one order. On success the raw Data is
            // returned as text rather than deserialized.
            var response = _onlineOrderRepository.CloseCall(
                  GlobalCacheService.Instance.ProgramConfig.LfKey,
                  GlobalCacheService.Instance.ProgramConfig.LfSecretKey, orderId);

            if (response == null)
                return new ResultModel<string>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息项，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<string> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Error, Message = response.Info };
            }
            var data = response.Data;

            return new ResultModel<string>
            {
                Result = ResultCode.Ok,
                Data = data.ToString()
            };
        }

        /// <summary>
        /// 团购卷核销
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public ResultModel<string> VerifyCode(string code)
        {
            // Sends a group-buy voucher code for verification. On success the raw Data is returned
            // as text; failures follow the shared mapping.
            var response = _onlineOrderRepository.VerifyCode(
                  GlobalCacheService.Instance.ProgramConfig.LfKey,
                  GlobalCacheService.Instance.ProgramConfig.LfSecretKey, code);

            if (response == null)
                return new ResultModel<string>
                {
                    Result = ResultCode.Fail,
                    Message = "无法获取信息项，请再次获取！"
                };

            if (response.Result != RepositoryCode.Success)
            {
                return new ResultModel<string> { Result = ResultCode.Fail, Message = response.Info };
            }
            if (response.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Error, Message = response.Info };
            }
            var data = response.Data;

            return new ResultModel<string>
            {
                Result = ResultCode.Ok,
                Data = data.ToString()
            };
        }

        /// <summary>
        /// 获取订单打印类型的最近时间的timeStamp
        /// </summary>
        /// <param name="orderType"></param>
        /// <returns></returns>
        public int GetLastOrderTime(OnlineOrderTypeEnum orderType, string startTime, string endTime)
        {
            // Delegates to the local store. Callers treat 0 as no order saved for the type in the
            // given range.
            return _onlineOrderClientRepository.GetLastOrderTime(orderType, startTime, endTime);
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public List<OnlineOrderItem> GetClientOrderList(OnlineOrderTypeEnum orderType, Page page)
        {
            // Takes the sync lock so a page of local orders is never read while a sync is
            // upserting the same store.
            lock (SyncOnlineOrderlock)
            {
                List<OnlineOrderItem> result = _onlineOrderClientRepository.GetOnlineOrderItemList(orderType, page);
                return result;
            }
        }

        /// <summary>
        /// 查询订单列表
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public List<OnlineOrderItem> SearchOrderList(OnlineOrderTypeEnum orderType, string content, int payStatus, int orderStatus, Page page)
        {
            // Searches the local store by text, payment status, and order status under the sync
            // lock for the same reason as GetClientOrderList.
            lock (SyncOnlineOrderlock)
            {
                List<OnlineOrderItem> result = _onlineOrderClientRepository.SearchOrderList(orderType, content, payStatus, orderStatus, page);
                return result;
            }
        }

        /// <summary>
        ///  获取最近的订单
        /// </summary>
        /// <returns></returns>
        public OnlineOrderItem GetLastOrder()
        {
            // Reads the newest local order without taking the sync lock.
            return _onlineOrderClientRepository.GetLastOrder();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="listOrderIds"></param>
        /// <returns></returns>
        public List<OnlineOrderItem> GetOrderList(List<string> listOrderIds)
        {
            // Reads local orders by id without the lock. AddOrderInfoAndNum calls the repository
            // directly instead of this method.
            return _onlineOrderClientRepository.GetOrderList(listOrderIds);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateClientOrderStatus(OnlineOrderTypeEnum orderType, string orderId, int? tableId, string tableNo, int? dinStatus, int? sent,
            int? paId, string logistics, string logisticsId, decimal? totalPrice = 0, decimal? actualPrice = 0)
        {
            // Builds a partial order holding only the fields to change. Order_type is the enum
            // name in lower case, so Waimai becomes "waimai". totalPrice and actualPrice default
            // to 0 when omitted.
            var item = new OnlineOrderItem()
            {
                Din_Status = dinStatus,
                TableId = tableId,
                TableNo = tableNo,
                PaId = paId,
                Sent = sent,
                Logistics = logistics,
                Logisticsid = logisticsId,
                OrderId = orderId,
                Order_type = orderType.ToString().ToLower(),
                TotalPrice = totalPrice,
                ActualPrice = actualPrice
            };
            // Returns true when the repository reports a positive result from the update, and
            // false for zero or a negative value.
            return _onlineOrderClientRepository.UpdateOnlineOrderItem(item) > 0;
        }
    }
}
