/*
 * Static read-only access to roles through RoleService, returning either all roles or one by id,
 * unchanged.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class RoleManager
    {
        public static IList<Models.Role> GetAllRoles()
        {
            return RoleService.GetAllRole();
        }
        public static Role GetRoleById(int id)
        {
            return RoleService.GetRoleById(id);

        }
    }
}
