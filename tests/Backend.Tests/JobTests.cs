/*
 * One xUnit fact per feature, each calling the BLL against the single database built by Db.
 * Nothing is reset between tests, so each test uses its own login names, category titles and
 * function ids. This keeps counts and lookups from picking up other tests' rows.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using BLL;
using DAL;
using Models;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// 每项功能一个测试，经 BLL 访问数据库
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void SignUpAndLogIn()
        {
            // Insert returns the affected row count. A wrong password gives null rather than an
            // exception.
            Assert.Equal(1, UserInfoManager.InsertUserInfo("张三", "zhangsan", "123", "z@news.cn", 2, null, Db.Now));
            Assert.Equal("张三", UserInfoManager.CheckLogin("zhangsan", "123").Username);
            Assert.Null(UserInfoManager.CheckLogin("zhangsan", "456"));
        }

        [Fact]
        public void ManageUsers()
        {
            int id = Db.NewUser("lisi", 2);
            // The list joins the role and state, so role 2 shows as 编辑 and a new user's state as
            // 启用.
            UserInfo user = UserInfoManager.GetAllUserInfo().Single(u => u.Userid == id);
            Assert.Equal("编辑", user.UserRole.Rolename);
            Assert.Equal("启用", user.UserState.Statename);
            // GetUserInfoBySql runs caller-supplied SQL with its parameters.
            Assert.Equal("lisi", UserInfoService.GetUserInfoBySql("select * from UserInfo where userid=@userid", new SqlParameter("@userid", id)).Single().Loginname);
            UserInfoManager.ModifyUserInfo(id, "李四", "lisi", "l@news.cn", 1, "备注");
            Assert.Equal(1, UserInfoManager.GetUserInfoById(id).UserRole.Roleid);
            Assert.Equal(id, UserInfoManager.GetUserInfoByName("李四").Single().Userid);
            UserInfoManager.DeleteUserInfo(id);
            // Once the user is deleted, lookup by id returns null.
            Assert.Null(UserInfoManager.GetUserInfoById(id));
        }

        [Fact]
        public void OwnProfileAndPassword()
        {
            int id = Db.NewUser("wangwu", 2);
            // ModifyUser changes the loginname and password together, so the next login must use
            // the new pair.
            UserInfoManager.ModifyUser(id, "王五", "wangwu2", "pw2", "w@news.cn", "个人", Db.Now);
            Assert.Equal("王五", UserInfoManager.CheckLogin("wangwu2", "pw2").Username);
            Assert.Equal(1, UserInfoManager.ModifyPassword(id, "pw3"));
            Assert.Null(UserInfoManager.CheckLogin("wangwu2", "pw2"));
            Assert.NotNull(UserInfoManager.CheckLogin("wangwu2", "pw3"));
        }

        [Fact]
        public void RolesAndRights()
        {
            // Role 3 exists but is not in the GetAllRoles list.
            Assert.Equal(new[] { 1, 2 }, RoleManager.GetAllRoles().Select(r => r.Roleid));
            Assert.Equal("超级管理员", RoleManager.GetRoleById(3).Rolename);
            Assert.Equal(1, RolerightManager.add_roleRight(3, 7));
            Assert.Equal(7, RolerightManager.select_by_roleid(3).Single().Funid);
            // Deleting returns 1, so role 3 held only the right added just above.
            Assert.Equal(1, RolerightManager.delete_by_roleid(3));
            Assert.Empty(RolerightManager.select_by_roleid(3));
        }

        [Fact]
        public void UserMenuAndRights()
        {
            // Menu tree: 100 is top level (fatherid 0), and 101 and 102 are its children.
            DBHelper.ExecuteCommand("insert into Funinfo (funid, funname, funurl, fatherid, displayid) values (100, '新闻管理', '', 0, 1), (101, '写新闻', 'add.aspx', 100, 1), (102, '审核', 'check.aspx', 100, 2);");
            int editor = Db.NewUser("zhaoliu", 2);
            Db.NewUser("admin", 1);
            // The editor role gets 100 and 101; role 1 gets only 102.
            RolerightManager.add_roleRight(2, 100);
            RolerightManager.add_roleRight(2, 101);
            RolerightManager.add_roleRight(1, 102);
            Assert.Equal("新闻管理", Funinfomessage.select_by_funid(100).Single().Funname);
            Assert.Equal(new[] { 101, 102 }, Funinfomessage.select_by_fatherid(100).Select(f => f.Funid));
            // Of the children of 100, only those the editor's role holds come back: 101 but not
            // 102.
            Assert.Equal("add.aspx", viewUserRightInfoManager.GetAllParentNodeInfoByUserId(100, editor).Single().Funurl);
            // Sorted before comparing; the order of select_by_userid is not checked.
            Assert.Equal(new[] { 100, 101 }, viewUserRightInfoManager.select_by_userid(editor).Select(v => v.Funid).OrderBy(f => f));
            Assert.Contains(viewUserRightInfoManager.select_by_roleid(2), v => v.Funid == 101 && v.Username == "zhaoliu");
        }

        [Fact]
        public void Categories()
        {
            // A count of 2 below means these are the only parent types.
            DBHelper.ExecuteCommand("insert into ParentType (parenttypeid, parenttypename) values (0, '首页'), (7, '国际');");
            int id = Db.NewType("体育", 7);
            TypeInfo type = TypeManager.GetAllTypeInfo().Single(t => t.Typeid == id);
            Assert.Equal("国际", type.Parent.Parenttypename);
            Assert.Equal("启用", type.TypeState.Statename);
            // select_by_parenttypeid gives one TypeInfo; selectbyparenttypeid gives a list.
            Assert.Equal(id, TypeManager.select_by_parenttypeid(7).Typeid);
            Assert.Equal(id, TypeManager.selectbyparenttypeid(7).Single().Typeid);
            TypeManager.ModifyType(id, "足球", "说明", 1, 7);
            Assert.Equal(id, TypeManager.select_by_typetitle("足球").Single().Typeid);
            // The left argument runs first and creates 头条 under parent 0, which the call with no
            // argument then returns.
            Assert.Equal(Db.NewType("头条", 0), Typemessage.select_by_parentid().Typeid);
            Assert.Equal("国际", ParentTypeManager.GetParentTypeById(7).Parenttypename);
            Assert.Equal(2, ParentTypeManager.GetParentType().Count);
            Assert.Equal("禁用", StateManager.GetStateById(0).Statename);

            int news = Db.NewNews(Db.NewUser("sunqi", 2), id, "比赛");
            // Delete returns 0 while a news item still uses the category, and 1 once that item is
            // gone.
            Assert.Equal(0, TypeManager.DeleteType(id));
            NewsInfomessage.delete(news);
            Assert.Equal(1, TypeManager.DeleteType(id));
            Assert.Empty(TypeManager.select_by_typetitle("足球"));
        }

        [Fact]
        public void WriteAndEditNews()
        {
            int user = Db.NewUser("zhouba", 2);
            int type = Db.NewType("财经", 1), other = Db.NewType("科技", 1);
            int id = Db.NewNews(user, type, "股市");
            NewsInfo news = NewsInfomessage.select_by_newsid(id);
            Assert.Equal(type, news.Typeid);
            Assert.Equal("zhouba", news.User.Loginname);
            news.Newtitle = "股市大涨"; news.Newcontent = "新内容"; news.Typeid = other; news.Image = "b.png"; news.Modifytime = Db.Now;
            Assert.Equal(1, NewsInfomessage.modify(news));
            news = NewsInfomessage.select_by_newsid(id);
            // After modify, the joined category shows the new type's title.
            Assert.Equal(("股市大涨", "新内容", "科技", "b.png"), (news.Newtitle, news.Newcontent, news.TypeInfo.Typetitle, news.Image));

            Db.NewNews(user, type, "汇率");
            news = new NewsInfo();
            // Image and Remark are left unset, and the insert still returns 1.
            news.Newtitle = "无图"; news.Newcontent = "内容"; news.Userid = user; news.Typeid = type; news.Createtime = Db.Now;
            Assert.Equal(1, NewsInfomessage.add_news(news));
            // Removes the image-less item, the last in the user's list.
            NewsInfomessage.delete(NewsInfomessage.select_by_userid(user).Last().Newid);
            // Publishing 股市 leaves 汇率 as the only one of the two remaining items still in state 0.
            NewsInfomessage.modify_state(1, Db.Now, id);
            Assert.Equal(2, NewsInfomessage.select_by_userid(user).Count);
            Assert.Equal("汇率", NewsInfomessage.select_by_userid_and_state(user, 0).Single().Newtitle);
            Assert.Equal(1, NewsInfomessage.delete(id));
            Assert.Equal("汇率", NewsInfomessage.select_by_userid(user).Single().Newtitle);
        }

        [Fact]
        public void ReviewAndPublishNews()
        {
            // New news starts in state 0. modify_state(1, time, id) moves it from the state 0 list
            // to the state 1 list.
            int id = Db.NewNews(Db.NewUser("wujiu", 2), Db.NewType("待审", 1), "待审新闻");
            Assert.Contains(NewsInfomessage.select_by_state(0), n => n.Newid == id);
            Assert.Equal(1, NewsInfomessage.modify_state(1, Db.Now, id));
            Assert.DoesNotContain(NewsInfomessage.select_by_state(0), n => n.Newid == id);
            Assert.Contains(NewsInfomessage.select_by_state(1), n => n.Newid == id);
        }

        /// <summary>
        /// 前 5 条按最新或阅读量排序；标题模糊查询只在所给分类和状态中
        /// </summary>
        [Fact]
        public void FrontPageAndReading()
        {
            int user = Db.NewUser("zhengshi", 2);
            int type = Db.NewType("国内", 1), other = Db.NewType("国外", 1);
            List<int> ids = new List<int>();
            // Six published items. Item i gets publish date 2099-01-0(i+1) and readcount 1000000 -
            // i, e.g. i=0 gives 2099-01-01 and 1000000, i=5 gives 2099-01-06 and 999995.
            for (int i = 0; i < 6; i++)
            {
                ids.Add(Db.NewNews(user, type, "头条" + i));
                NewsInfomessage.modify_state(1, "2099-01-0" + (i + 1), ids[i]);
                Assert.Equal(1, NewsInfomessage.modifyReadcount(1000000 - i, ids[i]));
            }
            // A published item in another category and an unpublished one in this category.
            // Neither should show in the category and state queries below.
            NewsInfomessage.modify_state(1, Db.Now, Db.NewNews(user, other, "头条外"));
            Db.NewNews(user, type, "头条未发");

            // Latest publish dates first: ids[5] down to ids[1].
            List<int> newest = Enumerable.Reverse(ids).Take(5).ToList();
            Assert.Equal(newest, NewsInfomessage.select_top5_order_newtime(1).Select(n => n.Newid));
            // By readcount descending: ids[0] through ids[4].
            Assert.Equal(ids.Take(5), NewsInfomessage.select_top5_order_readcount(1).Select(n => n.Newid));
            Assert.Equal(newest, NewsInfomessage.select_top5_by_typeid(type).Select(n => n.Newid));
            // All six published items in the category; the unpublished one is left out.
            Assert.Equal(6, NewsInfomessage.select_by_typeid_guojing(type, 1).Count);
            // Only the six match 条 within this category and state 1, in insertion order.
            Assert.Equal(ids, NewsInfomessage.select_by_newtitle("条", type, 1).Select(n => n.Newid));
            Assert.Equal(1000000, NewsInfomessage.select_by_newsid(ids[0]).Readcount);
        }

        [Fact]
        public void Comments()
        {
            int user = Db.NewUser("pinglun", 2);
            int news = Db.NewNews(user, Db.NewType("评论", 1), "有评论");
            PingLun pl = new PingLun();
            // Fixed creation times make the order checked below predictable.
            pl.Userid = user; pl.Newid = news; pl.Title = "好"; pl.Contents = "写得好"; pl.Createtime = "2026-01-01 08:00:00"; pl.State = 1;
            Assert.Equal(1, PingLunmessage.add_pinglun(pl));
            pl.Title = "再评"; pl.Createtime = "2026-01-02 08:00:00";
            // The same object is inserted again with a new title and a later time, giving a second
            // row.
            PingLunmessage.add_pinglun(pl);
            List<PingLun> list = PingLunmessage.select_all(news);
            // The list comes newest first: 再评 (01-02) before 好 (01-01).
            Assert.Equal(new[] { "再评", "好" }, list.Select(p => p.Title));
            // list[0] is 再评, so 好 is left.
            Assert.Equal(1, PingLunmessage.delete_by_id(list[0].Id));
            Assert.Equal("好", PingLunmessage.select_all(news).Single().Title);
        }
    }
}
