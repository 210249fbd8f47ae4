/*
 * Defines local-database storage for verification-code records: adding, reading by id, updating,
 * paged listing by card type, and time-range queries.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券核销记录仓储（本地数据库）
    /// </summary>
    public interface ICardCouponsClientRepository
    {
        int AddVerifyCodeItem(VerifyCode model);

        VerifyCode GetVerifyCodeDetailById(int id);

        int UpdateVerifyCodeItem(VerifyCode model);

        List<VerifyCode> GetOnlineOrderItemList(CardCouponsTypeEnum cardType, Page page);

        /// <summary>
        /// The start and end times are passed as strings, so their format is set by the
        /// implementation.
        /// </summary>
        List<VerifyCode> GetVerifyCodeListForAccount(string starttime, string endtime);

        /// <summary>
        /// Returns an int for the given card type and string time range.
        /// </summary>
        int GetLastOrderTime(CardCouponsTypeEnum cardType, string starttime, string endtime);
    }
}
