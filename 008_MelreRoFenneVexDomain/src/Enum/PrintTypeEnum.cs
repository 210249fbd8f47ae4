/*
 * Lists the receipt copy kinds with implicit values 0 through 12, so Merchant is the default
 * value.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 小票联别
    /// </summary>
    public enum PrintTypeEnum
    {
        Merchant,
        Client,
        Shoper,
        Customer,
        Kitchener,
        Maller,
        Hotel,
        Service,
        Refund,
        Revoke,
        QrCode,
        NormalShoper,
        NormalCustomer
    }
}
