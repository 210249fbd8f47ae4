using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 会员仓储（/api/member/...，带 Key）
    /// </summary>
    public class MemberRepository : IMemberRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public MemberRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// 会员卡类型列表
        /// </summary>
        public ResponseModel GetCardList(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberCardListUrl, key, secretKey);
        }

        /// <summary>
        /// 会员分页列表
        /// </summary>
        public ResponseModel GetMemberList(string key, string secretKey, Page page, string cardId, string keyWord)
        {
            return Request(ServerUrlConfig.MemberListUrl, key, secretKey, PageParameters(page, keyWord, "cardid", cardId));
        }

        /// <summary>
        /// 按卡号取会员详情
        /// </summary>
        public ResponseModel GetUserInfo(string key, string secretKey, string cardnum)
        {
            return Request(ServerUrlConfig.MemberInfoUrl, key, secretKey, "cardnum", cardnum);
        }

        /// <summary>
        /// 注册会员
        /// </summary>
        public ResponseModel AddMember(string key, string secretKey, string cardId, string cardNum, string name, int gender, string tel, string portrait, string notes, string password)
        {
            return Request(ServerUrlConfig.MemberAddUrl, key, secretKey,
                "cardid", cardId, "cardnum", cardNum, "truename", name, "sex", Text(gender), "tel", tel,
                "portrait", portrait, "notes", notes, "password", password);
        }

        /// <summary>
        /// 生成新卡号
        /// </summary>
        public ResponseModel GetCardNum(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberCardNumUrl, key, secretKey);
        }

        /// <summary>
        /// 发放平台券
        /// </summary>
        public ResponseModel SendPlatPass(string key, string secretKey, int memberId, int couponTypeId, string remarks)
        {
            return Request(ServerUrlConfig.MemberSendPlatPassUrl, key, secretKey,
                "memberid", Text(memberId), "modelid", Text(couponTypeId), "remarks", remarks);
        }

        /// <summary>
        /// 发放支付宝卡券
        /// </summary>
        public ResponseModel SendAlipass(string key, string secretKey, string tplId, string openId)
        {
            return Request(ServerUrlConfig.MemberSendAlipassUrl, key, secretKey, "tpl_id", tplId, "open_id", openId);
        }

        /// <summary>
        /// 发放微信卡券
        /// </summary>
        public ResponseModel SendWxpass(string key, string secretKey, string cardId, string wechaId)
        {
            return Request(ServerUrlConfig.MemberSendWxpassUrl, key, secretKey, "card_id", cardId, "wecha_id", wechaId);
        }

        /// <summary>
        /// 充值规则列表
        /// </summary>
        public ResponseModel GetRuleList(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberRuleListUrl, key, secretKey);
        }

        /// <summary>
        /// 会员消费
        /// </summary>
        public ResponseModel PayOrder(string key, string secretKey, int memberId, decimal totalprice, int couponId, decimal actualPrice, decimal balance, decimal otherPayAmount, string reverSeId, int cardId, string notes, decimal mobileAmount, PayTypeEnum payTypeEnum, string orderId)
        {
            return Request(ServerUrlConfig.MemberPayOrderUrl, key, secretKey,
                "memberid", Text(memberId), "totalprice", Text(totalprice), "couponid", Text(couponId),
                "actualprice", Text(actualPrice), "balance", Text(balance), "otherpay", Text(otherPayAmount),
                "reverseid", reverSeId, "cardid", Text(cardId), "notes", notes, "mobileamount", Text(mobileAmount),
                "paytype", Text((int)payTypeEnum), "orderid", orderId);
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        public ResponseModel Recharge(string key, string secretKey, int memberId, int ruleId, decimal recAmount, string reverseId, decimal mobileAmount, PayTypeEnum payTypeEnum, string orderId, decimal byCash, int staffSessionId)
        {
            return Request(ServerUrlConfig.MemberRechargeUrl, key, secretKey,
                "memberid", Text(memberId), "ruleid", Text(ruleId), "recamount", Text(recAmount), "reverseid", reverseId,
                "mobileamount", Text(mobileAmount), "paytype", Text((int)payTypeEnum), "orderid", orderId,
                "bycash", Text(byCash), "staffid", Text(staffSessionId));
        }

        /// <summary>
        /// 积分理由列表
        /// </summary>
        public ResponseModel GetReasons(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberReasonsUrl, key, secretKey);
        }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public ResponseModel ReScore(string key, string secretKey, int score, string reason, string notes, int memberId)
        {
            return Request(ServerUrlConfig.MemberReScoreUrl, key, secretKey,
                "score", Text(score), "reason", reason, "notes", notes, "memberid", Text(memberId));
        }

        /// <summary>
        /// 会员折扣计算
        /// </summary>
        public ResponseModel MemcComputeDiscount(string key, string secretKey, int memberId, decimal totalPrice)
        {
            return Request(ServerUrlConfig.MemberMemcDiscountUrl, key, secretKey, "memberid", Text(memberId), "totalprice", Text(totalPrice));
        }

        /// <summary>
        /// 优惠券抵扣计算
        /// </summary>
        public ResponseModel CalcComputeDiscount(string key, string secretKey, int memberId, decimal totalPrice, int couponId)
        {
            return Request(ServerUrlConfig.MemberCalcDiscountUrl, key, secretKey,
                "memberid", Text(memberId), "totalprice", Text(totalPrice), "couponid", Text(couponId));
        }

        /// <summary>
        /// 会员可用优惠券
        /// </summary>
        public ResponseModel GetCoupon(string key, string secretKey, int memberId)
        {
            return Request(ServerUrlConfig.MemberCouponUrl, key, secretKey, "memberid", Text(memberId));
        }

        /// <summary>
        /// 平台券列表
        /// </summary>
        public ResponseModel GetPlatPassList(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberPlatPassListUrl, key, secretKey);
        }

        /// <summary>
        /// 支付宝卡券列表
        /// </summary>
        public ResponseModel GetAlipassList(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberAlipassListUrl, key, secretKey);
        }

        /// <summary>
        /// 微信卡券列表
        /// </summary>
        public ResponseModel GetWxpassList(string key, string secretKey)
        {
            return Request(ServerUrlConfig.MemberWxpassListUrl, key, secretKey);
        }

        /// <summary>
        /// 设置支付密码
        /// </summary>
        public ResponseModel MemberPaypwd(string key, string secretKey, int memberId, string md5hex)
        {
            return Request(ServerUrlConfig.MemberPaypwdUrl, key, secretKey, "memberid", Text(memberId), "paypwd", md5hex);
        }

        /// <summary>
        /// 消费记录
        /// </summary>
        public ResponseModel GetMemberExpenseLog(string key, string secretKey, string keyWord, Page page)
        {
            return Request(ServerUrlConfig.MemberExpenseLogUrl, key, secretKey, PageParameters(page, keyWord));
        }

        /// <summary>
        /// 积分记录
        /// </summary>
        public ResponseModel GetMemberScoreLog(string key, string secretKey, string keyWord, Page page)
        {
            return Request(ServerUrlConfig.MemberScoreLogUrl, key, secretKey, PageParameters(page, keyWord));
        }

        /// <summary>
        /// 储值记录
        /// </summary>
        public ResponseModel GetMemberRechargeLog(string key, string secretKey, string keyWord, Page page)
        {
            return Request(ServerUrlConfig.MemberRechargeLogUrl, key, secretKey, PageParameters(page, keyWord));
        }

        /// <summary>
        /// 上传头像：文件内容以 base64 放在 file 参数里
        /// </summary>
        public ResponseModel UploadFile(string key, string secretKey, string fileName)
        {
            string content;
            try
            {
                content = Convert.ToBase64String(File.ReadAllBytes(fileName));
            }
            catch (Exception ex)
            {
                return new ResponseModel { Result = RepositoryCode.Failure, Info = "读取文件失败：" + ex.Message };
            }
            return Request(ServerUrlConfig.MemberUploadUrl, key, secretKey, "filename", Path.GetFileName(fileName), "file", content);
        }

        /// <summary>
        /// 扣减积分
        /// </summary>
        public ResponseModel MemberDelscore(string key, string secretKey, int score, string info, int memberId, int staffId)
        {
            return Request(ServerUrlConfig.MemberDelScoreUrl, key, secretKey,
                "score", Text(score), "info", info, "memberid", Text(memberId), "staffid", Text(staffId));
        }

        private ResponseModel Request(string url, string key, string secretKey, params string[] nameValues)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            for (var i = 0; i < nameValues.Length; i += 2)
            {
                parameters[nameValues[i]] = nameValues[i + 1];
            }
            return _commonResultRepository.Request(url, parameters);
        }

        private static string[] PageParameters(Page page, string keyWord, params string[] more)
        {
            var list = new List<string> { "page", Text(page.CurrentPage), "pagesize", Text(page.PageSize), "keyword", keyWord };
            list.AddRange(more);
            return list.ToArray();
        }

        private static string Text(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Text(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
