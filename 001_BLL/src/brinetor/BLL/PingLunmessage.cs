/*
 * Static forwarding layer for comments on a news item. Listing by news id, adding and deleting
 * each go straight to PingLunService with no validation in between.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class PingLunmessage
    {
        /// <summary>
        /// 获取PingLun表中某条新闻的所有评论信息
        /// </summary>
        public static List<PingLun> select_all(int newid)
        {
            return PingLunService.select_all(newid);
        }
        /// <summary>
        /// 添加PingLun表中的评论信息
        /// </summary>
        public static int add_pinglun(PingLun pl)
        {
            return PingLunService.add_pinglun(pl);
        }
        /// <summary>
        /// 删除PingLun表中的评论信息
        /// </summary>
        public static int delete_by_id(int id)
        {
            // The int the service reports for the delete is returned as is, so callers interpret
            // it themselves.
            return PingLunService.delete_by_id(id);
        }
    }
}
