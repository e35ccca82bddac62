/*
 * Business layer for user accounts. The write methods assemble a UserInfo from loose arguments and
 * pass it to UserInfoService, while reads, the login check and delete forward their arguments
 * directly. The write methods differ in which fields they fill and where timestamps come from.
 * ModifyUserInfo and ModifyPassword stamp the local time themselves, while ModifyUser and
 * InsertUserInfo take the time string from the caller.
 */
using System;
using System.Collections.Generic;
using Models;
using DAL;

namespace BLL
{
    public class UserInfoManager
    {
        public static IList<UserInfo> GetAllUserInfo()
        { return UserInfoService.GetAllUserInfo(); }

        public static void ModifyUserInfo(int userid, string username, string loginname, string email, int roleid, string remark)
        {
            UserInfo model = new UserInfo();
            model.Userid = userid; model.Username = username; model.Loginname = loginname;
            // State is set to 1 on every profile update, whatever its previous value.
            model.Email = email; model.Roleid = roleid; model.State = 1;
            model.Remark = remark;
            String time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Modifytime = time;
            UserInfoService.ModifyUserInfo(model);
        }
        public static void ModifyUser(int userid, string username, string loginname, string password, string email, string remark, string modifytime)
        {
            // Unlike ModifyUserInfo, this sets the password but neither Roleid nor State, and the
            // modification time comes from the caller.
            UserInfo model = new UserInfo();
            model.Userid = userid; model.Username = username; model.Loginname = loginname;model.Password = password;
            model.Email = email;
           
            model.Remark = remark;

            model.Modifytime = modifytime;
            UserInfoService.ModifyUser(model);
        }
        public static int ModifyPassword(int userid,string pwd)
        {
            // Only the id, the password and the modification time are set; other fields keep their
            // defaults in the model passed on.
            UserInfo model = new UserInfo();
            model.Userid = userid;
            model.Password = pwd;
            // Same local 24-hour timestamp format as ModifyUserInfo, so both write the
            // modification time identically.
            String time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Modifytime = time;
            return UserInfoService.ModifyPassword(model);
        }

        public static UserInfo GetUserInfoById(int userid)
        {
            return UserInfoService.GetUserInfoById(userid);

        }
        public static IList<UserInfo> GetUserInfoByName(string name)
        {
            return UserInfoService.GetUserInfoByName(name);
        }
        public static UserInfo CheckLogin(string loginname, string password)
        {
            return UserInfoService.CheckLogin(loginname, password);

        }

        public static void DeleteUserInfo(int userid)
        {
            UserInfoService.DeleteUserInfo(userid);
        }
        public static int InsertUserInfo(string username,string loginname,string password,string email,int roleid,string remark,string createtime)
        {
            UserInfo model = new UserInfo();
            model.Username = username; model.Loginname = loginname; model.Password = password;
            // New users start with State 1, the same value ModifyUserInfo sets.
            model.Email = email; model.Roleid = roleid; model.State = 1;
            model.Remark = remark;
            model.Createtime = createtime;
            return UserInfoService.InsertUserInfo(model);
        }

      
    }
}
