using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员仓储
    /// </summary>
    public interface IMemberRepository
    {
        ResponseModel GetCardList(string key, string secretKey);

        /// <summary>
        /// Paged lookup, filtered by card id and a keyword.
        /// </summary>
        ResponseModel GetMemberList(string key, string secretKey, Page page, string cardId, string keyWord);

        ResponseModel GetUserInfo(string key, string secretKey, string cardnum);

        /// <summary>
        /// Gender is a plain int; GenderEnum gives 0, 1 and 2 for it.
        /// </summary>
        ResponseModel AddMember(string key, string secretKey, string cardId, string cardNum, string name, int gender, string tel, string portrait, string notes, string password);

        ResponseModel GetCardNum(string key, string secretKey);

        ResponseModel SendPlatPass(string key, string secretKey, int memberId, int couponTypeId, string remarks);

        ResponseModel SendAlipass(string key, string secretKey, string tplId, string openId);

        ResponseModel SendWxpass(string key, string secretKey, string cardId, string wechaId);

        ResponseModel GetRuleList(string key, string secretKey);

        /// <summary>
        /// Money amounts are decimal. The split between balance, other-pay and mobile amounts is
        /// passed as given, with no cross-check at this interface.
        /// </summary>
        ResponseModel PayOrder(string key, string secretKey, int memberId, decimal totalprice, int couponId, decimal actualPrice, decimal balance, decimal otherPayAmount, string reverSeId, int cardId, string notes, decimal mobileAmount, PayTypeEnum payTypeEnum, string orderId);

        /// <summary>
        /// Like PayOrder, takes a PayTypeEnum and an order id for the mobile part, plus a cash
        /// amount and a staff session id.
        /// </summary>
        ResponseModel Recharge(string key, string secretKey, int memberId, int ruleId, decimal recAmount, string reverseId, decimal mobileAmount, PayTypeEnum payTypeEnum, string orderId, decimal byCash, int staffSessionId);

        ResponseModel GetReasons(string key, string secretKey);

        /// <summary>
        /// ReScore takes a reason and notes; MemberDelscore below takes an info string and a staff
        /// id.
        /// </summary>
        ResponseModel ReScore(string key, string secretKey, int score, string reason, string notes, int memberId);

        /// <summary>
        /// Takes only a member id and total; CalcComputeDiscount also takes a coupon id.
        /// </summary>
        ResponseModel MemcComputeDiscount(string key, string secretKey, int memberId, decimal totalPrice);

        ResponseModel CalcComputeDiscount(string key, string secretKey, int memberId, decimal totalPrice, int couponId);

        ResponseModel GetCoupon(string key, string secretKey, int memberId);

        ResponseModel GetPlatPassList(string key, string secretKey);

        ResponseModel GetAlipassList(string key, string secretKey);

        ResponseModel GetWxpassList(string key, string secretKey);

        /// <summary>
        /// 设置支付密码，md5hex 为密码 MD5 的小写十六进制
        /// </summary>
        ResponseModel MemberPaypwd(string key, string secretKey, int memberId, string md5hex);

        /// <summary>
        /// The three log queries share the same keyword and Page shape.
        /// </summary>
        ResponseModel GetMemberExpenseLog(string key, string secretKey, string keyWord, Page page);

        ResponseModel GetMemberScoreLog(string key, string secretKey, string keyWord, Page page);

        ResponseModel GetMemberRechargeLog(string key, string secretKey, string keyWord, Page page);

        /// <summary>
        /// Takes only a file name; reading the file is left to the implementation.
        /// </summary>
        ResponseModel UploadFile(string key, string secretKey, string fileName);

        ResponseModel MemberDelscore(string key, string secretKey, int score, string info, int memberId, int staffId);
    }
}
