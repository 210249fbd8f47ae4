namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 收银结算
    /// </summary>
    public class SettlementItem
    {
    }
}
