/*
 * Logs a staff member in through the user repository. On success, the returned user, carrying the
 * entered credentials, becomes the global session in GlobalCacheService.Instance.
 */
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using MelreRo.FenneVex.Common;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Application
{
    public class UserService : IUserService
    {
        private IUserRepository _userRepository;

        /// <summary>
        /// 构造函数依赖 
        /// </summary>
        public UserService(IUserRepository userRepository) 
        {
            this._userRepository = userRepository;
        }

        /// <summary>
        /// 店员登录
        /// </summary>
        /// <param name="userName">账号</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public ResultModel<UserEntity> StaffLogin(string userName, string password)
        {
            // IsNullOrEmpty lets whitespace-only names or passwords through to the repository,
            // unlike the whitespace check used for member lookup.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return new ResultModel<UserEntity> { Result = ResultCode.Property, Message = "用户名，密码不能为空!" };
            }

            // Uses Key and SecretKey from the program config, and sends the password through
            // EncryptUtil.Md5 rather than as typed.
            var _responseModel = _userRepository.StaffLogin(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey, userName, EncryptUtil.Md5(password));
            if (_responseModel == null)
            {
                return new ResultModel<UserEntity> { Result = ResultCode.Failure, Message = "无法获取店员信息，请重新操作!" };
            }
            // Only an explicit Failure stops here; any other non-success repository code falls
            // through to the status check.
            if (_responseModel.Result == RepositoryCode.Failure)
            {
                return new ResultModel<UserEntity> { Result = ResultCode.Failure, Message = _responseModel.Info };
            }
            // A Status other than 1 returns Property, the same code as the empty-input check.
            if (_responseModel.Status != 1)
            {
                return new ResultModel<UserEntity> { Result = ResultCode.Property, Message = _responseModel.Info };
            }

            var _user = JsonHelper.Deserialize<UserEntity>(_responseModel.Data);
            if(_user == null)
            {
                return new ResultModel<UserEntity> { Result = ResultCode.ConvertFailure, Message = "无法读取店员信息，请重新操作!" };

            }
            // The deserialized user is given the login name and the password as typed before it is
            // cached.
            _user.LoginName = userName;
            _user.LoginPwd = password;
            // Session is replaced only on this success path. Every earlier return leaves any
            // previous session in place.
            GlobalCacheService.Instance.Session = _user;

            return new ResultModel<UserEntity> { Result = ResultCode.Successed, Data = _user };

        }
    }
}
