/*
 * Wraps two repositories behind one service. Local VerifyCode records pass straight through to the
 * client repository. Coupon logs, pass logs and coupon verification go to the coupon repository
 * with the key pair from the global program config, and their results come back as ResultModel
 * values. Each remote call runs the same ladder of checks: a null response, a non-normal
 * repository result, a status other than 1, and an undeserializable payload each map to their own
 * result code before success. A verified CouponInfo can then be handed to PrintVoucher, which
 * builds an ordered list of text lines and sends it to the printer named in the global print
 * config.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Implements the client-side and server-side coupon service contracts together, so one
    /// instance serves both sets of callers with the same two repositories.
    /// </summary>
    public class CardCouponsService : ICardCouponsClientService, ICardCouponsService, IService
    {
        #region 变量

        /// <summary>
        /// Reaches the remote coupon endpoints and is used by the list, pass-log and verification
        /// methods.
        /// </summary>
        private ICardCouponsRepository _cardCouponsRepository;
        /// <summary>
        /// Holds locally stored VerifyCode records, and every method in the local-database region
        /// delegates to it unchanged.
        /// </summary>
        private ICardCouponsClientRepository _cardCouponsClientRepository;

        #endregion 变量

        #region 本地数据库处理方法
        /// <summary>
        /// 添加一条消息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddVerifyCodeItem(VerifyCode model)
        {
            // No validation or mapping happens here, so the return value and any exception come
            // straight from the repository, and the same holds for the other methods in this
            // region.
            return _cardCouponsClientRepository.AddVerifyCodeItem(model);
        }
        /// <summary>
        /// 根据消息编号获取详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public VerifyCode GetVerifyCodeDetailById(int id)
        {
            return _cardCouponsClientRepository.GetVerifyCodeDetailById(id);
        }
        /// <summary>
        /// 更新消息队列
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateVerifyCodeItem(VerifyCode model)
        {
            return _cardCouponsClientRepository.UpdateVerifyCodeItem(model);
        }
        /// <summary>
        /// 获取线上订单列表
        /// </summary>
        /// <param name="cardType">卡券类型</param>
        /// <param name="page">分页</param>
        /// <returns></returns>
        public List<VerifyCode> GetOnlineOrderItemList(CardCouponsTypeEnum cardType, Page page)
        {
            return _cardCouponsClientRepository.GetOnlineOrderItemList(cardType, page);
        }
        /// <summary>
        /// 获取线上断点数据
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <returns></returns>
        public List<VerifyCode> GetVerifyCodeListForAccount(string starttime, string endtime)
        {
            return _cardCouponsClientRepository.GetVerifyCodeListForAccount(starttime, endtime);
        }
        /// <summary>
        /// 最后一次下单时间
        /// </summary>
        /// <returns></returns>
        public int GetLastOrderTime(CardCouponsTypeEnum cardType, string starttime, string endtime)
        {
            return _cardCouponsClientRepository.GetLastOrderTime(cardType, starttime, endtime);
        }
        #endregion

        /// <summary>
        /// Both repositories are stored as given with no null check, so a missing one only shows up
        /// when a method that uses it is called.
        /// </summary>
        public CardCouponsService(ICardCouponsRepository cardCouponsRepository, ICardCouponsClientRepository cardCouponsClientRepository)
        {
            this._cardCouponsRepository = cardCouponsRepository;
            this._cardCouponsClientRepository = cardCouponsClientRepository;
        }

        #region 卡券处理
        /// <summary>
        /// 获取卡券核销列表
        /// </summary>
        /// <param name="page">分页</param>
        /// <param name="sort">排序方式( 0：降序，1：升序优先)</param>
        /// <param name="field">排序字段（CreateTime-发放时间，VerifyTime-核销时间）</param>
        /// <param name="couponStatusEnum">发送状态类型</param>
        /// <returns></returns>
        public ResultModel<CouponInfoList> GetCardCouponsList(Page page,string sort="", string field="", CouponStatusEnum couponStatusEnum = CouponStatusEnum.All)
        {
            // The key and secret are read from the global cache on every call, so the call uses
            // whatever config is loaded at that moment, and sort and field are passed through
            // untouched with empty strings as defaults.
            ResponseModel rm = this._cardCouponsRepository.GetCouponSendLog(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, couponStatusEnum, page, sort, field);
            // Order of checks matters here, because rm must be non-null before Result, Status or
            // Data are read.
            if (rm == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = "无法获取信息列表，请再次获取！" };
            // A failure reported by the repository itself is surfaced as Error, carrying the
            // repository's own message.
            if (rm.Result != RepositoryCode.Normal) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = rm.Info };
            // The call got a response but the service reported a status other than 1, and this is
            // returned as Fail rather than Error so callers can tell a refusal from a failed call.
            if (rm.Status != 1) return new ResultModel<CouponInfoList> { Result = ResultCode.Fail, Message = rm.Info };
            // The payload arrives as JSON text in Data, and a null result after deserializing is
            // reported as Exception.
            var ul = JsonHelper.Deserialize<CouponInfoList>(rm.Data);
            if (ul == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Exception, Message = "无法获取信息列表，请再次获取！" };
            // Writes the deserialized list count back into the caller's Page object, so the page
            // passed in is changed as a side effect; for example, a payload holding 15 items
            // leaves page.DataCount at 15.
            page.DataCount = ul.Count;
            return new ResultModel<CouponInfoList> { Result = ResultCode.Success, Data = ul };
        }

        /// <summary>
        /// 获取客人闸机通行记录
        /// </summary>
        /// <param name="page">分页数据</param>
        /// <param name="couponStatusEnum">通行券状态</param>
        /// <returns></returns>
        public ResultModel<CouponInfoList> GetAliPassLogList(Page page, AliPassCouponStatusEnum couponStatusEnum = AliPassCouponStatusEnum.All)
        {
            // Runs the same check ladder as GetCardCouponsList, with a pass-log status filter in
            // place of the sort fields, and also sets page.DataCount from the returned list.
            ResponseModel rm = _cardCouponsRepository.GetAliPassLog(GlobalCacheService.Instance.ProgramConfig.LfKey,
                GlobalCacheService.Instance.ProgramConfig.LfSecretKey, couponStatusEnum, page);
            if (rm == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = "无法获取信息列表，请再次获取!" };
            if (rm.Result != RepositoryCode.Normal) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = rm.Info };
            if (rm.Status != 1) return new ResultModel<CouponInfoList> { Result = ResultCode.Fail, Message = rm.Info };
            var ul = JsonHelper.Deserialize<CouponInfoList>(rm.Data);
            if (ul == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Exception, Message = "无法获取信息列表，请再次获取!" };
            page.DataCount = ul.Count;
            return new ResultModel<CouponInfoList> { Result = ResultCode.Success, Data = ul };
        }

        /// <summary>
        /// 获取客人闸机通行记录
        /// </summary>
        /// <param name="page"></param>
        /// <param name="couponStatusEnum"></param>
        /// <returns></returns>
        public ResultModel<CouponInfoList> GetWxPassLogList(Page page, WxPassCouponStatusEnum couponStatusEnum = WxPassCouponStatusEnum.All)
        {
            // Follows the same flow as the pass-log method above but calls GetWxPassLog with a
            // WxPassCouponStatusEnum filter.
            ResponseModel rm = _cardCouponsRepository.GetWxPassLog(GlobalCacheService.Instance.ProgramConfig.LfKey,
                GlobalCacheService.Instance.ProgramConfig.LfSecretKey, couponStatusEnum, page);
            if (rm == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = "无法获取信息列表，请再次获取!" };
            if (rm.Result != RepositoryCode.Normal) return new ResultModel<CouponInfoList> { Result = ResultCode.Error, Message = rm.Info };
            if (rm.Status != 1) return new ResultModel<CouponInfoList> { Result = ResultCode.Fail, Message = rm.Info };
            var ul = JsonHelper.Deserialize<CouponInfoList>(rm.Data);
            if (ul == null) return new ResultModel<CouponInfoList> { Result = ResultCode.Exception, Message = "无法获取信息列表，请再次获取!" };
            page.DataCount = ul.Count;
            return new ResultModel<CouponInfoList> { Result = ResultCode.Success, Data = ul };
        }

        /// <summary>
        /// 验证卡券
        /// </summary>
        /// <param name="vcode"></param>
        /// <returns></returns>
        public ResultModel<CouponInfo> VerifyCardCoupons(CardCouponsTypeEnum cardCouponsTypeEnum=CardCouponsTypeEnum.Ticket,string vcode = "")
        {
            // vcode defaults to empty and the card type to Ticket, and both are forwarded as they
            // are, with no local check that a code was given.
            ResponseModel rm = _cardCouponsRepository.VerifyCardCoupons(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, cardCouponsTypeEnum, vcode);
            if (rm == null) return new ResultModel<CouponInfo> { Result = ResultCode.Error, Message = "获取订单详细信息失败，请重新操作！" };
            // Only an explicit Error result returns early here, so any other non-normal repository
            // result goes on to the Status check, unlike the list methods, which reject anything
            // other than Normal.
            if (rm.Result == RepositoryCode.Error) return new ResultModel<CouponInfo> { Result = ResultCode.Error, Message = rm.Info };
            if (rm.Status != 1) return new ResultModel<CouponInfo> { Result = ResultCode.Fail, Message = rm.Info };
            var ci = JsonHelper.Deserialize<CouponInfo>(rm.Data);
            if (ci == null) return new ResultModel<CouponInfo> { Result = ResultCode.Exception, Message = "获取订单详细信息失败，请重新操作！" };
            return new ResultModel<CouponInfo> { Result = ResultCode.Success, Data = ci };
        }
        #endregion

        #region 小票打印处理方法

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="orderItem"></param>
        public ResultModel<string> PrintVoucher(CouponInfo orderItem, string dateTime)
        {
            // A null coupon is rejected before the print config is read.
            if (orderItem == null) return new ResultModel<string> { Result = ResultCode.Error, Message = "打印数据为空" };
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            // Printing counts as off when the configured printer name is empty or equals the fixed
            // sentinel value, and either way the result is Fail and nothing is sent to the
            // printer.
            if (printConfig.PrintName == "关闭打印功能" || string.IsNullOrEmpty(printConfig.PrintName))
                return new ResultModel<string> { Result = ResultCode.Fail, Message = "打印功能被关闭,请开启打印功能" };

            // Building the lines also happens inside the try, so a bad blank-line count in the
            // config and a printer error both end as the same Fail result after being logged.
            try
            {
                List<ContentProperty> printSource = CreatePrintSource(orderItem, dateTime, printConfig);
                // PrintUtil is constructed with 252 and then given the printer name and the lines
                // as an array, in list order.
                PrintUtil printUtil = new PrintUtil(252);
                printUtil.Print(printConfig.PrintName, printSource.ToArray());
                return new ResultModel<string> { Result = ResultCode.Success };
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message, and the caller only receives the
                // generic Fail text, not the exception details.
                LogUtil.BehaviorLog(string.Format("打印失败,请检查您的打印机") , ex);
                return new ResultModel<string> { Result = ResultCode.Fail, Message = "打印失败,请检查您的打印机" };
            }
        }

        /// <summary>
        /// 生成打印数据
        /// </summary>
        /// <param name="couponInfo"></param>
        /// <param name="printConfig"></param>
        /// <returns></returns>
        private List<ContentProperty> CreatePrintSource(CouponInfo couponInfo, string dateTime, PrintConfig printConfig)
        {
            // Lines print in the order they are added, so the order below is the receipt layout.
            List<ContentProperty> printSource = new List<ContentProperty>();

            // The header is printed at 12 point, followed by a spacer line of two spaces at 8
            // point that separates it from the body.
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "商户联-卡券核销", Font = new System.Drawing.Font("Arial", 12, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "  ", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });

            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "卡券名称:", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            // The coupon title is printed at 12 point on its own line beneath its 8 point label,
            // and every other field line is 8 point.
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = couponInfo.Title, Font = new System.Drawing.Font("Arial", 12, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });

            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"核销码:{couponInfo.VCode}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"卡券类型:{couponInfo.Card_Type}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"卡券状态:{couponInfo.Status}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            // Member name and card number are optional lines, and only an exactly empty string
            // skips them.
            if (couponInfo.TrueName != "")
                printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"所属会员:{couponInfo.TrueName}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            if (couponInfo.CardNum != "")
                printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"会员卡号:{couponInfo.CardNum}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            // The operator name comes from the current session in the global cache, not from the
            // coupon.
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"核销员:{GlobalCacheService.Instance.Session.LoginName}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
            // dateTime is printed exactly as the caller formatted it, because this method neither
            // formats nor validates it.
            printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = $"打印时间:{dateTime}", Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });

            // Trailing blank lines are added last, after all content lines.
            PrintNullLine(printConfig, printSource);

            return printSource;
        }

        /// <summary>
        /// 打印空白行
        /// </summary>
        /// <param name="printConfig"></param>
        /// <param name="printSource"></param>
        internal static void PrintNullLine(PrintConfig printConfig, IList<ContentProperty> printSource)
        {
            // The method is static and internal, so other code in the assembly can pad a line list
            // the same way, and nothing is added unless the IsPrintNullLine flag is set.
            if (printConfig.IsPrintNullLine)
            {
                // An empty or null count is treated as "0", and any other text goes to
                // Convert.ToInt32, which throws FormatException on non-numeric input; for example,
                // "3" gives 3 and "" gives 0.
                int num = Convert.ToInt32(!string.IsNullOrEmpty(printConfig.PrintNullNum) ? printConfig.PrintNullNum : "0");
                // Zero or negative counts add nothing.
                if (num > 0)
                {
                    for (int i = 0; i < num; i++)
                    {
                        // Each padding line is a single dot at 8 point, so with a count of 3,
                        // three such lines are appended after the print time line.
                        printSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "." , Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular), Brush = new SolidBrush(Color.Black) });
                    }
                }
            }
        }

        #endregion
    }
}
