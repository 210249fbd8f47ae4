using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 员工服务
    /// </summary>
    public interface IUserService : IService
    {
        /// <summary>
        /// 员工登录
        /// </summary>
        /// <param name="userName">用户号</param>
        /// <param name="password">密码</param>
        /// <returns>员工</returns>
        ResultModel<UserEntity> StaffLogin(string userName, string password);

    }
}
