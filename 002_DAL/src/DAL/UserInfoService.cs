/*
 * Maps the UserInfo table to UserInfo objects for login, listing, lookup and edits. Lookups fill a
 * DataTable or read a reader through DBHelper and build the objects row by row. CheckLogin and
 * select_by_userid copy the raw state and roleid ints, while the other lookups resolve them into
 * UserState and UserRole objects through StateService and RoleService, which adds queries for each
 * row. Updates, the insert and the delete use named parameters through DBHelper.ExecuteCommand.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;
namespace DAL
{
    public class UserInfoService
    {
        #region 拼sql 语句 返回整个List
        /// <summary>
        /// 获取所有UserInfo信息
        /// </summary>
        /// <returns></returns>
        public static IList<UserInfo> GetAllUserInfo()
        {
            // There is no where clause, so every user is returned.
            string sql = "select * from UserInfo";
            // Passing null sends GetUserInfoBySql down the parameterless GetDataSet path.
            return GetUserInfoBySql(sql, null);
        }

        /// <summary>
        /// 验证用户是否存在 
        /// </summary>
        /// <param name="loginname"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static UserInfo CheckLogin(string loginname, string password)
        {
            // userinfo stays null when no row matches, so a null result means the login failed.
            UserInfo userinfo = null;
            // Both values must equal the stored columns. They go in as parameters, and null inputs
            // become "".
            string sql = "select * from UserInfo where loginname=@loginname and password=@password ";
            SqlParameter[] values = {
                new SqlParameter("@loginname", loginname ?? ""),
                new SqlParameter("@password", password ?? "")
            };
            System.Data.DataTable dt = DBHelper.GetDataSet(sql, values);
            if (dt != null)
            {
                // If several rows match, each one overwrites the previous, so the last row wins.
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    userinfo = new UserInfo();
                    userinfo.Userid = (int)row["userid"];
                    userinfo.Username = (string)row["username"];
                    userinfo.Loginname = (string)row["loginname"];
                    userinfo.Password = (string)row["password"];
                    userinfo.Email = (string)row["email"];
                    // Only the raw state and roleid ints are set here; UserState and UserRole stay
                    // unset.
                    userinfo.State = (int)row["state"];
                    userinfo.Roleid = (int)row["roleid"];
                    userinfo.Remark = (string)row["remark"];
                    userinfo.Modifytime = row["modifytime"].ToString();
                    userinfo.Createtime = row["createtime"].ToString();
                }
            }
            return userinfo;
        }
        #endregion

        #region 获取指定条件的UserInfo
        /// <summary>
        /// 使用参数化对数据库进行操作
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<UserInfo> GetUserInfoBySql(string sql, params SqlParameter[] values)
        {
            try
            {
                // An explicit null chooses the parameterless overload, while any array, even an
                // empty one, uses the parameterized one.
                System.Data.DataTable dt = values == null ? DBHelper.GetDataSet(sql) : DBHelper.GetDataSet(sql, values);
                if (dt != null)
                {
                    List<UserInfo> UserInfolist = new List<UserInfo>();
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        UserInfo Userinfo = new UserInfo();
                        Userinfo.Userid = (int)row["userid"];
                        Userinfo.Username = (string)row["username"];
                        Userinfo.Loginname = (string)row["loginname"];
                        Userinfo.Password = (string)row["password"];
                        Userinfo.Email = (string)row["email"];
                        // Each row triggers two more queries. The role lookup uses a reader, which
                        // works because the table has already been filled completely.
                        Userinfo.UserRole = RoleService.GetRoleById((int)row["roleid"]);
                        Userinfo.UserState = StateService.GetStateById((int)row["state"]);
                        Userinfo.Remark = (string)row["remark"];
                        Userinfo.Modifytime = row["modifytime"].ToString();
                        Userinfo.Createtime = row["createtime"].ToString();
                        UserInfolist.Add(Userinfo);
                    }
                    return UserInfolist;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 修改指定的UserInfo
        /// <summary>
        /// 修改指定的UserInfo
        /// </summary>
        public static void ModifyUserInfo(UserInfo userinfo)
        {
            try
            {
                // Password and createtime are not touched here; ModifyUser is the method that
                // writes the password.
                string sql = "update UserInfo set username=@username,loginname=@loginname,email=@email,state=@state,roleid=@roleid,remark=@remark,modifytime=@modifytime where userid=@userid";

                // Parameters match by name, so the order in the array does not matter. Username,
                // Loginname, Email and Modifytime must be non-null, because a null value is
                // reported as a missing parameter.
                SqlParameter[] value ={
                                 new SqlParameter("@userid", userinfo.Userid),
                                 new SqlParameter("@username", userinfo.Username),
                                 new SqlParameter("@loginname",userinfo.Loginname),
                                 new SqlParameter("@email",userinfo.Email),
                                 new SqlParameter("@state",userinfo.State),
                                 new SqlParameter("@roleid",userinfo.Roleid),
                                 new SqlParameter("@remark",userinfo.Remark ?? ""),
                                 new SqlParameter("@modifytime",userinfo.Modifytime)
                               };

                DBHelper.ExecuteCommand(sql, value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void ModifyUser(UserInfo userinfo)
        {
            try
            {
                // Unlike ModifyUserInfo, this updates the password but leaves state and roleid
                // unchanged.
                string sql = "update UserInfo set username=@username,loginname=@loginname,password=@password,email=@email,remark=@remark,modifytime=@modifytime where userid=@userid";

                SqlParameter[] value ={
                                 new SqlParameter("@username", userinfo.Username),
                                 new SqlParameter("@loginname",userinfo.Loginname),
                                 new SqlParameter("@password",userinfo.Password),
                                 new SqlParameter("@email",userinfo.Email),
                                 new SqlParameter("@remark",userinfo.Remark ?? ""),
                                 new SqlParameter("@modifytime",userinfo.Modifytime),
                                 new SqlParameter("@userid", userinfo.Userid),
                               };

                DBHelper.ExecuteCommand(sql, value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改密码的方法
        /// </summary>
        /// <param name="userinfo"></param>
        /// <returns></returns>
        public static int ModifyPassword(UserInfo userinfo) 
        {
            try
            {
                string sql = "update UserInfo set password=@password where userid=@userid";

                SqlParameter[] value ={
                                 new SqlParameter("@password",userinfo.Password),
                                 new SqlParameter("@userid", userinfo.Userid)

                               };

               // Returns the affected row count: 1 for an existing user and 0 for an unknown id.
               return  DBHelper.ExecuteCommand(sql, value);
            }
            catch (Exception)
            {
                // Any exception also yields 0, so a return of 0 covers both an unmatched id and a
                // failed command.
                return 0;
            }
        }
        #endregion

        #region 删除指定的UserInfo
        /// <summary>
        /// 删除指定的UserInfo
        /// </summary>
        /// <param name="userid">userid</param>
        public static void DeleteUserInfo(int userid)
        {
            // Returns nothing, so callers cannot see whether a row was removed.
            string sql = "delete from UserInfo where userid=@userid";
            SqlParameter[] values ={ new SqlParameter("@userid", userid) };
            DBHelper.ExecuteCommand(sql, values);
        }
        #endregion

        #region 根据ID 获取UserInfo

        /// <summary>
        /// 根据ID获取UserInfo
        /// </summary>
        /// <param name="userid">userid</param>
        /// <returns></returns>
        public static UserInfo GetUserInfoById(int userid)
        {
            // The int is formatted into the text, so userid 5 gives "...userid=5".
            string sql = string.Format("select * from UserInfo where userid={0}",userid);

            // userinfo stays null when no row has that id, unlike select_by_userid.
            UserInfo userinfo = null;
           System.Data.DataTable dt= DBHelper.GetDataSet (sql);
            if (dt !=null)
            {
                List<UserInfo> UserInfolist = new List<UserInfo>();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    userinfo = new UserInfo();
                    userinfo.Userid = (int)row["userid"];
                    userinfo.Username = (string)row["username"];
                    userinfo.Loginname = (string)row["loginname"];
                    userinfo.Password = (string)row["password"];
                    userinfo.Email = (string)row["email"];
                    userinfo.UserState = StateService.GetStateById((int)row["state"]);
                    userinfo.UserRole = RoleService.GetRoleById((int)row["roleid"]);
                    userinfo.Remark = (string)row["remark"];
                    userinfo.Modifytime = row["modifytime"].ToString();
                    userinfo.Createtime = row["createtime"].ToString();
                }
            }
            return userinfo;
        }
        #endregion

        #region 根据用户名 获取UserInfo

        /// <summary>
        /// 根据用户名获取UserInfo
        /// </summary>
        /// <param name="name">username</param>
        /// <returns></returns>
        public static IList<UserInfo> GetUserInfoByName(string name)
        {
            // Every user with this username is returned, and the list is empty when none match.
            string sqlstr = "select * from UserInfo where username=@username";
            SqlParameter[] values = { new SqlParameter("@username", name ?? "") };
            System.Data.DataTable dt = DBHelper.GetDataSet(sqlstr, values);
            if (dt != null)
            {
                List<UserInfo> UserInfolist = new List<UserInfo>();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    UserInfo userinfo = new UserInfo();
                    userinfo.Userid = (int)row["userid"];
                    userinfo.Username = (string)row["username"];
                    userinfo.Loginname = (string)row["loginname"];
                    userinfo.Password = (string)row["password"];
                    userinfo.Email = (string)row["email"];
                    userinfo.UserState = StateService.GetStateById((int)row["state"]);
                    userinfo.UserRole = RoleService.GetRoleById((int)row["roleid"]);
                    userinfo.Remark = (string)row["remark"];
                    userinfo.Modifytime = row["modifytime"].ToString();
                    userinfo.Createtime = row["createtime"].ToString();
                    UserInfolist.Add(userinfo);
                }
                return UserInfolist;
            }
            else
                return null;
        }
        #endregion

        #region 插入一条数据
        /// <summary>
        /// 插入UserInfo
        /// </summary>
        /// <param name="userinfo"></param>
        public static int InsertUserInfo(UserInfo userinfo)
        {
            // modifytime is not part of the insert. State and Roleid are passed as ints, and the
            // other fields without a "??" fallback must be non-null.
            string sql = "Insert into UserInfo (username, loginname, password, email, state, roleid, remark, createtime) values(@username,@loginname,@password,@email,@state,@roleid,@remark,@createtime)";

            SqlParameter[] values = { new SqlParameter("@userid", userinfo.Userid),
                                  new SqlParameter("@username", userinfo.Username),
                                  new SqlParameter("@loginname", userinfo.Loginname),
                                  new SqlParameter("@password", userinfo.Password),
                                  new SqlParameter("@email", userinfo.Email),
                                  new SqlParameter("@state", userinfo.State),
                                  new SqlParameter("@roleid", userinfo.Roleid),
                                  new SqlParameter("@remark",userinfo.Remark ?? ""),
                                  new SqlParameter("@createtime",userinfo.Createtime)
                                };
            try
            {
                // Returns the affected row count, which is 1 on success.
                return DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 用户详细
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static UserInfo select_by_userid(int userid)
        {
            // The object is created before the query runs, so an unknown id returns an empty
            // UserInfo with default values rather than null.
            UserInfo userinfo = new UserInfo();
            string sql = string.Format("select * from UserInfo where userid = {0}", userid);
            SqlDataReader reader = DBHelper.GetReader(sql);
            try
            {
                // Each row overwrites the same object, so if several rows arrive the last one
                // wins.
                while (reader.Read())
                {
                    userinfo.Userid = (int)reader["userid"];
                    userinfo.Username = (string)reader["username"];
                    userinfo.Loginname = (string)reader["loginname"];
                    userinfo.Password = (string)reader["password"];
                    userinfo.Email = (string)reader["email"];
                    userinfo.State = (int)reader["state"];
                    userinfo.Roleid = (int)reader["roleid"];
                    userinfo.Remark = (string)reader["remark"];
                    userinfo.Modifytime = reader["modifytime"].ToString();
                    userinfo.Createtime = reader["createtime"].ToString();
                }
            }
            finally
            {
                // Closing the reader in finally frees the shared connection. That matters because
                // return_NewInfo calls this method for each news row it reads.
                reader.Close();
            }
            return userinfo;
        }
    }
}
