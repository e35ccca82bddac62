/*
 * Holds one user record as a property bag: each property reads and writes its own private field
 * with no checks. The ints State and Roleid sit beside the State object UserState and the Role
 * object UserRole, and no code here keeps an id and its object in step. Modifytime and Createtime
 * are strings, stored without parsing or format checks.
 */
namespace Models
{
    public class UserInfo
    {
        private System.Int32 userid;

        public System.Int32 Userid
        {
            get { return userid; }
            set { userid = value; }
        }
        private System.String username;

        public System.String Username
        {
            get { return username; }
            set { username = value; }
        }
        private System.String loginname;

        public System.String Loginname
        {
            get { return loginname; }
            set { loginname = value; }
        }
        private System.String password;

        public System.String Password
        {
            get { return password; }
            set { password = value; }
        }
        private System.String email;

        public System.String Email
        {
            get { return email; }
            set { email = value; }
        }
        private System.Int32 state;

        public System.Int32 State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Roleid and UserRole are set independently; UserRole stays null until assigned, so
        /// reading it after setting only Roleid yields null.
        /// </summary>
        private System.Int32 roleid;

        public System.Int32 Roleid
        {
            get { return roleid; }
            set { roleid = value; }
        }
        private System.String remark;

        public System.String Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private System.String modifytime;

        public System.String Modifytime
        {
            get { return modifytime; }
            set { modifytime = value; }
        }
        private System.String createtime;

        public System.String Createtime
        {
            get { return createtime; }
            set { createtime = value; }
        }

        /// <summary>
        /// UserState is independent of the int State; assigning one leaves the other as it was.
        /// </summary>
        private State userState;

        public State UserState
        {
            get { return userState; }
            set { userState = value; }
        }

        private Role userRole;

        public Role UserRole
        {
            get { return userRole; }
            set { userRole = value; }
        }
       
    }
}
