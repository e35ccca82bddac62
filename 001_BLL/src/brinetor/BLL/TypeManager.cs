/*
 * Business layer for type records. Insert and modify build a TypeInfo from separate arguments and
 * hand it to TypeService. The read and delete methods forward their arguments and return the
 * service's results unchanged. InsertTypeInfo takes its creation time as a caller-supplied string,
 * whereas ModifyType stamps the modification time itself from the local clock. The two lookups by
 * parent type id differ only in returning one record or a list.
 */
using System;
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class TypeManager
    {
        public static int InsertTypeInfo(string typetitle, string descrption, string createtime,int state, int parenttypeid)
        {
            // Only title, description, creation time, state and parent type id are set on the new
            // model; Typeid is left unset here.
            TypeInfo model = new TypeInfo();

            model.Typetitle = typetitle;   model.Descrption = descrption;    model.Createtime = createtime;
            model.State = state;  model.Parenttypeid = parenttypeid;
            return TypeService.InsertTypeInfo(model);
        }
        /// <summary>
        /// 获取所有类型信息
        /// </summary>
        public static IList<TypeInfo> GetAllTypeInfo()
        {
            return TypeService.GetAllTypeInfo();
        }

        /// <summary>
        /// 根据 父类型获取Type表中的类型
        /// </summary>
        public static TypeInfo select_by_parenttypeid(int parenttypeid)
        {
            // Returns a single TypeInfo, whereas selectbyparenttypeid returns a list for the same
            // parent type id.
            return TypeService.select_by_parenttypeid(parenttypeid);
        }

        /// <summary>
        /// 根据 父类型获取Type表中的类型
        /// </summary>
        public static IList<TypeInfo> selectbyparenttypeid( int parenttypeid)
        {
            return TypeService.selectbyparentid(parenttypeid);
        }

        /// <summary>
        /// 根据类型名称获取Type表中的类型
        /// </summary>
        public static IList<TypeInfo> select_by_typetitle(string typetitle)
        {
            return TypeService.select_by_typetitle(typetitle);
        }

        /// <summary>
        /// 修改type表中的类型
        /// </summary>
        public static void ModifyType(int typeid, string typetitle, string descrption, int state, int parenttypeid)
        {
            TypeInfo model = new TypeInfo();
            model.Typeid = typeid;
            model.Typetitle = typetitle;   model.Descrption = descrption;
           
            // Uses local time with a 24-hour clock and zero-padded fields, so every stamp has the
            // same width.
            String time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Modifytime = time;
            model.State = state; model.Parenttypeid = parenttypeid;
            TypeService.ModifyType(model);
        }
        /// <summary>
        /// 删除type表中的类型
        /// </summary>
        public static int DeleteType(int typeid)
        {
           return TypeService.DeleteType(typeid);
        }
      
    }
}
