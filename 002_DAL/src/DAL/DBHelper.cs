/*
 * Static data-access helper over one shared SqlConnection. The Connection property opens it lazily
 * and reopens it when it is closed or broken, and every query or command method builds a
 * SqlCommand on it. The reader methods return a live SqlDataReader, which the caller must close
 * before running the next command on the same connection. The DataTable methods fill completely
 * before returning, so their rows can be walked while further queries run.
 */
using System.Data.SqlClient;
using System.Data;

namespace DAL
{
	/// <summary>
	/// 数据库助手类
	/// </summary>
	public class DBHelper
	{
		/// <summary>
		/// One connection is shared by every caller in the process. It is created on the first
		/// access to Connection and kept open between calls.
		/// </summary>
		private static SqlConnection connection;

		/// <summary>
		/// 数据库连接字符串
		/// </summary>
		private static string connectionstring = ( @" Data Source=.\SQLEXPRESS;AttachDbFilename=|DataDirectory|\news.mdf;Integrated Security=True;User Instance=True");

		/// <summary>
		/// 数据库连接对象
		/// </summary>
		public static SqlConnection Connection
		{
			// Any state other than Closed or Broken, such as Open, falls through, and the existing
			// object is returned unchanged.
			get
			{
				if (connection == null)
				{
					connection = new SqlConnection(connectionstring);
					connection.Open();
				}
				else
				{
					if (connection.State == ConnectionState.Closed)
					{
						connection.Open();
					}
					else if (connection.State == ConnectionState.Broken)
					{
						// A Broken connection must be closed before it can be opened again.
						connection.Close();
						connection.Open();
					}
				}
				return connection;
			}
		}
		/// <summary>
		/// 返回DataReader 数据集，无参数
		/// </summary>
		/// <param name="safeSql"></param>
		/// <returns></returns>
		public static SqlDataReader GetReader(string safeSql)
		{
			SqlCommand comm = new SqlCommand(safeSql, Connection);
			// The reader keeps the shared connection busy until it is closed. The connection
			// string does not enable multiple active result sets, so any other command issued
			// meanwhile throws.
			SqlDataReader r = comm.ExecuteReader();
			return r;
		}

        /// <summary>
		/// 返回DataReader 数据集，带参数
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		public static SqlDataReader GetReader(string sql, params SqlParameter[] values)
		{
			SqlCommand comm = new SqlCommand(sql , Connection);
			comm.Parameters.AddRange(values);
			SqlDataReader r = comm.ExecuteReader();
			return r;
		}
		/// <summary>
		/// 执行不带返回值的sql Command 命令 无参数
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public static int ExecuteCommand(string sql)
		{
			SqlCommand comm = new SqlCommand(sql, Connection);
			// Returns the number of affected rows, for example 1 for a single-row insert and 0
			// when the where clause matches nothing.
			int count = comm.ExecuteNonQuery();
			return count;
		}
        /// <summary>
        /// 返回一个DataTable 数据集,无参数
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static DataTable GetDataSet(string safeSql)
        {
            
            DataSet ds = new DataSet();
           
            SqlCommand comm = new SqlCommand(safeSql, Connection);
            SqlDataAdapter da = new SqlDataAdapter(comm);
            // Fill leaves an already-open connection open and closes its own reader, so the shared
            // connection is free again when this method returns.
            da.Fill(ds);
           
            // Only the first result set is returned. A select that matches no rows still yields an
            // empty table, but a statement that produces no result set leaves Tables empty, and
            // this index throws.
            return ds.Tables[0];
        }

        /// <summary>
        /// 返回一个DataTable 数据集,带参数
        /// </summary>
        /// <param name="safeSql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static DataTable GetDataSet(string safeSql, params SqlParameter[] values)
        {
            DataSet ds = new DataSet();

            SqlCommand comm = new SqlCommand(safeSql, Connection);
            comm.Parameters.AddRange(values);
            SqlDataAdapter da = new SqlDataAdapter(comm);
            da.Fill(ds);

            return ds.Tables[0];
        }

		/// <summary>
		/// 执行不返回值的SQL命令，带参数
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		public static int ExecuteCommand(string sql, params SqlParameter[] values)
		{
			SqlCommand comm = new SqlCommand(sql, Connection);
			comm.Parameters.AddRange(values);
			return comm.ExecuteNonQuery();
		}
	}
}
