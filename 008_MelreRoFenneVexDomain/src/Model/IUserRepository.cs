namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 店员仓储
    /// </summary>
    public interface IUserRepository
    {
        /// <summary>
        /// 店员登录，md5Pwd 为 MD5 后的密码
        /// </summary>
        ResponseModel StaffLogin(string key, string secretKey, string userName, string md5Pwd);
    }
}
