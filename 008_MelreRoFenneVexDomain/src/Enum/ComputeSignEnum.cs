namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 收银金额计算符号（ICashService.ComputeAmount）
    /// </summary>
    public enum ComputeSignEnum
    {
    }
}
