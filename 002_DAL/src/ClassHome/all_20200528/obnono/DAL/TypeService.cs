/*
 * Stores and reads categories in the Type table. Inserts and updates bind SqlParameter arrays and
 * run them through DBHelper.ExecuteCommand, with null strings sent as empty strings. Most lookups
 * build SQL text and load it through DBHelper.GetDataSet as a DataTable. The table-based readers
 * fill TypeState through StateService.GetStateById and Parent through
 * ParentTypeService.GetParentTypeById, which is two extra queries per row. select_parenttypeid
 * reads the raw state and parenttypeid integers instead. DeleteType asks NewsService first and
 * skips the delete when the category still has news.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Models;
using System.Data.SqlClient;

namespace DAL
{
    public class TypeService
    {
        /// <summary>
        /// 插入栏目方法
        /// </summary>
        public static int  InsertTypeInfo(TypeInfo typeinfo)
        {
            // typeid is not in the column list, so its value comes from the table's own
            // definition. createtime is written exactly as the object holds it.
            string sql = "insert into Type(typetitle,descrption, createtime, state, parenttypeid) values (@typetitle,@descrption,@createtime,@state,@parenttypeid)";
            // Null string properties become empty strings so each parameter carries a value. State
            // and Parenttypeid are passed as ints.
            SqlParameter[] values = new SqlParameter[]
            {
                new SqlParameter("@typetitle", typeinfo.Typetitle ?? ""),
                new SqlParameter("@descrption", typeinfo.Descrption ?? ""),
                new SqlParameter("@createtime", typeinfo.Createtime ?? ""),
                new SqlParameter("@state", typeinfo.State),
                new SqlParameter("@parenttypeid", typeinfo.Parenttypeid)
            };
            
                try
                {
                    
                        return DBHelper.ExecuteCommand(sql, values);

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            
        }

                /// <summary>
                /// 查询全部分类
                /// </summary>
                public static IList<TypeInfo> GetAllTypeInfo()
        {
            string sql = "select * from Type";
            
                // Passes null for the parameters, so GetTypeInfoBySql runs the text as is.
                return GetTypeInfoBySql(sql, null);
            
        }

        /// <summary>
        /// 根据Typeid查询type
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static TypeInfo select_by_Typeid(int typeid)
        {
            // selectTypeBySql returns a TypeInfo even when no row matches, so an unknown typeid
            // gives an object with default fields rather than null.
            string sql = "select * from Type where typeid = " + typeid;
            TypeInfo typeinfo = selectTypeBySql(sql);
            return typeinfo;
        }

        /// <summary>
        /// 按条件查询分类通知
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<TypeInfo> GetTypeInfoBySql(string sql, params SqlParameter[] values)
        {
            // The null-parameter branch runs the SQL as plain text through GetDataSet, so the text
            // must be complete.
            if(values==null)
            {
                DataTable table = DBHelper.GetDataSet(sql);
                if (table != null)
                {
                    List<TypeInfo> typeinfolist = new List<TypeInfo>();
                    foreach (DataRow row in table.Rows)
                    {
                        TypeInfo typeinfo = new TypeInfo();
                        typeinfo.Typeid = (int)row["typeid"];
                        typeinfo.Typetitle = (string)row["typetitle"];
                        typeinfo.Descrption = (string)row["descrption"];
                        // Dates go through ToString, so a DBNull becomes an empty string. The int
                        // and string casts, by contrast, throw on DBNull.
                        typeinfo.Modifytime = row["modifytime"].ToString();
                        typeinfo.Createtime = row["createtime"].ToString();
                        // Each row issues two further queries. A parenttypeid with no ParentType
                        // row leaves Parent null.
                        typeinfo.TypeState = StateService.GetStateById((int)row["state"]);             //状态state
                        typeinfo.Parent = ParentTypeService.GetParentTypeById((int)row["parenttypeid"]);             //父类parenttypeid
                        typeinfolist.Add(typeinfo);
                    }
                    // An empty table gives an empty list. Null is returned only when GetDataSet
                    // itself returns null.
                    return typeinfolist;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据parenttypeid查询type
        /// </summary>
        /// <param name="parenttypeid"></param>
        /// <returns></returns>
        public static TypeInfo select_by_parenttypeid(int parenttypeid)
        {
            // Several categories can share a parent, and selectTypeBySql keeps the last row it
            // sees. For example, rows 3 and 7 under parent 1 return whichever comes last in the
            // result.
            string sql = "select * from Type where parenttypeid =" + parenttypeid;
            TypeInfo typeinfo = selectTypeBySql(sql);
            return typeinfo;
        }


        /// <summary>
        /// 根据子栏目parenttypeid查询type
        /// </summary>
        /// <param name="parenttypeid"></param>
        /// <returns></returns>
        public static IList<TypeInfo> selectbyparentid(int parenttypeid)
        {

            // Unlike select_by_parenttypeid, this returns every child category, each with its
            // State and Parent looked up.
            string sql = "select * from Type where parenttypeid =" + parenttypeid;

            DataTable table = DBHelper.GetDataSet(sql);
            if (table != null)
            {
                List<TypeInfo> typeinfolist = new List<TypeInfo>();
                foreach (DataRow row in table.Rows)
                {
                    TypeInfo typeinfo = new TypeInfo();
                    typeinfo.Typeid = (int)row["typeid"];
                    typeinfo.Typetitle = (string)row["typetitle"];
                    typeinfo.Descrption = (string)row["descrption"];
                    typeinfo.Modifytime = row["modifytime"].ToString();
                    typeinfo.Createtime = row["createtime"].ToString();
                    typeinfo.TypeState = StateService.GetStateById((int)row["state"]);             //状态state
                    typeinfo.Parent = ParentTypeService.GetParentTypeById((int)row["parenttypeid"]);             //父类parenttypeid
                    typeinfolist.Add(typeinfo);
                }
                return typeinfolist;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据分类名称查询
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public static IList<TypeInfo> select_by_typetitle(string typename)
        {
            // Single quotes are doubled so the title stays inside the SQL literal, e.g. it's
            // becomes 'it''s'. A null title is searched as an empty string.
            string sql = "select * from Type where typetitle='" + (typename ?? "").Replace("'", "''") + "'";
            DataTable table = DBHelper.GetDataSet(sql);
            if (table != null)
            {
                List<TypeInfo> typeinfolist = new List<TypeInfo>();
                foreach (DataRow row in table.Rows)
                {
                    TypeInfo typeinfo = new TypeInfo();
                    typeinfo.Typeid = (int)row["typeid"];
                    typeinfo.Typetitle = (string)row["typetitle"];
                    typeinfo.Descrption = (string)row["descrption"];
                    typeinfo.Modifytime = row["modifytime"].ToString();
                    typeinfo.Createtime = row["createtime"].ToString();
                    typeinfo.TypeState = StateService.GetStateById((int)row["state"]);             //状态state
                    typeinfo.Parent = ParentTypeService.GetParentTypeById((int)row["parenttypeid"]);             //父类parenttypeid
                    typeinfolist.Add(typeinfo);
                }
                return typeinfolist;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据类型id查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static TypeInfo selectTypeBySql(string sql)
        {
            DataTable table = DBHelper.GetDataSet(sql);

            // The single TypeInfo is overwritten by each row. With no rows it comes back with
            // default values, and with several rows it holds the last one.
            TypeInfo info = new TypeInfo();
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    info.Typeid = (int)row["typeid"];
                    info.Typetitle = (string)row["typetitle"];
                    info.Descrption = (string)row["descrption"];
                    info.Modifytime = row["modifytime"].ToString();
                    info.Createtime = row["createtime"].ToString();
                    info.TypeState = StateService.GetStateById((int)row["state"]);             //状态state
                    info.Parent = ParentTypeService.GetParentTypeById((int)row["parenttypeid"]);             //父类parenttypeid
                }
                return info;
            }
            catch (SqlException exp)
            {
                //没查到  null
                Console.WriteLine(exp.Message);
                // Only a SqlException raised inside the loop lands here and becomes null after
                // printing its message. GetDataSet runs outside the try, and cast errors are not
                // SqlExceptions, so both propagate.
                return null;
            }
        }

        /// <summary>
        /// 修改分类方法
        /// </summary>
        /// <param name="typeinfo"></param>
        public static void ModifyType(TypeInfo typeinfo)
        {
            try
            {
                // createtime and state are not in the SET list, so an update leaves them as they
                // were. The row is chosen by Typeid.
                string sql = "update Type set typetitle = @typetitle, descrption=@descrption,modifytime=@modifytime,parenttypeid=@parenttypeid where typeid=@typeid";
                SqlParameter[] values = new SqlParameter[]
                {
                    new SqlParameter("@typetitle", typeinfo.Typetitle ?? ""),
                    new SqlParameter("@descrption", typeinfo.Descrption ?? ""),
                    new SqlParameter("@modifytime", typeinfo.Modifytime ?? ""),
                    new SqlParameter("@parenttypeid", typeinfo.Parenttypeid),
                    new SqlParameter("@typeid", typeinfo.Typeid)
                };
                // The result of ExecuteCommand is discarded, so the caller cannot tell whether any
                // row was updated.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteType(int id)
        {

            //如果栏目下没有文章，就能删除，如果栏目下有文章，不能删除
            IList<NewsInfo> Newsinfolist = NewsService.selectbytypeid(id);
            // A category with at least one news row returns 0 and no delete is run.
            if (Newsinfolist.Count == 0)
            {
                string sql = "delete from Type where typeid=" + id;
                // Returns DBHelper.ExecuteCommand's result for the delete.
                return DBHelper.ExecuteCommand(sql);
            }
            else
            {
                return 0;
            }
        }
        public static TypeInfo select_parenttypeid(int parenttypeid)
        {

            string sql = "select * from Type where parenttypeid = @Id";

            //创建参数
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@Id", parenttypeid) };

            //得到栏目的数据读取器
            SqlDataReader reader = DBHelper.GetReader(sql, values);
            TypeInfo typeInfo = new TypeInfo();
            try
            {
                //读取数据
                while (reader.Read())
                {
                    typeInfo.Typeid = (int)reader["typeid"];
                    typeInfo.Typetitle = (string)reader["typetitle"];
                    typeInfo.Descrption = (string)reader["descrption"];
                    typeInfo.Modifytime = reader["modifytime"].ToString();
                    typeInfo.Createtime = reader["createtime"].ToString();
                    // This reader fills the raw State and Parenttypeid ints and leaves TypeState
                    // and Parent unset.
                    typeInfo.State = (int)reader["state"];
                    typeInfo.Parenttypeid = (int)reader["parenttypeid"];
                }
            }
            finally
            {
                // Closing in finally releases the reader even when a DBNull cast throws mid-loop.
                reader.Close();
            }
            return typeInfo;
        }
    }
}
