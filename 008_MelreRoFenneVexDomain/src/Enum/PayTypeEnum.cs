/*
 * Lists the payment types. Several spellings are aliases of one value, so WxPay, wxpay and WeChat
 * compare equal.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 支付类型：1微信，2支付宝，3百度钱包
    /// </summary>
    public enum PayTypeEnum
    {
        Unknown = 0,

        WeChat = 1,
        WxPay = WeChat,
        wxpay = WeChat,

        Alipay = 2,
        AliPay = Alipay,
        Aplipay = Alipay,
        alipay = Alipay,

        BaiduWallet = 3,
        bdpay = BaiduWallet
    }
}
