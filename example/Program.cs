/*
 * Runs the business layer end to end and prints each result. It points DataDirectory at a data
 * folder and builds the database from news.sql when news.mdf is absent. It then registers and logs
 * in a user, adds a category, adds a news item and changes its state, lists the latest items, and
 * adds and lists a comment. Each step feeds the next: the user, category and news ids are read
 * back from queries and reused, and every record shares one timestamp string.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BLL;
using DAL;
using Models;

namespace Example
{
    /// <summary>
    /// 示例：像网站页面一样调用 BLL，并打印每一步的结果
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // The first argument, if given, names the folder; otherwise a random name under the
            // temp directory gives a new, empty folder, so the database gets built.
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            Directory.CreateDirectory(folder);
            // This must come before any database call, because the connection resolves
            // |DataDirectory| in its file path from this value.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            Console.WriteLine("数据库: " + Path.Combine(folder, "news.mdf"));
            if (!File.Exists(Path.Combine(folder, "news.mdf")))
            {
                CreateDatabase();
            }
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            Console.WriteLine("注册: " + UserInfoManager.InsertUserInfo("张三", "zhangsan", "123456", "zhangsan@news.cn", 2, "", time));
            UserInfo user = UserInfoManager.CheckLogin("zhangsan", "123456");
            Console.WriteLine("登录: 用户 " + user.Userid + " " + user.Username);
            Console.WriteLine("密码错误登录: " + (UserInfoManager.CheckLogin("zhangsan", "654321") == null ? "null" : "成功"));

            Console.WriteLine("添加分类: " + TypeManager.InsertTypeInfo("国内", "国内新闻", time, 1, 0));
            TypeInfo type = TypeManager.select_by_typetitle("国内").Last();
            Console.WriteLine("分类: " + type.Typeid + " " + type.Typetitle);

            NewsInfo news = new NewsInfo();
            news.Newtitle = "新闻网上线"; news.Newcontent = "今天新闻网正式上线。"; news.Userid = user.Userid;
            news.Typeid = type.Typeid; news.Remark = ""; news.Createtime = time; news.Image = "a.jpg";
            Console.WriteLine("添加新闻: " + NewsInfomessage.add_news(news));
            // add_news returns no id, so the item is found again among this user's items with
            // state 0, and the last one is taken; Last throws if none match.
            news = NewsInfomessage.select_by_userid_and_state(user.Userid, 0).Last();
            Console.WriteLine("发布新闻 " + news.Newid + ": " + NewsInfomessage.modify_state(1, time, news.Newid));

            Console.WriteLine("最新新闻:");
            foreach (NewsInfo n in NewsInfomessage.select_top5_order_newtime(1))
            {
                Console.WriteLine("  " + n.Newid + " " + n.Newtitle + " 作者: " + n.User.Username + " 分类: " + n.TypeInfo.Typetitle + " 发布: " + n.Newtime);
            }

            PingLun pl = new PingLun();
            pl.Userid = user.Userid; pl.Newid = news.Newid; pl.Title = "祝贺"; pl.Contents = "祝贺上线！"; pl.Createtime = time; pl.State = 1;
            Console.WriteLine("添加评论: " + PingLunmessage.add_pinglun(pl));
            Console.WriteLine("新闻 " + news.Newid + " 的评论:");
            foreach (PingLun p in PingLunmessage.select_all(news.Newid))
            {
                Console.WriteLine("  " + p.Id + " " + p.Title + ": " + p.Contents + " " + p.Createtime);
            }
        }

        /// <summary>
        /// 用 news.sql 建库，一次执行 go 之间的一批
        /// </summary>
        private static void CreateDatabase()
        {
            string script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "news.sql"));
            // Multiline makes ^ and $ match at each line, so only a line holding nothing but go,
            // in any case, splits batches; the \s* also absorbs a trailing \r.
            foreach (string batch in Regex.Split(script, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim() != "")
                {
                    DBHelper.ExecuteCommand(batch);
                }
            }
            Console.WriteLine("已用 news.sql 建库");
        }
    }
}
