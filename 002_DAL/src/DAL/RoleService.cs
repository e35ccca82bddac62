/*
 * Loads Role rows into Role objects through DBHelper readers. GetAllRole passes a fixed query to
 * GetRoleBySql, which reads every row, while GetRoleById reads at most one. Each method closes its
 * reader before returning, which frees the shared connection for the caller's next query.
 */
using System;
using System.Data.SqlClient;
using Models;
using System.Collections.Generic;

namespace DAL
{
    public class RoleService
    {
        #region 拼sql 语句 返回整个List
        /// <summary>
        /// 获取所有Role信息
        /// </summary>
        /// <returns></returns>
        public static IList<Role> GetAllRole()
        {
            // Rows whose roleid is 3 are left out of the list.
            string sql = "select * from Role where roleid !=3";

            // An explicit null selects the parameterless GetReader below. Calling with no extra
            // arguments would pass an empty array instead.
            return GetRoleBySql(sql, null);
        }

        #endregion

        #region 获取指定条件的Role
        /// <summary>
        /// 使用参数化对数据库进行操作
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<Role> GetRoleBySql(string sqlstr, params SqlParameter[] values)
        {
            try
            {
                SqlDataReader reader;
                // Only a null array takes the parameterless path; any array, even an empty one,
                // goes through AddRange.
                if (values == null)
                {
                    reader = DBHelper.GetReader(sqlstr);
                }
                else
                {
                    reader = DBHelper.GetReader(sqlstr, values);
                }

                if (reader != null)
                {
                    List<Role> rolelist = new List<Role>();
                    while (reader.Read())
                    {
                        Role role = new Role();
                        role.Roleid = (int)reader["roleid"];
                        role.Rolename = (string)reader["rolename"];
                        rolelist.Add(role);
                    }
                    // The reader is closed before returning, because while it stays open it blocks
                    // further commands on the shared connection.
                    reader.Close();
                    return rolelist;
                }
                reader.Close();
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 根据ID 获取Role
        /// <summary>
        /// 根据ID获取Role
        /// </summary>
        /// <param name="roleid">roleid</param>
        /// <returns></returns>
        public static Role GetRoleById(int roleid)
        {
            string sql = "select * from Role where roleid=@roleid";

            SqlParameter[] values ={ new SqlParameter("@roleid", roleid)};

            SqlDataReader reader = DBHelper.GetReader(sql, values);

            Role role = null;
            try
            {
                // Only the first row is read, and role stays null when no role has that id.
                if (reader.Read())
                {
                    role = new Role();
                    role.Roleid = (int)reader["roleid"];
                    role.Rolename = (string)reader["rolename"];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed here even when a cast throws, which keeps the shared
                // connection usable.
                reader.Close();
            }
            return role;
        }
        #endregion

    }
}
