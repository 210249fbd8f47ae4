/*
 * Checks UserService.StaffLogin. A right password makes the returned user GlobalCacheService's
 * session. A wrong password, an empty name or no reply are refused with their own result codes and
 * leave the session as it was. The no-reply case runs against NoReplyRepository instead of the
 * server.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class UserServiceTests
    {
        private readonly UserService _service;

        public UserServiceTests()
        {
            TestEnvironment.Init();
            // A real repository, so logins go to the server with the keys set by Init.
            _service = new UserService(new UserRepository(new CommonResultRepository()));
        }

        [Fact]
        public void StaffLogin_RightPassword_SetsSessionWithPermissions()
        {
            var result = _service.StaffLogin("admin", "123456");

            Assert.Equal(ResultCode.Success, result.Result);
            // Same rather than Equal: the session must be the very object the login returned.
            Assert.Same(result.Data, GlobalCacheService.Instance.Session);
            Assert.Equal("admin", GlobalCacheService.Instance.Session.LoginName);
            // The returned user carries its permission list, and rule key 18 is expected with
            // value 1.
            Assert.Contains(result.Data.Rule_list, r => r.Key == 18 && r.Value == 1);
        }

        [Fact]
        public void StaffLogin_WrongPasswordEmptyNameOrNoReply_IsRefusedAndKeepsSession()
        {
            // Kept so the test can prove the three failed logins leave the session object
            // untouched.
            var session = GlobalCacheService.Instance.Session;

            var wrong = _service.StaffLogin("admin", "bad");
            var empty = _service.StaffLogin("", "123456");
            // A null response from the repository stands for no reply and must give Failure.
            var noReply = new UserService(new NoReplyRepository()).StaffLogin("admin", "123456");

            Assert.Equal(ResultCode.Property, wrong.Result);
            Assert.Equal("用户名或密码错误", wrong.Message);
            // Both the wrong password and the empty name give Property, each with its own message.
            Assert.Equal(ResultCode.Property, empty.Result);
            Assert.Equal("用户名，密码不能为空!", empty.Message);
            Assert.Equal(ResultCode.Failure, noReply.Result);
            Assert.Same(session, GlobalCacheService.Instance.Session);
        }

        /// <summary>
        /// A repository whose login returns null in place of a server response.
        /// </summary>
        private class NoReplyRepository : IUserRepository
        {
            public ResponseModel StaffLogin(string key, string secretKey, string userName, string md5Pwd)
            {
                return null;
            }
        }
    }
}
