namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券核销记录
    /// </summary>
    public class VerifyCode
    {
        /// <summary>
        /// 1 成功，0 失败
        /// </summary>
        public int Status { get; set; }
    }
}
