/*
 * Declares the local store for coupon verification records. Add and update return an int from the
 * store, and lookups go by record id, by card type with paging, or by start and end time strings.
 */
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using System.Collections.Generic;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 卡券核销本地数据服务
    /// </summary>
    public interface ICardCouponsClientService
    {
        int AddVerifyCodeItem(VerifyCode model);

        VerifyCode GetVerifyCodeDetailById(int id);

        int UpdateVerifyCodeItem(VerifyCode model);

        List<VerifyCode> GetOnlineOrderItemList(CardCouponsTypeEnum cardType, Page page);

        List<VerifyCode> GetVerifyCodeListForAccount(string starttime, string endtime);

        int GetLastOrderTime(CardCouponsTypeEnum cardType, string starttime, string endtime);
    }
}
