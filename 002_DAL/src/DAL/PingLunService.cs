/*
 * Stores PingLun rows linked to a news id. select_all streams them through a DBHelper reader into
 * PingLun objects, add_pinglun inserts one row, and delete_by_id removes one row by id.
 */
using System.Collections.Generic;
using Models;
using System.Data.SqlClient;

namespace DAL
{
    public class PingLunService
    {

        public static List<PingLun> select_all(int newid) 
        {
            List<PingLun> list = new List<PingLun>();
            PingLun pl = null;
            // Comments come back newest first, ordered by createtime.
            string sql = string.Format("select * from PingLun where newid ={0} order by createtime desc", newid);
            SqlDataReader dr = DBHelper.GetReader(sql);
            try
            {
                while (dr.Read())
                {
                    pl = new PingLun();
                    // Any DBNull in an int, title or contents column makes its cast throw, while
                    // createtime uses ToString and becomes "".
                    pl.Id = (int)dr["id"];
                    pl.Userid = (int)dr["userid"];
                    pl.Newid = (int)dr["newid"];
                    pl.Title = (string)dr["title"];
                    pl.Contents = (string)dr["contents"];
                    pl.Createtime = dr["createtime"].ToString();
                    pl.State = (int)dr["state"];
                    list.Add(pl);
                }
            }
            finally
            {
                // Closing the reader in finally frees the shared connection even when a cast
                // throws, so the next command can run on it.
                dr.Close();
            }
            return list;

        }

        /// <summary>
        /// 添加评论
        /// </summary>
        /// <param name="pl"></param>
        /// <returns></returns>
        public static int add_pinglun(PingLun pl)
        {
            int state;
            try
            {
                // userid, newid and state are ints formatted into the text. The text fields go in
                // as parameters, with null replaced by "" because a null value counts as not
                // supplied.
                string sql = string.Format("insert into PingLun ( userid,newid,title,contents,createtime,state) values ({0},{1},@title,@contents,@createtime,{2})", pl.Userid, pl.Newid, pl.State);
                SqlParameter[] values = {
                    new SqlParameter("@title", pl.Title ?? ""),
                    new SqlParameter("@contents", pl.Contents ?? ""),
                    new SqlParameter("@createtime", pl.Createtime ?? "")
                };
                state = DBHelper.ExecuteCommand(sql, values);
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            return state;
        }

        /// <summary>
        /// 删除评论，返回影响行数
        /// </summary>
        /// <param name="id">评论编号</param>
        /// <returns></returns>
        public static int delete_by_id(int id) 
        {
            // Returns the number of rows removed, or 0 when no comment has that id.
            string sql = string.Format("delete  from PingLun where id={0}", id);
            int result = DBHelper.ExecuteCommand(sql);
            return result;

        }
        
    }

}
