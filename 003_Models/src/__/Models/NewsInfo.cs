/*
 * Holds one news record as a property bag whose properties read and write private fields with no
 * checks. Beside the plain ids it carries two object references, User and TypeInfo, and no code
 * here ties an id to its object, so a caller that fills both must keep them matching. Every time
 * value is a string, stored and returned without parsing.
 */
namespace Models
{
    public class NewsInfo
    {
        private System.Int32 newid;

        public System.Int32 Newid
        {
            get { return newid; }
            set { newid = value; }
        }
        private System.String newtitle;

        public System.String Newtitle
        {
            get { return newtitle; }
            set { newtitle = value; }
        }
        private System.String newcontent;

        public System.String Newcontent
        {
            get { return newcontent; }
            set { newcontent = value; }
        }
        private System.String newtime;

        public System.String Newtime
        {
            get { return newtime; }
            set { newtime = value; }
        }
        private UserInfo user;

        public UserInfo User
        {
            get { return user; }
            set { user = value; }
        }
        /// <summary>
        /// Userid is stored apart from User.Userid; setting either leaves the other unchanged, and
        /// User stays null until assigned.
        /// </summary>
        private System.Int32 userid;

        public System.Int32 Userid
        {
            get { return userid; }
            set { userid = value; }
        }

        private System.Int32 typeid;

        public System.Int32 Typeid
        {
            get { return typeid; }
            set { typeid = value; }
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
        private System.String image;

        public System.String Image
        {
            get { return image; }
            set { image = value; }
        }
        private System.String createtime;

        public System.String Createtime
        {
            get { return createtime; }
            set { createtime = value; }
        }
        private System.Int32 state;

        public System.Int32 State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// TypeInfo is not derived from Typeid; it stays null unless set, and changing Typeid does
        /// not update it.
        /// </summary>
        private TypeInfo typeInfo;

        public TypeInfo TypeInfo
        {
            get { return typeInfo; }
            set { typeInfo = value; }
        }

        /// <summary>
        /// Readcount is a plain int with no increment logic here; its value is only what was last
        /// assigned.
        /// </summary>
        private System.Int32 readcount;

        public System.Int32 Readcount
        {
            get { return readcount; }
            set { readcount = value; }
        }
    }
}
