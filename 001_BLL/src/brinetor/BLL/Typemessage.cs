/*
 * Fetches one TypeInfo by parent type id, always passing the fixed value 0 rather than a caller
 * argument.
 */
using Models;
using DAL;

namespace BLL
{
    public class Typemessage
    {
        /// <summary>
        /// 根据 类型获取Type表中的类型
        /// </summary>
        public static TypeInfo select_by_parentid()
        {
            int parentid = 0;
            return TypeService.select_by_parenttypeid(parentid);
        }
    }
}
