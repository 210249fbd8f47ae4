namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 本地流水查询条件
    /// </summary>
    public class WaterOrderInfo
    {
    }
}
