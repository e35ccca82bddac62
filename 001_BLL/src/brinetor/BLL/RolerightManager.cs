/*
 * Manages links between roles and functions in the Roleright table through static calls into
 * RolerightService. Reads and deletes pass the role id straight through. Adding first builds a
 * Roleright model from the two ids.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class RolerightManager
    {
        /// <summary>
        /// 根据角色ID获取Roleright表中的所有权限信息
        /// </summary>
        public static List<Roleright> select_by_roleid(int roleid)
        {
            return RolerightService.select_by_roleid(roleid);
        }
        /// <summary>
        ///根据角色ID删除Roleright表中的所有权限信息
        /// </summary>
        public static int delete_by_roleid(int roleid)
        {
            return RolerightService.delete_by_roleid(roleid);
        }
        /// <summary>
        /// 添加角色权限信息Roleright表
        /// </summary>
        public static int add_roleRight(int roleid, int funid)
        {
            // Only Roleid and Funid are set. Every other Roleright field keeps its default when
            // the model is passed to RolerightService.
            Roleright model = new Roleright();
            model.Roleid = roleid; model.Funid = funid; 
            return RolerightService.add_roleRight(model);
        }

   
    }
}
