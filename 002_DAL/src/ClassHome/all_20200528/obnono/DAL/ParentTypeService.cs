/*
 * Maps rows of the ParentType table to ParentType objects, either a single row by parenttypeid or
 * the whole table. Both methods read through DBHelper.GetReader and copy parenttypeid and
 * parenttypename. TypeService calls the single lookup once for every Type row it loads, so each
 * loaded category costs one extra query here.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Models;

namespace DAL
{
    public class ParentTypeService
    {
        public static ParentType GetParentTypeById(int parenttypeid)
        {
            string sql = "select * from ParentType where parenttypeid=" + parenttypeid;

          
            ParentType parenttype = null;
            SqlDataReader reader = DBHelper.GetReader(sql);//调用  //传参sql          //通过Dbhelper.GetReader 返回数据
            try
            {
                // Only the first matching row is used. When no row matches, null comes back, and
                // TypeService stores that as the category's Parent.
                if (reader.Read())
                {
                    parenttype = new ParentType();
                    parenttype.Parenttypeid = (int)reader["parenttypeid"];
                    parenttype.Parenttypename = (string)reader["parenttypename"];
                    reader.Close();
                    return parenttype;
                }
                reader.Close();
                return null;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed here on every exit path, including the SqlException
                // rethrow.
                reader.Close();
            }
        }

        public static List<ParentType> GetParentType()
        {
            string sql = "select * from ParentType";       

            ParentType parenttype = null;

            SqlDataReader reader = DBHelper.GetReader(sql);

            List<ParentType> listParentType = new List<ParentType>();

            try
            {
                // Each row gets a fresh ParentType, so the list holds distinct objects.
                while (reader.Read())
                {
                    parenttype = new ParentType();
                    parenttype.Parenttypeid = (int)reader["parenttypeid"];
                    parenttype.Parenttypename = (string)reader["parenttypename"];
                    listParentType.Add(parenttype);
                }
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            finally
            {
                reader.Close();
            }

            // An empty table yields an empty list, not null.
            return listParentType;
        }
    }
}
