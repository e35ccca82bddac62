/*
 * Builds a fresh database once per test run, before any test runs. It makes a random folder under
 * the temp path, points DataDirectory at it, and runs news.sql batch by batch through DBHelper.
 * The helpers below create users, categories and news through the BLL and read the new row's id
 * back. All tests share this one database, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BLL;
using DAL;
using Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// 测试数据库：整个测试运行只在新的临时 DataDirectory 中用 news.sql 建一次库
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// One timestamp string, taken once, used for every time column the tests fill in.
        /// </summary>
        public static readonly string Now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// Runs once, when the test assembly loads, before any test code.
        /// </summary>
        [ModuleInitializer]
        public static void Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Set before the first DBHelper call, so the database is built in the new folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            string script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "news.sql"));
            // Splits on lines that hold only "go" in any case; Multiline makes ^ and $ match each
            // line. For example, "create table A\ngo\ncreate table B" gives two batches.
            foreach (string batch in Regex.Split(script, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                // Skips blank pieces, such as the one left after a trailing go line.
                if (batch.Trim() != "")
                {
                    DBHelper.ExecuteCommand(batch);
                }
            }
        }

        /// <summary>
        /// 注册用户（密码 pw），返回用户编号
        /// </summary>
        public static int NewUser(string loginname, int roleid)
        {
            UserInfoManager.InsertUserInfo(loginname, loginname, "pw", loginname + "@news.cn", roleid, "", Now);
            // Gets the id back by logging in with the fixed password, so each loginname must be
            // unique.
            return UserInfoManager.CheckLogin(loginname, "pw").Userid;
        }

        /// <summary>
        /// 添加分类，返回分类编号
        /// </summary>
        public static int NewType(string typetitle, int parenttypeid)
        {
            TypeManager.InsertTypeInfo(typetitle, "说明", Now, 1, parenttypeid);
            // Single() throws if the title already exists, so each category title is used only
            // once per run.
            return TypeManager.select_by_typetitle(typetitle).Single().Typeid;
        }

        /// <summary>
        /// 添加新闻（未审核），返回新闻编号
        /// </summary>
        public static int NewNews(int userid, int typeid, string title)
        {
            NewsInfo news = new NewsInfo();
            news.Newtitle = title; news.Newcontent = "内容"; news.Userid = userid; news.Typeid = typeid;
            news.Remark = ""; news.Createtime = Now; news.Image = "a.jpg";
            NewsInfomessage.add_news(news);
            // Assumes the user's list ends with the row just added.
            return NewsInfomessage.select_by_userid(userid).Last().Newid;
        }
    }
}
