namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 卡券核销记录（本地数据库表 VerifyCode）
    /// </summary>
    public class VerifyCode
    {
        public int Id { get; set; }

        /// <summary>
        /// 核销码
        /// </summary>
        public string Vcode { get; set; }

        /// <summary>
        /// 1 成功，0 失败
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 卡券类型（CardCouponsTypeEnum 的名称）
        /// </summary>
        public string Passtype { get; set; }

        /// <summary>
        /// 核销时间（Unix 秒）
        /// </summary>
        public int Usetime { get; set; }

        public int SNum { get; set; }

        public int FNum { get; set; }

        public int Num { get; set; }
    }
}
