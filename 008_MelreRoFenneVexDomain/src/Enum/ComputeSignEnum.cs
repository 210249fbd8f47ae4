namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 收银金额计算符号（ICashService.ComputeAmount）
    /// </summary>
    public enum ComputeSignEnum
    {
        /// <summary>
        /// 追加一位（数字、小数点、00）
        /// </summary>
        Plus,

        /// <summary>
        /// 删除最后一位
        /// </summary>
        Minus
    }
}
