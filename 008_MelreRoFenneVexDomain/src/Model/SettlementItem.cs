/*
 * Stores one settlement period as a flat row. Three payment methods each have five outcomes, and
 * every outcome has an int count and a float amount, which gives 30 properties named
 * method_outcome_num and method_outcome_money. Adding a method or an outcome means adding matching
 * properties in every block.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银结算
    /// </summary>
    /// <remarks>
    /// 本地表 Settlement 的行：每种支付方式（alipay/wxpay/bdpay）各有待付、成功、失败、撤销、退款的笔数与金额
    /// </remarks>
    public class SettlementItem
    {
        /// <summary>
        /// Id is an int key kept apart from GuidValue, and IOrderClientRepository.GetSettlement
        /// looks rows up by GuidValue.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 结算的唯一标识
        /// </summary>
        public string GuidValue { get; set; }

        /// <summary>
        /// 结算区间开始（Unix 秒）
        /// </summary>
        public int StartTime { get; set; }

        /// <summary>
        /// 结算区间结束（Unix 秒）
        /// </summary>
        public int EndTime { get; set; }

        /// <summary>
        /// Each method block lists unpaid, paid, failed, canceled and refunded in that order, with
        /// the _num field before its _money field.
        /// </summary>
        public int alipay_unpaid_num { get; set; }

        public float alipay_unpaid_money { get; set; }

        public int alipay_paid_num { get; set; }

        public float alipay_paid_money { get; set; }

        public int alipay_failed_num { get; set; }

        public float alipay_failed_money { get; set; }

        public int alipay_canceled_num { get; set; }

        public float alipay_canceled_money { get; set; }

        public int alipay_refunded_num { get; set; }

        public float alipay_refunded_money { get; set; }

        /// <summary>
        /// The wxpay block repeats the alipay block field for field.
        /// </summary>
        public int wxpay_unpaid_num { get; set; }

        public float wxpay_unpaid_money { get; set; }

        public int wxpay_paid_num { get; set; }

        public float wxpay_paid_money { get; set; }

        public int wxpay_failed_num { get; set; }

        public float wxpay_failed_money { get; set; }

        public int wxpay_canceled_num { get; set; }

        public float wxpay_canceled_money { get; set; }

        public int wxpay_refunded_num { get; set; }

        public float wxpay_refunded_money { get; set; }

        /// <summary>
        /// The bdpay block is the third and last copy of the same layout.
        /// </summary>
        public int bdpay_unpaid_num { get; set; }

        public float bdpay_unpaid_money { get; set; }

        public int bdpay_paid_num { get; set; }

        public float bdpay_paid_money { get; set; }

        public int bdpay_failed_num { get; set; }

        public float bdpay_failed_money { get; set; }

        public int bdpay_canceled_num { get; set; }

        public float bdpay_canceled_money { get; set; }

        public int bdpay_refunded_num { get; set; }

        public float bdpay_refunded_money { get; set; }

        /// <summary>
        /// 1 已打印，0 未打印
        /// </summary>
        public int PrintStatus { get; set; }
    }
}
