/*
 * Holds the amounts, coupon id and discount details for a payment order as plain settable
 * properties, with no validation.
 */
namespace MelreRo.FenneVex.Plugin.Member.Common
{
    public class TempPayOrder
    {
        public decimal PayOrderAmount
        {
            get; set;
        }
        public decimal DiscAmount
        {
            get; set;
        }
        public decimal OtherAmount
        {
            get; set;
        }
        public int CouponId
        {
            get; set;
        }
        public string DiscDataInfo
        {
            get; set;
        }
    }
}
