/*
 * Bundles a staff member's Id, login name and password with Rule_list, whose UserPowerInfo entries
 * grant or deny each permission.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 登录店员
    /// </summary>
    public class UserEntity
    {
        public int Id { get; set; }

        public string LoginName { get; set; }

        public string LoginPwd { get; set; }

        /// <summary>
        /// 权限列表
        /// </summary>
        public List<UserPowerInfo> Rule_list { get; set; }
    }
}
