/*
 * Finds a role's permission codes that extend a given code, matched by prefix.
 */
using System.Data;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 用户Service
    /// </summary>
    public class UserFCD
    {
        /// <summary>
        /// 获取角色在某权限代码下的子权限代码
        /// </summary>
        /// <param name="roleID">角色ID</param>
        /// <param name="code">权限代码，如 X21</param>
        /// <returns>Code列：以code开头且比它长的权限代码</returns>
        public DataTable GetRolePermissionSubCode(int roleID, string code)
        {
            // With code "X21", "X2101" matches but "X21" itself and "X2201" do not. The substr
            // comparison treats '%' and '_' in the code as plain characters.
            return SqliteHelper.ExecuteDataTable("SELECT Code FROM RolePermission WHERE RoleID = @RoleID AND substr(Code, 1, length(@Code)) = @Code AND length(Code) > length(@Code)",
                "@RoleID", roleID, "@Code", code);
        }
    }
}
