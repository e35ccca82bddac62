/*
 * Static pass-through to viewUserRightInfoService for user permission rows. Lookups by parent node
 * plus user, by role or by user each return the service's list unchanged.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class viewUserRightInfoManager
    {
        /// <summary>
        /// 根据用户id和父节点id通过三表查询，得到节点信息
        /// </summary>
        /// <param name="funid">父节点id</param>
        /// <param name="userid">用户登录id</param>
        /// <returns>节点信息</returns>
        public static List<viewUserRightInfo> GetAllParentNodeInfoByUserId(int funid, int userid)
        {
            // Function id goes first and user id second, matching the service call; swapping them
            // would still compile because both are int.
            return viewUserRightInfoService.GetAllParentNodeInfoByUserId(funid, userid);
        }

        /// <summary>
        /// 根据角色ID获取viewUserRightInfo表中的单个角色的权限信息
        /// </summary>
        public static List<viewUserRightInfo> select_by_roleid(int roleid)
        {
            return viewUserRightInfoService.select_by_roleid(roleid);
        }

        /// <summary>
        /// 根据用户ID获取viewUserRightInfo表中的单个角色的权限信息
        /// </summary>
        public static List<viewUserRightInfo> select_by_userid(int userid)
        {
            return viewUserRightInfoService.select_by_userid(userid);
        }
    }
}
