/*
 * Queries the viewUserRightInfo view for rows joining users, roles and functions (each function
 * has a name, URL, display id and parent id), filtered by parent function and user, by role, or by
 * user. Each filter method formats its integer arguments into a select statement and passes it to
 * datatable. That method runs the query through DBHelper.GetDataSet and maps every row into a
 * viewUserRightInfo. A query with no matches returns an empty list, not null.
 */
using System.Collections.Generic;
using Models;
using System.Data.SqlClient;
using System.Data;
namespace DAL
{
	public class viewUserRightInfoService
	{ 
		#region 拼sql 语句 返回整个List
		
		public static List<viewUserRightInfo> GetAllParentNodeInfoByUserId(int funid,int userid)
		{  
			// funid is compared with the fatherid column, so the result is the rows for this user
			// whose parent is the given function.
			string sql = string.Format("select * from viewUserRightInfo where fatherid={0} and userid ={1}",funid,userid); 
			 
            return datatable(sql);
        }

        /// <summary>
        /// 根据角色查询权限详细
        /// </summary>
        /// <param name="roleid"></param>
        /// <returns></returns>
        public static List<viewUserRightInfo> select_by_roleid(int  roleid)
        {
            string sql = string.Format( "select * from viewUserRightInfo where  roleid ={0}", roleid);

            return datatable ( sql);
        }

        public static List<viewUserRightInfo> select_by_userid(int userid)
        {

            string sql=string.Format("select * from viewUserRightInfo where  userid ={0}",userid);

            return datatable(sql);
        }

        /// <summary>
        /// 转换成数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static List<viewUserRightInfo> datatable(string sql)
        {
            List<viewUserRightInfo> list = new List<viewUserRightInfo>();
            viewUserRightInfo roleright = null;

            DataTable dt = DBHelper.GetDataSet(sql);
            foreach (DataRow row in dt.Rows)
            {
                roleright = new viewUserRightInfo();
                // The columns rolename, roleid, funid, displayid, fatherid and userid are cast
                // directly, so a DBNull value in any of them throws; funname, funurl and username
                // go through ToString, which turns DBNull into an empty string.
                roleright.Rolename = (string)row["rolename"];
                roleright.Roleid = (int)row["roleid"];
                roleright.Funid = (int)row["funid"];
                roleright.Funname = row["funname"].ToString();
                roleright.Funurl = row["funurl"].ToString();
                roleright.Displayid = (int)row["displayid"];
                roleright.Fatherid = (int)row["fatherid"];
                roleright.Userid = (int)row["userid"];
                roleright.Username = row["username"].ToString();
                list.Add(roleright);
            }
            return list;
        }

        
		 
		#endregion
    }
}
