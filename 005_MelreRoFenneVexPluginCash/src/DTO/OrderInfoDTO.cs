namespace MelreRo.FenneVex.Plugin.Cash.DTO
{
    /// <summary>
    /// 流水详情的订单信息（UCWaterDetail 只声明了该字段）
    /// </summary>
    public class OrderInfoDTO
    {
    }
}
