/*
 * Defines the server calls for coupon logs and coupon verification. Each call takes a key and
 * secret key and returns a raw ResponseModel.
 */
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券仓储（服务器）
    /// </summary>
    public interface ICardCouponsRepository
    {
        /// <summary>
        /// Unlike the Alipay and WeChat logs below, the send log also takes sort and field strings.
        /// </summary>
        ResponseModel GetCouponSendLog(string key, string secretKey, CouponStatusEnum couponStatusEnum, Page page, string sort, string field);

        ResponseModel GetAliPassLog(string key, string secretKey, AliPassCouponStatusEnum couponStatusEnum, Page page);

        ResponseModel GetWxPassLog(string key, string secretKey, WxPassCouponStatusEnum couponStatusEnum, Page page);

        /// <summary>
        /// Verifies one verification code for the given card type.
        /// </summary>
        ResponseModel VerifyCardCoupons(string key, string secretKey, CardCouponsTypeEnum cardCouponsTypeEnum, string vcode);
    }
}
