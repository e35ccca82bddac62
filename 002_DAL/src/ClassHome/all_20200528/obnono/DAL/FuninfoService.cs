/*
 * Loads entries from the Funinfo table into Funinfo objects, either by funid (top-level rows only,
 * where fatherid is 0) or by fatherid. Both methods format the integer argument into the SQL text
 * and read rows through DBHelper.GetReader. They copy four columns into each object and close the
 * reader in a finally block.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Models;

namespace DAL
{
    public class FuninfoService
    {
        /// <summary>
        /// 根据功能id查询功能对象
        /// </summary>
        /// <param name="funid"></param>
        /// <returns></returns>
        public static List<Funinfo>select_by_funid(int funid)
        {
            //where fatherid=0  注意长的放后面
             string sql =string.Format("select * from Funinfo where funid = {0} and fatherid =0",funid);
            List<Funinfo> funinfolist = new List<Funinfo>();

            SqlDataReader reader = DBHelper.GetReader(sql);

            // The finally block closes the reader even when a cast fails. For example, a DBNull in
            // funid or funname throws InvalidCastException out of the method.
            try
            {
                while(reader.Read())
                {
                    Funinfo info = new Funinfo();

                    info.Funid = (int)reader["funid"];
                    info.Funname = (string)reader["funname"];
                    info.Funurl = (string)reader["funurl"];
                    // The displayid column is stored in the property spelled Diaplayid.
                    info.Diaplayid = (int)reader["displayid"];
                    funinfolist.Add(info);
                }
            }
            finally
            {
                reader.Close();
            }

            // Returns an empty list rather than null when nothing matches, such as a funid whose
            // row has a nonzero fatherid.
            return funinfolist;
        }


        /// <summary>
        /// 根据父id查询功能对象
        /// </summary>
        /// <param name="funid"></param>
        /// <returns></returns>
        public static List<Funinfo> select_by_fatherid(int funid)
        {
            // Passing 0 returns every top-level row, which is the same set that select_by_funid
            // filters from.
            string sql = string.Format("select * from Funinfo where  fatherid ={0}", funid);
            List<Funinfo> funinfolist = new List<Funinfo>();

            SqlDataReader reader = DBHelper.GetReader(sql);

           //while循环遍历
            try
            {
                while (reader.Read())
                {
                    Funinfo info = new Funinfo();

                    info.Funid = (int)reader["funid"];
                    info.Funname = (string)reader["funname"];
                    info.Funurl = (string)reader["funurl"];
                    info.Diaplayid = (int)reader["displayid"];
                    funinfolist.Add(info);
                }
            }
            finally
            {
                reader.Close();
            }

            return funinfolist;
        }
    
    }
}
