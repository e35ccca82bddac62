/*
 * Reads and writes the Roleright table, which pairs role ids with funid values. It can list one
 * role's rows, delete all of a role's rows, or insert one pair, with the ints formatted straight
 * into the SQL each time.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
    /// <summary>
    /// 角色权限
    /// </summary>
    public class RolerightService
    {

        /// <summary>
        /// 角色权限详细
        /// </summary>
        /// <param name="roleid"></param>
        /// <returns></returns>
        public static List<Roleright> select_by_roleid(int roleid)
        {
            string sql = string.Format("select * from Roleright where roleid ={0}", roleid);
            List<Roleright> list = new List<Roleright>();
            SqlDataReader reader = DBHelper.GetReader(sql);
            try
            {
                while (reader.Read())
                {
                    Roleright ro = new Roleright();
                    ro.Id = (int)reader["id"];
                    ro.Roleid = (int)reader["roleid"];
                    ro.Funid = (int)reader["funid"];
                    list.Add(ro);
                }
            }
            finally
            {
                // Closing the reader in finally releases the shared connection even if a cast
                // throws.
                reader.Close();
            }
            return list;



        }

        public static int delete_by_roleid(int roleid)
        {
            string sql = "delete from Roleright where roleid=" + roleid;
            // Returns how many pairs were removed, or 0 if the role had none.
            return DBHelper.ExecuteCommand(sql);
        }

        public static int add_roleRight(Roleright roleright)
        {
            string sql = string.Format("insert into Roleright (roleid,funid) values ({0},{1})", roleright.Roleid, roleright.Funid);
            return DBHelper.ExecuteCommand(sql);
        }
    }
}
