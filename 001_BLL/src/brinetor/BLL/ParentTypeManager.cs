/*
 * Static facade over ParentTypeService that looks up one parent type by id or fetches the whole
 * list, returning both exactly as the service gives them.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class ParentTypeManager
    {
        public static ParentType GetParentTypeById(int parenttypeid)
        {
            return ParentTypeService.GetParentTypeById(parenttypeid);

        }
        /// <summary>
        /// 获取所以父类型
        /// </summary>
        public static List<ParentType> GetParentType() {
            return ParentTypeService.GetParentType();
        }
    }
}
