/*
 * Declares member scan lookups: one by card number or phone, and a paged list filtered by name,
 * card, phone and today.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员扫码查询仓储
    /// </summary>
    public interface IScannerRepository
    {
        ResponseModel Scanner(string key, string secretKey, string cardNum, string tel, int sign);

        ResponseModel ScannerList(string key, string secretKey, string truename, string cardNum, string tel, Page page, int today);
    }
}
