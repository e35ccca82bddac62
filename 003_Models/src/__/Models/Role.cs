/*
 * Plain data holder for a role: its numeric id and display name.
 */
namespace Models
{
    /// <summary>
    /// 角色
    /// </summary>
    public class Role
    {
        private int roleid;

        public int Roleid
        {
            get { return roleid; }
            set { roleid = value; }
        }
        private string rolename;

        public string Rolename
        {
            get { return rolename; }
            set { rolename = value; }
        }
    }
}
