/*
 * Maps rows of the News table to NewsInfo objects and writes them back. Each query builds its SQL
 * text with integer filters formatted straight into it and passes free text as parameters, then
 * runs through DBHelper.GetDataSet. return_List and return_NewInfo turn each row into a NewsInfo
 * and look up that row's user and type through UserInfoService and TypeService. Writes go through
 * DBHelper.ExecuteCommand and return the affected row count, and most reads take a state value
 * that filters the rows returned.
 */
using System.Collections.Generic;
using Models;
using System.Data.SqlClient;
using System.Data;


namespace DAL
{
    public class NewsService
    {
        /// <summary>
        /// 添加新闻
        /// </summary>
        /// <param name="news"></param>
        /// <returns></returns>
        public static int add_news(NewsInfo news)
        {
            int state=0;
            // The state column is always inserted as 0, whatever news.State holds; only
            // modify_state changes it afterwards.
            string sql = "insert into News (newtitle,newcontent,userid,typeid,remake,createtime,image,state) values (@title,@content,@userid,@typeid,@remake,@createtime,@image,0)";
            // Remark and Image fall back to "" because SQL Server reports a parameter with a null
            // value as not supplied. Title, content and createtime must therefore be non-null.
            SqlParameter[] values={
                new SqlParameter("@title",news.Newtitle),
                new SqlParameter("@content",news.Newcontent),
                new SqlParameter("@userid",news.Userid),
                new SqlParameter("@typeid",news.Typeid),
                new SqlParameter("@remake",news.Remark ?? ""),
                new SqlParameter("@createtime",news.Createtime),
                new SqlParameter("@image",news.Image ?? "")
                };
            try
            {
                state = DBHelper.ExecuteCommand(sql,values);
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            // On success this holds the insert's affected row count, normally 1.
            return state;

        }

        /// <summary>
        /// 根据新闻编号查询
        /// </summary>
        /// <param name="newid"></param>
        /// <returns></returns>
        public static NewsInfo select_by_newid(int newid)
        {
            // For example, newid 7 gives "select * from News where newid=7 ".
            string sql = string.Format("select * from News where newid={0} ",newid);
            // return_NewInfo never returns null, so an unknown id yields a NewsInfo with default
            // field values.
            return return_NewInfo(sql);
        }

        /// <summary>
        /// 根据新闻编号和新闻状态查询
        /// </summary>
        /// <param name="newid"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static NewsInfo select_by_newid(int newid,int state)
        {
            string sql = string.Format("select * from News where newid={0} and state={1}", newid,state);
            return return_NewInfo(sql);
        }

        /// <summary>
        /// 根据新闻类别查询  状态
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_by_typeid(int typeid,int state)
        {
            string sql = string.Format("select * from News where typeid={0} and state = {1}", typeid,state);
            return return_List(sql);
        }


        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="time"></param>
        /// <param name="newid"></param>
        /// <returns></returns>
        public static int modify_state(int state,string time,int newid)
        {
            // State and newid are ints formatted into the text, and only the time goes in as a
            // parameter. Each call also overwrites newtime, with null becoming "".
            string sql = string.Format("update News set  newtime = @newtime,state={0} where newid ={1} ", state, newid);
            SqlParameter[] values = { new SqlParameter("@newtime", time ?? "") };
            int result = DBHelper.ExecuteCommand(sql, values);
            return result;

        }


        public static int modify(NewsInfo news)
        {
            // Typeid and Newid are formatted in as {0} and {2}, and the text fields go in as
            // parameters. Createtime, newtime, state and readcount are left unchanged.
            string sql = string.Format("update News set newtitle =@title, newcontent = @content, typeid = {0}, remake = @remake, modifytime = @modifytime, image =@image where newid ={2}", news.Typeid, news.Image, news.Newid);
            SqlParameter[] values = {
                new SqlParameter("@title", news.Newtitle ?? ""),
                new SqlParameter("@content", news.Newcontent ?? ""),
                new SqlParameter("@remake", news.Remark ?? ""),
                new SqlParameter("@modifytime", news.Modifytime ?? ""),
                new SqlParameter("@image", news.Image ?? "")
                };
            int result = DBHelper.ExecuteCommand(sql, values);
            return result;

        }


        public static int delete(int newid)
        {
            string sql = string.Format("delete from News where newid = {0}", newid);
            // Returns 0 when no row has that id.
            int result = DBHelper.ExecuteCommand(sql);
            return result;
        }

        /// <summary>
        /// 状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_by_state(int state)
        {
            // Rows are sorted by readcount, most read first.
            string sql = string.Format("select * from News where state={0} order by readcount desc", state);
            return return_List(sql);
        }

        public static DataTable select_all(int state) 
        {

            string sql = string.Format("select * from News where  state = {0}", state);
            // Returns the raw table without mapping it to NewsInfo, so no user or type lookups
            // run.
            DataTable dt = DBHelper.GetDataSet(sql);
            return dt;
        }

       

        /// <summary>
        /// 选取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<NewsInfo> selectbytypeid(int id)
        {
           
            // The int is concatenated into the text, so id 3 gives "...typeid=3". There is no
            // state filter, so rows in every state come back.
            string sql = "select * from News where typeid=" + id;
            return return_List(sql);
        }

        /// <summary>
        /// 选取
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_by_userid(int userid)
        {

            // There is no state filter here; select_by_userid_and_state is the variant that also
            // narrows by state.
            string sql = "select * from News where userid=" + userid;
            return return_List(sql);
        }


        /// <summary>
        /// 根据用户编号、状态查询
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_by_userid_and_state(int userid,int state)
        {

            string sql = "select * from News where userid=" + userid+ " and state ="+state;
            return return_List(sql);
        }

        /// <summary>
        /// 返回新闻集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static List<NewsInfo> return_List(string sql)
        {
            // Passes an empty parameter array, so AddRange adds nothing and the text runs as
            // written.
            return return_List(sql, new SqlParameter[0]);
        }

        private static List<NewsInfo> return_List(string sql, params SqlParameter[] values)
        {
            NewsInfo news = null;
            // The table is filled completely before the loop starts. That lets the per-row lookups
            // below run on the shared connection, which an open DataReader here would block.
            DataTable dt = DBHelper.GetDataSet(sql, values);
            List<NewsInfo> list = new List<NewsInfo>();
            foreach (DataRow row in dt.Rows)
            {
                news = new NewsInfo();
                // The direct casts need non-null values: DBNull in newtitle, newcontent, remake or
                // any int column throws InvalidCastException. The time and image columns use
                // ToString instead, which turns DBNull into "".
                news.Newid = (int)row["newid"];
                news.Newtitle = (string)row["newtitle"];
                news.Newcontent = (string)row["newcontent"];
                news.Newtime = row["newtime"].ToString();
                // Each row costs two extra queries: 10 news rows mean one select plus 10 user
                // lookups and 10 type lookups.
                news.User = UserInfoService.GetUserInfoById((int)row["userid"]);
                news.Typeid = (int)row["typeid"];
                news.TypeInfo = TypeService.select_by_Typeid((int)row["typeid"]);
                news.Remark = (string)row["remake"];
                news.Modifytime = row["modifytime"].ToString();
                news.Createtime = row["createtime"].ToString();
                news.Image =  row["image"].ToString();
                news.State = (int)row["state"];
                news.Readcount = (int)row["readcount"];
                list.Add(news);
            }
            return list;
        }
       

        /// <summary>
        /// Fills one NewsInfo from every row it gets. With several rows the last row wins, and with
        /// none the default values remain.
        /// </summary>
        public static NewsInfo return_NewInfo(string sql)
        {
            DataTable dt = DBHelper.GetDataSet(sql);
            NewsInfo news = new NewsInfo();
            foreach (DataRow row in dt.Rows)
            {
                news.Newid = (int)row["newid"];
                news.Newtitle = (string)row["newtitle"];
                news.Newcontent = (string)row["newcontent"];
                news.Newtime = row["newtime"].ToString();
                // Unlike return_List, this takes the user from select_by_userid, which sets plain
                // State and Roleid instead of the UserState and UserRole objects. An unknown user
                // gives an empty UserInfo rather than null.
                news.User = UserInfoService.select_by_userid((int)row["userid"]);
                news.Typeid = (int)row["typeid"];
                news.TypeInfo = TypeService.select_by_Typeid((int)row["typeid"]);
                news.Remark = (string)row["remake"];
                news.Modifytime = row["modifytime"].ToString();
                news.Createtime = row["createtime"].ToString();
                news.Image = row["image"].ToString();
                news.State = (int)row["state"];
                news.Readcount = (int)row["readcount"];
            }
            return news;
        }

        /// <summary>
        /// 修改阅读次数
        /// </summary>
        /// <param name="count"></param>
        /// <param name="newid"></param>
        /// <returns></returns>
        public static int modifyReadcount(int count, int newid)
        {
            // Sets an absolute value rather than adding to it, so the caller passes the new total,
            // for example 41 after reading 40.
            string sql = string.Format("update News set readcount={0} where newid ={1}",count,newid);
            int result = DBHelper.ExecuteCommand(sql);
            return result;
        }


        /// <summary>
        /// 查询最新新闻
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_top5_order_newtime(int state)
        {
            // Returns at most 5 rows, newest newtime first, and fewer when fewer rows match.
            string sql = string.Format("select top 5 * from News where state={0} order by newtime desc", state);
            return return_List(sql);
        }

        /// <summary>
        /// 查询阅读量最多的新闻
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_top5_order_readcount(int state)
        {
            string sql = string.Format("select top 5 * from News where state={0} order by readcount desc", state);
            return return_List(sql);
        }

        /// <summary>
        /// 根据标题查询新闻
        /// </summary>
        /// <param name="title"></param>
        /// <param name="typeid"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_by_newtitle(string title,int typeid,int state)
        {
            // The title is joined into a LIKE pattern on the server. An empty title, which null
            // also becomes, matches every non-null title of that type and state, and any % or _
            // inside the title act as wildcards.
            string sql =string.Format( "select * from News where newtitle like '%' + @title + '%' and typeid ={0} and state={1} order by readcount desc", typeid,state);
            SqlParameter[] values = { new SqlParameter("@title", title ?? "") };
            return return_List(sql, values);
        }
        /// <summary>
        /// 根据类别查询最新5条
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static List<NewsInfo> select_top5_by_typeid( int typeid)  
        {

            // State is fixed at 1 here, unlike the other queries, which take it as an argument.
            string sql = "select top 5  *  from News where typeid=" + typeid + " and state = 1 order by newtime desc";
            return return_List(sql);
        }
        
    }
}
