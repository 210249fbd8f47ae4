namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 卡券发放记录状态
    /// </summary>
    public enum CouponStatusEnum
    {
        All = 0
    }

    /// <summary>
    /// 支付宝卡券状态
    /// </summary>
    public enum AliPassCouponStatusEnum
    {
        All = 0
    }

    /// <summary>
    /// 微信卡券状态
    /// </summary>
    public enum WxPassCouponStatusEnum
    {
        All = 0
    }
}
