namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银订单列表
    /// </summary>
    public class OrderInfo
    {
    }
}
