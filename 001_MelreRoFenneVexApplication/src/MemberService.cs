/*
 * Wraps each call to the member repository for the member screens, passing the LfKey and
 * LfSecretKey read from GlobalCacheService, and turns the repository's response into a
 * ResultModel, a bool or a plain string. Most methods walk the same ladder: a null response, a
 * RepositoryCode other than Normal, a Status other than 1, and a Data payload that JsonHelper
 * turns into null each end the call early with their own ResultCode and message. The paged log and
 * member queries also write the returned Count back into the Page object the caller passed in.
 * PrintVoucher asks CreatePrintSource for a merchant layout and a client layout, building both
 * before printing either, and sends them in that order to the printer named in the cached
 * PrintConfig. The class keeps no state of its own beyond the injected repository; every key,
 * session and shop setting is read from the global cache at the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
namespace MelreRo.FenneVex.Application
{
    using Domain;
    using Domain.Config;
    using Domain.Enum;
    using Domain.Model;
    using Domain.Model.Print;
    using Domain.Model.PostForm;
    using MelreRo.FenneVex.Common;
    using MelreRo.FenneVex.Common.PrintHelper;
    using MelreRo.FenneVex.Domain.ServerResponse;
    using System.Drawing;

    /// <summary>
    /// 会员服务
    /// </summary>
    public class MemberService : IMemberService, IService
    {
        /// <summary>
        /// The injected repository is the only field. Every public method reaches the remote
        /// service through it, so swapping the implementation passed to the constructor changes
        /// where all member data, payments and coupons come from.
        /// </summary>
        private Domain.Model.IMemberRepository _memberRepository;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="memberRepository">memberRepository</param>
        public MemberService(Domain.Model.IMemberRepository memberRepository)
        {
            // No null check is made here. A null repository is only noticed as a
            // NullReferenceException when the first service method dereferences the field.
            _memberRepository = memberRepository;
        }

        /// <summary>
        /// 获取会员卡列表
        /// </summary>
        /// <returns>会员卡列表</returns>
        public ResultModel<List<MemberInfo>> GetCardList()
        {
            // Both keys are read from GlobalCacheService on every call rather than cached in this
            // class, so a change to ProgramConfig takes effect on the next request without
            // rebuilding the service.
            var responseModel = _memberRepository.GetCardList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            // A null response means the repository produced nothing at all. It is reported as
            // SystemError with a fixed retry message, since there is no Info text to pass on.
            if (responseModel == null)
            {
                return new ResultModel<List<MemberInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            // Result describes whether the repository call itself went through. Anything but
            // Normal is surfaced as SystemError, and the repository's Info becomes the message
            // shown to the user.
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<MemberInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            // Status is the remote service's own success flag and only the value 1 passes. For
            // example a response with Result Normal but Status 0 stops here as Failed, carrying
            // the service's Info text.
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<MemberInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // Data is parsed as a list of MemberInfo. Only a null result is treated as no data; a
            // non-null but empty list still reaches the Normal return below, so callers must
            // handle an empty list themselves.
            var cardlist = JsonHelper.Deserialize<List<MemberInfo>>(responseModel.Data);
            if (cardlist == null)
            {
                return new ResultModel<List<MemberInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            // On success Message is left unset; callers should branch on Result rather than on
            // Message.
            return new ResultModel<List<MemberInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = cardlist };
        }

        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="page">分页</param>
        /// <param name="cardId">卡id</param>
        /// <param name="keyWord">查询关键字</param>
        /// <returns>会员列表</returns>
        public ResultModel<MemberInfoList> GetMemberList(Page page, string cardId = "", string keyWord = "")
        {
            // page, cardId and keyWord are forwarded unchanged. The empty-string defaults are
            // passed through as they are, so what an empty card id or keyword filters on is
            // decided by the repository, not here.
            var responseModel = _memberRepository.GetMemberList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, page, cardId, keyWord);

            if (responseModel == null)
            {
                return new ResultModel<MemberInfoList> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberInfoList> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            // Same Status rule as GetCardList: anything other than 1 becomes Failed with the
            // service's own message.
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberInfoList> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info }; 
            }
            // Here the payload is a MemberInfoList wrapper rather than a bare list; the wrapper
            // supplies the Count used for paging below.
            var cardlist = JsonHelper.Deserialize<MemberInfoList>(responseModel.Data);
            if (cardlist == null)
            {
                return new ResultModel<MemberInfoList> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            // The Page passed in is mutated: its DataCount takes the total reported by the
            // service, e.g. a Count of 45 sets page.DataCount to 45 so the caller can work out how
            // many pages exist. On every early return above DataCount keeps whatever value it had
            // before.
            page.DataCount = cardlist.Count;
            return new ResultModel<MemberInfoList> { Result = Domain.Enum.ResultCode.Normal, Data = cardlist };
        }

        /// <summary>
        /// 获取会员详情
        /// </summary>
        /// <param name="cardnum">会员卡号</param>
        /// <returns>会员详情</returns>
        public ResultModel<MemberInfo> GetMemberDetail(string cardnum = "")
        {
            // cardnum defaults to an empty string and is forwarded as given to GetUserInfo; no
            // trimming or format check happens here.
            var responseModel = _memberRepository.GetUserInfo(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, cardnum);

            if (responseModel == null)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            // A repository-level failure becomes SystemError, while a service-level Status failure
            // just below becomes Failed, letting the UI tell a broken call from a refused lookup.
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // The payload is a single MemberInfo object, not a list, so a card number that matches
            // nothing depends on the service returning either a non-1 Status or a payload that
            // parses to null.
            var memberInfo = JsonHelper.Deserialize<MemberInfo>(responseModel.Data);
            if (memberInfo == null)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.Normal, Data = memberInfo };
        }

        /// <summary>
        /// 注册会员
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <param name="cardId">卡类型Id</param>
        /// <param name="name">姓名</param>
        /// <param name="genderEnum">性别</param>
        /// <param name="telPhone">手机号</param>
        /// <param name="portrait">头像</param>
        /// <param name="notes">备注</param>
        /// <param name="password">密码</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> Register(string cardNum = "", string cardId = "", string name = "", GenderEnum genderEnum = GenderEnum.Boy, string telPhone = "", string portrait = "", string notes = "", string password = "")
        {
            // The result starts pessimistic, as Failed with a generic message, so every branch
            // that does not reach the success case keeps these defaults unless it overwrites them.
            var resultModel = new ResultModel<string>();
            resultModel.Result = Domain.Enum.ResultCode.Failed;
            resultModel.Message = "注册失败！";
            try
            {
                // genderEnum is sent as its underlying integer value. The password is forwarded
                // exactly as entered, unlike MemberPaypwd, which hashes its password before
                // calling the repository.
                var responseModel = _memberRepository.AddMember(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, cardId, cardNum, name, (int)genderEnum, telPhone, portrait, notes, password);

                if (responseModel != null)
                {
                    // Success needs both a Normal repository result and Status 1. The response
                    // Data is never read, so Data on the returned model stays null even on
                    // success.
                    if (responseModel.Result == Domain.Enum.RepositoryCode.Normal && responseModel.Status == 1)
                    {
                        resultModel.Result = ResultCode.Normal;
                        resultModel.Message = "注册成功！";
                    }
                    else if (!string.IsNullOrWhiteSpace(responseModel.Info))
                    {
                        // When either check fails, the service's Info replaces the default failure
                        // message only if it has visible text; Result stays Failed in both cases.
                        resultModel.Message = responseModel.Info;
                    }
                }
                else
                {
                    // A null response is reported as NoData in this method, unlike the query
                    // methods, which report SystemError for the same case.
                    resultModel.Result = Domain.Enum.ResultCode.NoData;
                    resultModel.Message = "暂时无法注册，请再次尝试注册！";
                }
            }
            catch
            {
                // Any exception thrown by the repository is caught and turned into SystemError.
                // The exception itself is not logged or rethrown, so its details are lost at this
                // point.
                resultModel.Result = Domain.Enum.ResultCode.SystemError;
                resultModel.Message = "注册发生错误";
            }
            return resultModel;
        }

        /// <summary>
        /// 获取会员卡号
        /// </summary>
        /// <returns>会员卡号</returns>
        public string GenerateCardNum()
        {
            // The method returns a bare string, so every kind of failure collapses into
            // string.Empty; callers must treat an empty value as no card number obtained and
            // cannot tell which step failed.
            var responseModel = _memberRepository.GetCardNum(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return string.Empty;
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return string.Empty;
            }
            if (responseModel.Status != 1)
            {
                return string.Empty;
            }
            // The new card number arrives wrapped in a MemberInfo object, and only its CardNum
            // property is kept.
            var cardnum = JsonHelper.Deserialize<MemberInfo>(responseModel.Data);
            if (cardnum == null)
            {
                return string.Empty;
            }
            // If the payload parsed but carried no card number, CardNum itself may be null or
            // empty, and that value is returned as is.
            return cardnum.CardNum;
        }

        /// <summary>
        /// 送出优惠劵
        /// </summary>
        /// <param name="memberId">会员Id </param>
        /// <param name="couponTypeId"> 优惠劵类型Id </param>
        /// <param name="remarks">备注</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> SendPlatPass(int memberId = 0, int couponTypeId = 0, string remarks = "")
        {
            // memberId and couponTypeId default to 0 and are forwarded without any range check, so
            // a call with the defaults still reaches the remote service.
            var responseModel = _memberRepository.SendPlatPass(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, couponTypeId, remarks);

            if (responseModel == null)
            {
                return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                // In the three Send methods a non-Normal repository result maps to Failed rather
                // than SystemError, so here both failure kinds look the same to the caller apart
                // from the message.
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            // The response Data is not read; success is reported with an empty string as Data.
            return new ResultModel<string> { Result = ResultCode.Normal, Data = "" };
        }

        /// <summary>
        /// 送出支付宝优惠劵
        /// </summary>
        /// <param name="tplId">优惠劵类型Id</param>
        /// <param name="openId">扩展号</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> SendAlipass(string tplId, string openId)
        {
            // tplId and openId are forwarded unchanged to the repository; the handling below
            // follows SendPlatPass step for step.
            var responseModel = _memberRepository.SendAlipass(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, tplId, openId);

            if (responseModel == null)
            {
                return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            return new ResultModel<string> { Result = ResultCode.Normal, Data = "" };
        }

        /// <summary>
        ///  送出微信优惠劵
        /// </summary>
        /// <param name="cardId">微信卡券Id</param>
        /// <param name="wechaId">会员微信号</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> SendWxpass(string cardId, string wechaId)
        {
            // cardId here is a string identifier for a coupon, unlike the integer cardId used by
            // PayOrder; it is forwarded unchanged together with wechaId.
            var responseModel = _memberRepository.SendWxpass(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, cardId, wechaId);

            if (responseModel == null)
            {
                return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            return new ResultModel<string> { Result = ResultCode.Normal, Data = "" };
        }

        /// <summary>
        /// 获取充值规则列表
        /// </summary>
        /// <returns>充值规则列表</returns>
        public ResultModel<List<RuleInfo>> GetRuleList()
        {
            // The recharge rules fetched here are what callers choose a ruleId from before calling
            // Recharge.
            var responseModel = _memberRepository.GetRuleList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return new ResultModel<List<RuleInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<RuleInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<RuleInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // Data is parsed as a list of RuleInfo; an empty but non-null list is returned as
            // Normal.
            var rulelist = JsonHelper.Deserialize<List<RuleInfo>>(responseModel.Data);
            if (rulelist == null)
            {
                return new ResultModel<List<RuleInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<List<RuleInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = rulelist };
        }

        /// <summary>
        /// 会员支付
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <param name="totalprice">总价</param>
        /// <param name="couponId">优惠劵Id</param>
        /// <param name="actualPrice">实际支付（现金）</param>
        /// <param name="balance">实际支付（余额）</param>
        /// <param name="otherPayAmount">第三方支付金额</param>
        /// <param name="reverSeId">退款原流水号</param>
        /// <param name="cardId">预约Id</param>
        /// <param name="notes">备注</param>
        /// <param name="mobileAmount">移动支付金额</param>
        /// <param name="payTypeEnum">支付方式</param>
        /// <param name="orderId">支付宝/微信订单号</param>
        /// <returns>是否成功</returns>
        public bool PayOrder(int memberId = 0, decimal totalprice = 0, int couponId = 0, decimal actualPrice = 0, decimal balance = 0, decimal otherPayAmount = 0, string reverSeId = "", int cardId = 0, string notes = "", decimal mobileAmount = 0, PayTypeEnum payTypeEnum = PayTypeEnum.Unknown, string orderId = "")
        {
            // All amount parameters are forwarded unchanged. Nothing here combines actualPrice,
            // balance, otherPayAmount and mobileAmount or compares them with totalprice, so any
            // such rule is left to the repository or the remote service.
            var responseModel = _memberRepository.PayOrder(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, totalprice, couponId, actualPrice, balance, otherPayAmount, reverSeId, cardId, notes, mobileAmount, payTypeEnum, orderId);

            // Every failure collapses into false, so the caller cannot tell a missing response, a
            // repository error, a refused payment or an empty payload apart.
            if (responseModel == null)
            {
                return false;
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return false;
            }
            if (responseModel.Status != 1)
            {
                return false;
            }

            // PayOrderInfo is parsed only to confirm a usable payload came back; its contents are
            // discarded and never reach the caller.
            var payorderinfo = JsonHelper.Deserialize<PayOrderInfo>(responseModel.Data);

            if (payorderinfo == null)
            {
                return false;
            }
            // true therefore means the service accepted the payment and returned a payload that
            // parsed.
            return true;
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <param name="ruleId">充值规则Id </param>
        /// <param name="recAmount">充值金额</param>
        /// <param name="reverseId">支付流水号</param>
        /// <param name="mobileAmount">移动支付金额</param>
        /// <param name="payTypeEnum">支付方式</param>
        /// <param name="orderId">支付宝/微信订单号</param>
        /// <param name="byCash">返还现金</param>
        /// <returns>是否成功</returns>
        public bool Recharge(int memberId = 0, int ruleId = 0, decimal recAmount = 0, string reverseId = "", decimal mobileAmount = 0, PayTypeEnum payTypeEnum = PayTypeEnum.Unknown, string orderId = "", decimal byCash = 0)
        {
            // Unlike PayOrder, Recharge also sends the current Session.Id. It is read before the
            // repository call and outside any try block, so a null Session in the global cache
            // throws straight to the caller.
            int sessionId = GlobalCacheService.Instance.Session.Id;
            // The argument order mirrors this method's parameters, with sessionId appended last.
            var responseModel = _memberRepository.Recharge(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, ruleId, recAmount, reverseId, mobileAmount, payTypeEnum, orderId, byCash, sessionId);

            if (responseModel == null)
            {
                return false;
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return false;
            }
            if (responseModel.Status != 1)
            {
                return false;
            }
            // As in PayOrder, the parsed PayOrderInfo only proves a payload came back and is then
            // dropped.
            var payorderinfo = JsonHelper.Deserialize<PayOrderInfo>(responseModel.Data);

            if (payorderinfo == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取积分备注
        /// </summary>
        /// <returns>积分备注</returns>
        public ResultModel<List<ScoreInfo>> GetScoreReason()
        {
            // The repository method is GetReasons; the list it returns supplies the reason texts
            // offered when granting points with SendScore.
            var responseModel = _memberRepository.GetReasons(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return new ResultModel<List<ScoreInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<ScoreInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<ScoreInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // Data is parsed as a list of ScoreInfo; only a null result counts as no data.
            var scorelist = JsonHelper.Deserialize<List<ScoreInfo>>(responseModel.Data);
            if (scorelist == null)
            {
                return new ResultModel<List<ScoreInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<List<ScoreInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = scorelist };
        }

        /// <summary>
        /// 发放积分
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <param name="score">积分值</param>
        /// <param name="reason">理由</param>
        /// <param name="notes">备注</param>
        /// <returns>是否成功</returns>
        public bool SendScore(int memberId = 0, int score = 0, string reason = "", string notes = "")
        {
            // The repository takes score, reason and notes before memberId, the reverse of this
            // method's own parameter order, so keep the two orders in mind when changing either
            // signature.
            var responseModel = _memberRepository.ReScore(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, score, reason, notes, memberId);

            if (responseModel == null)
            {
                return false;
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return false;
            }
            if (responseModel.Status != 1)
            {
                return false;
            }
            // No payload is read; Status 1 alone is enough for true.
            return true;
        }

        /// <summary>
        /// 计算优惠
        /// </summary>
        /// <param name="memberId">会员id</param>
        /// <param name="totalPrice">总价</param>
        /// <returns>折扣结果</returns>
        public ResultModel<CouponInfo> MemcComputeDiscount(int memberId, decimal totalPrice)
        {
            // MemcComputeDiscount passes only the member and the total, leaving the choice of
            // discount to the service; CalcComputeDiscount below adds a specific coupon.
            var responseModel = _memberRepository.MemcComputeDiscount(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, totalPrice);
            if (responseModel == null)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // The computed discount comes back shaped as a CouponInfo.
            var couponInfo = JsonHelper.Deserialize<CouponInfo>(responseModel.Data);
            if (couponInfo == null)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.Normal, Data = couponInfo };
        }

        /// <summary>
        /// 根据优惠劵Id计算折扣
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <param name="totalPrice">总价</param>
        /// <param name="couponId">优惠劵Id</param>
        /// <returns>折扣结果</returns>
        public ResultModel<CouponInfo> CalcComputeDiscount(int memberId, decimal totalPrice, int couponId = 0)
        {
            // couponId defaults to 0 and is forwarded as is; apart from this argument the method
            // matches MemcComputeDiscount.
            var responseModel = _memberRepository.CalcComputeDiscount(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, totalPrice, couponId);
            if (responseModel == null)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var couponInfo = JsonHelper.Deserialize<CouponInfo>(responseModel.Data);
            if (couponInfo == null)
            {
                return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<CouponInfo> { Result = Domain.Enum.ResultCode.Normal, Data = couponInfo };
        }

        /// <summary>
        /// 根据会员Id获取会员优惠劵列表
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <returns>会员优惠劵列表</returns>
        public ResultModel<List<CouponInfo>> GetCardCouponListByMemId(int memberId = 0)
        {
            // memberId defaults to 0 and is forwarded without validation to GetCoupon.
            var responseModel = _memberRepository.GetCoupon(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId);

            if (responseModel == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // An empty but non-null coupon list is returned as Normal, so a member with no coupons
            // is a success with zero items rather than NoData.
            var couponlist = JsonHelper.Deserialize<List<CouponInfo>>(responseModel.Data);
            if (couponlist == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = couponlist };
        }

        /// <summary>
        /// 获取平台优惠劵列表
        /// </summary>
        /// <returns>平台优惠劵列表</returns>
        public ResultModel<List<CouponInfo>> GetCardCouponPLatList()
        {
            // Takes no member argument; the platform-wide coupon list is fetched with the program
            // keys alone.
            var responseModel = _memberRepository.GetPlatPassList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var couponlist = JsonHelper.Deserialize<List<CouponInfo>>(responseModel.Data);
            if (couponlist == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = couponlist };
        }

        /// <summary>
        /// 获取支付宝优惠劵
        /// </summary>
        /// <returns>支付宝优惠劵</returns>
        public ResultModel<List<CouponInfo>> GetAlipassList()
        {
            // Same ladder as GetCardCouponPLatList, calling GetAlipassList on the repository.
            var responseModel = _memberRepository.GetAlipassList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var couponlist = JsonHelper.Deserialize<List<CouponInfo>>(responseModel.Data);
            if (couponlist == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = couponlist };
        }

        /// <summary>
        /// 获取微信优惠劵列表
        /// </summary>
        /// <returns>微信优惠劵列表</returns>
        public ResultModel<List<CouponInfo>> GetWxpassList()
        {
            // Same ladder again, calling GetWxpassList on the repository.
            var responseModel = _memberRepository.GetWxpassList(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey);

            if (responseModel == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var couponlist = JsonHelper.Deserialize<List<CouponInfo>>(responseModel.Data);
            if (couponlist == null)
            {
                return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            return new ResultModel<List<CouponInfo>> { Result = Domain.Enum.ResultCode.Normal, Data = couponlist };
        }

        /// <summary>
        /// 设置会员消费密码
        /// </summary>
        /// <param name="memberId">会员Id</param>
        /// <param name="password">密码</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> MemberPaypwd(int memberId, string password)
        {
            //transform
            string hash;
            // The password is hashed before it is sent: its UTF-8 bytes go through MD5, giving 16
            // bytes; BitConverter.ToString renders them as dash-separated upper-case hex pairs,
            // and removing the dashes and lowering the case leaves a 32-character lower-case hex
            // string. The plain text never reaches the repository, and a null password makes
            // Encoding.GetBytes throw before any call is made.
            using (MD5 md5Hash = MD5.Create())
                hash = BitConverter.ToString(md5Hash.ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "").ToLower();
            // Only the hex digest is passed on, so the remote side must compare against a digest
            // produced the same way.
            var responseModel = _memberRepository.MemberPaypwd(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, memberId, hash);

            if (responseModel == null)
            {
                return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                // A non-Normal repository result maps to SystemError here, unlike the three Send
                // methods, which use Failed.
                return new ResultModel<string> { Result = ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = responseModel.Info };
            }
            return new ResultModel<string> { Result = ResultCode.Normal, Data = "" };
        }

        /// <summary>
        ///  打印订单信息
        /// </summary>
        /// <param name="transType">订单类型</param>
        /// <param name="dicItem">打印内容</param>
        /// <returns>是否成功</returns>
        public ResultModel<string> PrintVoucher(MemberTransTypeEnum transType, Dictionary<string, string> dicItem)
        {
            // This guard runs before the printer is touched; a null or empty dictionary is
            // rejected as SystemError and nothing is built.
            if (dicItem == null || dicItem.Count == 0)
            {
                return new ResultModel<string> { Result = ResultCode.SystemError, Message = "打印数据为空" };
            }

            PrintConfig printSetting = GlobalCacheService.Instance.PrintConfig;
            // Printing counts as disabled when PrintName is empty, null or equal to the disabling
            // option text. This check sits outside the try block, so a null PrintConfig in the
            // global cache throws to the caller instead of returning Failed.
            if (printSetting.PrintName == "关闭打印功能" || string.IsNullOrEmpty(printSetting.PrintName))
            {
                return new ResultModel<string> { Result = ResultCode.Failed, Message = "打印功能被关闭,请开启动打印功能" };
            }
            else
            {
                // Both layouts are built before anything prints, so a required key missing from
                // dicItem raises KeyNotFoundException inside CreatePrintSource, lands in the catch
                // below, and neither copy is printed.
                try
                {
                    //打印小票
                    List<ContentProperty> PrintSourceList = CreatePrintSource(transType, dicItem, PrintTypeEnum.Merchant);
                    List<ContentProperty> PrintSourceList2 = CreatePrintSource(transType, dicItem, PrintTypeEnum.Client);
                    // One PrintUtil instance is created and reused for both copies.
                    var printUtil = new PrintUtil(252);
                    // The merchant copy prints first and the client copy second. If the second
                    // print throws after the first succeeded, the method still returns Failed even
                    // though one receipt came out.
                    printUtil.Print(printSetting.PrintName, PrintSourceList.ToArray());
                    printUtil.Print(printSetting.PrintName, PrintSourceList2.ToArray());
                    return new ResultModel<string> { Result = ResultCode.Normal };
                }
                catch (Exception ex)
                {
                    // The exception is logged and replaced by a fixed message, so the caller never
                    // sees its details.
                    LogUtil.BehaviorLog(string.Format("打印失败,请检查您的打印机"), ex);
                    return new ResultModel<string> { Result = ResultCode.Failed, Message = "打印失败,请检查您的打印机" };
                }
            }
        }

        /// <summary>
        /// 打印信息内容
        /// </summary>
        /// <param name="transType">订单类型</param>
        /// <param name="dicItem">打印内容</param>
        /// <param name="printType">打印类型</param>
        /// <returns>打印内容</returns>
        private List<ContentProperty> CreatePrintSource(MemberTransTypeEnum transType, Dictionary<string, string> dicItem , PrintTypeEnum printType)
        {
            // Builds an ordered list of entries; the order of the Add calls below is the order
            // handed to PrintUtil and so sets the receipt layout from top to bottom.
            List<ContentProperty> _PrintSource = new List<ContentProperty>();
            // A printType other than Merchant or Client falls through to default and yields an
            // empty list.
            switch (printType)
            {
                case PrintTypeEnum.Merchant:
                    // The title is drawn at 12pt. Any transType other than Pos, not just a
                    // recharge value, takes the recharge wording here and in the branches below.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("商户联-{0}", transType == MemberTransTypeEnum.Pos ? "会员消费" : "会员充值"), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // Merchant and shop names come from ShopConfig in the global cache, not from
                    // dicItem.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("商户：{0}", GlobalCacheService.Instance.ShopConfig.NickName), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("门店：{0}", GlobalCacheService.Instance.ShopConfig.ShopName), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // OrderId is the only key tested with ContainsKey: a missing or blank OrderId
                    // just drops that line. Every other key read below is fetched with the indexer
                    // and must be present, or KeyNotFoundException is thrown.
                    if (dicItem.ContainsKey("OrderId") && !string.IsNullOrWhiteSpace(dicItem["OrderId"]))
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("单号：{0}", dicItem["OrderId"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    // An empty text entry acts as a spacer line between the header and the order
                    // details.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("下单时间：{0}", dicItem["AddTime"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("交易类型：{0}", transType == MemberTransTypeEnum.Pos ? "会员消费" : "会员充值"), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("支付状态：{0}", dicItem["PayStatus"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // A Line entry with content "-" marks a separator between sections.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("会员卡号：{0}", dicItem["CardNum"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // Pos receipts need Amount, DiscInfo and YuEAmount; every other type needs
                    // Rule instead. For example, a Pos voucher whose dictionary has all shared
                    // keys but lacks YuEAmount fails at this point.
                    if (transType == MemberTransTypeEnum.Pos)
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("消费金额：{0}", dicItem["Amount"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("优惠方式：{0}", dicItem["DiscInfo"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("余额支付：{0}", dicItem["YuEAmount"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    else
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("充值规则：{0}", dicItem["Rule"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    // Money and MobileMoney are required and printed for both transaction types.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("现金支付：{0}", dicItem["Money"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("移动支付：{0}", dicItem["MobileMoney"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // The headline figure is drawn at 12pt like the title: DiscAmount for Pos,
                    // RechargeMoney for every other type.
                    if (transType == MemberTransTypeEnum.Pos)
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("折后金额：{0}", dicItem["DiscAmount"]), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    else
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("充值金额：{0}", dicItem["RechargeMoney"]), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("账户余额：{0}", dicItem["BalMoney"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("支付时间：{0}", dicItem["PayTime"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // The print time comes from the local clock when the list is built, not from
                    // dicItem, so the merchant and client copies can show different seconds if the
                    // build crosses a second boundary.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("打印时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    break;
                case PrintTypeEnum.Client:
                    // The client layout repeats the merchant one entry for entry, apart from the
                    // title prefix, the shorter status label and the trailing dot lines; keep both
                    // branches in step when the layout changes.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("客户联-{0}", transType == MemberTransTypeEnum.Pos ? "会员消费" : "会员充值"), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("商户：{0}", GlobalCacheService.Instance.ShopConfig.NickName), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("门店：{0}", GlobalCacheService.Instance.ShopConfig.ShopName), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    if (dicItem.ContainsKey("OrderId") && !string.IsNullOrWhiteSpace(dicItem["OrderId"]))
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("单号：{0}", dicItem["OrderId"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = "", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("下单时间：{0}", dicItem["AddTime"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("交易类型：{0}", transType == MemberTransTypeEnum.Pos ? "会员消费" : "会员充值"), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // The client copy labels the payment status with the shorter word, but reads
                    // the same PayStatus key.
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("状态：{0}", dicItem["PayStatus"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("会员卡号：{0}", dicItem["CardNum"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    if (transType == MemberTransTypeEnum.Pos)
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("消费金额：{0}", dicItem["Amount"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("优惠方式：{0}", dicItem["DiscInfo"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("余额支付：{0}", dicItem["YuEAmount"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    else
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("充值规则：{0}", dicItem["Rule"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("现金支付：{0}", dicItem["Money"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("移动支付：{0}", dicItem["MobileMoney"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    if (transType == MemberTransTypeEnum.Pos)
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("折后金额：{0}", dicItem["DiscAmount"]), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    else
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("充值金额：{0}", dicItem["RechargeMoney"]), Font = new Font("Arial", 12, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("账户余额：{0}", dicItem["BalMoney"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("支付时间：{0}", dicItem["PayTime"]), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = string.Format("打印时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    // Five extra dot lines are appended to the client copy only, lengthening it
                    // past the last data line.
                    for (int i = 0; i < 5; i++)
                    {
                        _PrintSource.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = ".", Font = new Font("Arial", 8, FontStyle.Regular), Brush = new System.Drawing.SolidBrush(Color.Black) });
                    }
                    break;
                default:
                    break;
            }
            // The list is returned even when empty, which happens only for the default branch.
            return _PrintSource;
        }

        /// <summary>
        /// 获取会员消费记录
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <param name="page">分页</param>
        /// <returns>会员消费记录</returns>
        public ResultModel<MemberRecordInfo> GetMemberExpenseLog(string keyWord, Page page)
        {
            // keyWord comes before page in the repository call, the same order as this method's
            // parameters.
            var responseModel = _memberRepository.GetMemberExpenseLog(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, keyWord, page);

            if (responseModel == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var recordInfo = JsonHelper.Deserialize<MemberRecordInfo>(responseModel.Data);
            if (recordInfo == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            // As in GetMemberList, the total reported by the service is written into the caller's
            // Page; on early returns DataCount is left untouched.
            page.DataCount = recordInfo.Count;
            return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Normal, Data = recordInfo };
        }

        /// <summary>
        /// 获取会员积分记录
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <param name="page">分页</param>
        /// <returns>会员积分记录</returns>
        public ResultModel<MemberRecordInfo> GetMemberScoreLog(string keyWord, Page page)
        {
            // Same shape as GetMemberExpenseLog, calling GetMemberScoreLog and parsing the same
            // MemberRecordInfo type.
            var responseModel = _memberRepository.GetMemberScoreLog(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, keyWord, page);

            if (responseModel == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var recordInfo = JsonHelper.Deserialize<MemberRecordInfo>(responseModel.Data);
            if (recordInfo == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            // The points log uses the same paging write-back, so the Page passed in must not be
            // shared with a view that expects its earlier count.
            page.DataCount = recordInfo.Count;
            return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Normal, Data = recordInfo };
        }

        /// <summary>
        /// 获取会员充值记录
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <param name="page">分页</param>
        /// <returns>会员充值记录</returns>
        public ResultModel<MemberRecordInfo> GetMemberRechargeLog(string keyWord, Page page)
        {
            // Same shape again, calling GetMemberRechargeLog.
            var responseModel = _memberRepository.GetMemberRechargeLog(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, keyWord, page);

            if (responseModel == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息列表，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            var recordInfo = JsonHelper.Deserialize<MemberRecordInfo>(responseModel.Data);
            if (recordInfo == null)
            {
                return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息列表，请再次获取！" };
            }
            // DataCount is overwritten with the recharge log's total.
            page.DataCount = recordInfo.Count;
            return new ResultModel<MemberRecordInfo> { Result = Domain.Enum.ResultCode.Normal, Data = recordInfo };
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">上传文件地址</param>
        /// <returns>头像地址</returns>
        public ResultModel<MemberInfo> UploadFile(string fileName)
        {
            // fileName is forwarded as given to the repository's UploadFile; no check that the
            // file exists is made here.
            var responseModel = _memberRepository.UploadFile(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, fileName);

            if (responseModel == null)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
            }
            if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
            }
            if (responseModel.Status != 1)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
            }
            // The upload result is parsed as a MemberInfo rather than a dedicated type; callers
            // read the returned address from that object.
            var imginfo = JsonHelper.Deserialize<MemberInfo>(responseModel.Data);
            if (imginfo == null)
            {
                return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
            }
            return new ResultModel<MemberInfo> { Result = Domain.Enum.ResultCode.Normal, Data = imginfo };
        }

        /// <summary>
        /// 撤销积分
        /// </summary>
        /// <param name="score">撤回积分</param>
        /// <param name="info">备注</param>
        /// <param name="memberId">会员Id</param>
        /// <param name="staffId">员工Id</param>
        /// <returns>返回操作单号</returns>
        public ResultModel<string> MemberDelscore(int score, string info, int memberId, int staffId)
        {
            // The whole call is wrapped in a try block, so unlike Recharge, a failure while
            // reading Session.Id is caught and logged below instead of reaching the caller.
            try
            {
                // The current Session.Id from the global cache is passed as the last repository
                // argument, after score, info and memberId.
                var responseModel = _memberRepository.MemberDelscore(GlobalCacheService.Instance.ProgramConfig.LfKey, GlobalCacheService.Instance.ProgramConfig.LfSecretKey, score, info, memberId, GlobalCacheService.Instance.Session.Id);

                if (responseModel == null)
                {
                    return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = "无法获取信息，请再次获取！" };
                }
                if (responseModel.Result != Domain.Enum.RepositoryCode.Normal)
                {
                    return new ResultModel<string> { Result = Domain.Enum.ResultCode.SystemError, Message = responseModel.Info };
                }
                if (responseModel.Status != 1)
                {
                    return new ResultModel<string> { Result = Domain.Enum.ResultCode.Failed, Message = responseModel.Info };
                }
                // Data is used raw, not deserialized; any non-null object becomes the returned
                // operation number through ToString, e.g. a numeric 1024 becomes "1024".
                object orderId = responseModel.Data;
                if (orderId == null)
                {
                    return new ResultModel<string> { Result = Domain.Enum.ResultCode.NoData, Message = "无法获取信息，请再次获取！" };
                }
                // On success the order number travels in Data, which is where callers must read
                // it.
                return new ResultModel<string> { Result = Domain.Enum.ResultCode.Normal, Data = orderId.ToString() };
            }
            catch (Exception ex)
            {
                // Any exception ends as Failed after being logged with this fixed text.
                LogUtil.BehaviorLog(string.Format("打印失败,请检查您的打印机"), ex);
                return new ResultModel<string> { Result = ResultCode.Failed, Message = "打印失败,请检查您的打印机" };
            }
        }
    }
}
