/*
 * Flat row holding one function (id, name, url, menu position) together with the role that holds
 * it and a user in that role. The tests read users' menus and rights through lists of these rows.
 */
namespace Models
{
    /// <summary>
    /// 用户权限视图
    /// </summary>
    public class viewUserRightInfo
    {
        private string rolename;

        public string Rolename
        {
            get { return rolename; }
            set { rolename = value; }
        }
        private int roleid;

        public int Roleid
        {
            get { return roleid; }
            set { roleid = value; }
        }
        private int funid;

        public int Funid
        {
            get { return funid; }
            set { funid = value; }
        }
        private string funname;

        public string Funname
        {
            get { return funname; }
            set { funname = value; }
        }
        private string funurl;

        public string Funurl
        {
            get { return funurl; }
            set { funurl = value; }
        }
        private int displayid;

        public int Displayid
        {
            get { return displayid; }
            set { displayid = value; }
        }
        /// <summary>
        /// Funid of the parent menu entry. The tests give top-level entries 0 and give children
        /// their parent's id, e.g. 101 and 102 under 100.
        /// </summary>
        private int fatherid;

        public int Fatherid
        {
            get { return fatherid; }
            set { fatherid = value; }
        }
        private int userid;

        public int Userid
        {
            get { return userid; }
            set { userid = value; }
        }
        private string username;

        public string Username
        {
            get { return username; }
            set { username = value; }
        }
    }
}
