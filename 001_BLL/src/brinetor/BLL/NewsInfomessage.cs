/*
 * Exposes news operations as static methods. Each method forwards its arguments unchanged to a
 * NewsService method in DAL and returns that result as is. The class holds no state and adds no
 * checks. Filtering, ordering, row limits and the meaning of the int results all come from
 * NewsService. Callers can use these methods in any order.
 */
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class NewsInfomessage
    {
        /// <summary>
        /// 添加新闻
        /// </summary>
        public static int add_news(NewsInfo newinfo)
        {
            // The whole NewsInfo object is passed on as given. No field is filled in or checked
            // here.
            return NewsService.add_news(newinfo);
        }

        /// <summary>
        /// 根据新闻id获取NewsInfo表中的新闻信息
        /// </summary>
        public static NewsInfo select_by_newsid(int newsid)
        {
            // This calls NewsService.select_by_newid, whose name is spelled differently. What
            // comes back for an unknown id is whatever that method returns.
            return NewsService.select_by_newid(newsid);
        }

        /// <summary>
        /// 根据文章的类型和文章状态获取NewsInfo表中的新闻信息
        /// </summary>
        public static List<NewsInfo> select_by_typeid_guojing(int typeid, int state)
        {
            // Despite the extra suffix in this method's name, the call goes to
            // NewsService.select_by_typeid with both filters passed through.
            return NewsService.select_by_typeid(typeid, state);
        }

        /// <summary>
        /// 根据新闻id修改NewsInfo表中的新闻状态
        /// </summary>
        public static int modify_state(int state,string time, int newid)
        {
            // The arguments go in the order state, time string, news id. The time stays a string
            // and is not parsed or formatted here.
            return NewsService.modify_state(state, time, newid);
        }



        /// <summary>
        /// 添加更新后的新闻
        /// </summary>
        public static int modify(NewsInfo news)
        {
            return NewsService.modify(news);
        }

        /// <summary>
        /// 删除新闻
        /// </summary>
        public static int delete(int newid)
        {
            return NewsService.delete(newid);
        }

        /// <summary>
        /// 根据新闻状态获取NewsInfo表中的新闻信息
        /// </summary>
        public static List<NewsInfo> select_by_state(int state)
        {
            return NewsService.select_by_state(state);
        }

        /// <summary>
        /// 根据新闻id修改NewsInfo表中的阅读次数
        /// </summary>
        public static int modifyReadcount(int count, int newid)
        {
            // The count is stored as passed. Any incrementing has to be done by the caller before
            // this call.
            return NewsService.modifyReadcount(count, newid);
        }

        /// <summary>
        /// 前台新闻最新发布新闻
        /// </summary>
        public static List<NewsInfo> select_top5_order_newtime(int state)
        {
            // Only the state filter is chosen here. How many rows come back and in what order
            // depends on NewsService.
            return NewsService.select_top5_order_newtime(state);
        }

        /// <summary>
        /// 前台权威发布新闻
        /// </summary>
        public static List<NewsInfo> select_top5_order_readcount(int state)
        {
            return NewsService.select_top5_order_readcount(state);
        }

        /// <summary>
        /// 根据新闻标题名，模糊查询
        /// </summary>
        public static List<NewsInfo> select_by_newtitle(string title, int typeid, int state)
        {
            return NewsService.select_by_newtitle(title, typeid, state);
        }

        /// <summary>
        /// 个人中心，查询个人写过的新闻
        /// </summary>
        public static List<NewsInfo> select_by_userid(int userid)
        {
            return NewsService.select_by_userid(userid);
        }
        /// <summary>
        /// This works like select_by_userid but also narrows the results by news state.
        /// </summary>
        public static List<NewsInfo> select_by_userid_and_state(int userid, int state)
        {
            return NewsService.select_by_userid_and_state(userid, state);
        }

        /// <summary>
        /// 根据类型获取NewsInfo表中的新闻信息
        /// </summary>
        public static List<NewsInfo> select_top5_by_typeid(int typeid)
        {
            return NewsService.select_top5_by_typeid(typeid);
        }

      



    }
}
