/*
 * Static pass-through to FuninfoService: each method forwards one id, by function or by father id,
 * and returns the service's list unchanged, with no checks here.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
        /// <summary>
        /// 获取Funinfo表中的权限信息
        /// </summary>
    public class Funinfomessage
    {
        public static List<Funinfo> select_by_funid(int funid)
        {
                return FuninfoService.select_by_funid(funid);
        }
        public static List<Funinfo> select_by_fatherid(int fatherid)
        {
                return FuninfoService.select_by_fatherid(fatherid);
        }
    }
}
