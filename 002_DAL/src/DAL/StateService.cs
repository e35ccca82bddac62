/*
 * Loads State records (an integer id and a name) through DBHelper: all rows, the rows of a
 * caller-supplied query, or one row by id. GetAllState passes its query to GetStateBySql, which
 * reads a data reader into a list. GetStateById loads a DataTable instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Models;

namespace DAL
{
	public class StateService
	{ 
		#region 拼sql 语句 返回整个List
		/// <summary>
		/// 获取所有State信息
		/// </summary>
		/// <returns></returns>
		public static IList<State> GetAllState()
		{  
			string sql = "select * from State";
			 
			return GetStateBySql(sql, null);
		}
		 
		#endregion
		
		#region 获取指定条件的State
		/// <summary>
		/// 使用参数化对数据库进行操作
		/// </summary>
		/// <param name="sqlstr"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		public static IList<State> GetStateBySql(string sqlstr, SqlParameter[] values)
		{
			try
			{
				SqlDataReader reader;
				// A null parameter array selects the DBHelper.GetReader overload that takes no
				// parameters.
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
					List<State> statelist = new List<State>();
					while (reader.Read())
					{
						State state = new State();
						// Columns are read by name, so any query passed in must return an int
						// stateid and a string statename; a DBNull value in either column makes
						// the cast throw.
						state.Stateid = (int)reader["stateid"];
						state.Statename = (string)reader["statename"];
						statelist.Add(state);
					}
					reader.Close();
					return statelist;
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

		#region 根据ID 获取State
		
		/// <summary>
		/// 根据ID获取State
		/// </summary>
		/// <param name="stateid">stateid</param>
		/// <returns></returns>
		public static State GetStateById(int stateid)
		{
			State state =null;
			
			string sqlstr = "select * from State where stateid="+stateid;
			
			System.Data.DataTable dt=DBHelper.GetDataSet(sqlstr) ;
			
			try
			{
				// If several rows match, each pass overwrites state, so the last row wins; with no
				// rows the method returns null.
				foreach(System.Data.DataRow row in dt.Rows)
				{
				
						state =new State();
						state.Stateid = (int) row["stateid"];
						state.Statename = (string) row["statename"];
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return state;
			
		}
		#endregion

    }
}
