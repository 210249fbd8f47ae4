/*
 * Pairs an int status Key with a string Val for choice lists.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 订单状态选项
    /// </summary>
    public class OnlineOrderStatus
    {
        public int Key { get; set; }

        public string Val { get; set; }
    }
}
