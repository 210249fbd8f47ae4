namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 全部类型的在线订单同步结果
    /// </summary>
    public class OnlineOrderAllInfo
    {
    }
}
