namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员消费/充值结果
    /// </summary>
    public class PayOrderInfo
    {
    }
}
