namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 会员充值规则
    /// </summary>
    public class RuleInfo
    {
    }
}
