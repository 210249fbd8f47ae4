using System.Linq;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;

using Newtonsoft.Json;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 卡券管理器管理器服务接口
    /// </summary>
    public interface ICardCouponsService : IService
    {
        /// <summary>
        /// 获取卡券核销列表
        /// </summary>
        /// <param name="page">页</param>
        /// <param name="field">字段名</param>
        /// <param name="sort">排序规则，desc降序，asc升序</param>
        /// <param name="couponStatusEnum">卡券状态状态</param>
        /// <returns>处理结果对象</returns>
        ResultModel<CouponInfoList> GetCardCouponsList(Page page, string sort = "", string field = "", CouponStatusEnum couponStatusEnum = CouponStatusEnum.All);

        /// <summary>
        /// 支付宝卡券接口
        /// </summary>
        /// <param name="page">页</param>
        /// <param name="couponStatusEnum">卡券状态状态</param>
        /// <returns></returns>
        ResultModel<CouponInfoList> GetAliPassLogList(Page page, AliPassCouponStatusEnum couponStatusEnum = AliPassCouponStatusEnum.All);

      

        /// <summary>
        /// 微信卡券接口
        /// </summary>
        /// <param name="page">页</param>
        /// <param name="couponStatusEnum">卡券状态状态</param>
        /// <returns></returns>
        ResultModel<CouponInfoList> GetWxPassLogList(Page page, WxPassCouponStatusEnum couponStatusEnum = WxPassCouponStatusEnum.All);

        /// <summary>
        /// 核销卡券
        /// </summary>
        /// <param name="cardCouponsTypeEnum">卡券类型</param>
        /// <param name="vcode">核销码</param>
        /// <returns></returns>
        ResultModel<CouponInfo> VerifyCardCoupons(CardCouponsTypeEnum cardCouponsTypeEnum = CardCouponsTypeEnum.POINT, string vcode = "");

        /// <summary>
        /// 打印卡券核销小票
        /// </summary>
        /// <param name="couponInfo">优惠券信息</param>
        /// <param name="dateTime">核销日期</param>
        /// <returns></returns>
        ResultModel<string> PrintVoucher(CouponInfo couponInfo, string dateTime);
    }
}
