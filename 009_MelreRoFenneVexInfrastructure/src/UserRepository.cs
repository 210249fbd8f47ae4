/*
 * Sends a staff login. The keyed parameters from GetParameters, plus username and password, go to
 * StaffLoginUrl through the shared CommonResultRepository, and its ResponseModel is returned
 * unchanged.
 */
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 店员仓储
    /// </summary>
    public class UserRepository : IUserRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public UserRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// 店员登录
        /// </summary>
        public ResponseModel StaffLogin(string key, string secretKey, string userName, string md5Pwd)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("username", userName);
            // md5Pwd is sent exactly as passed; this method does no hashing of its own.
            parameters.Add("password", md5Pwd);
            return _commonResultRepository.Request(ServerUrlConfig.StaffLoginUrl, parameters);
        }
    }
}
