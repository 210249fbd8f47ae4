/*
 * Lists the card and coupon kinds, with implicit values 0 through 4, starting at POINT.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 卡券类型
    /// </summary>
    public enum CardCouponsTypeEnum
    {
        POINT,
        Ticket,
        PLATFORM_CARD,
        ALI_CARD,
        WX_CARD
    }
}
