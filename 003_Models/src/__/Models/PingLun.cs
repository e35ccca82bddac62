/*
 * Holds one comment record as plain properties: its own id, the ids of the user who wrote it and
 * of the news item it belongs to, a title, the text, a creation time kept as a string rather than
 * a DateTime, and an integer state. Each property only reads and writes its private field, with no
 * checks.
 */
namespace Models
{
    /// <summary>
    /// 评论
    /// </summary>
    public class PingLun
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private int userid;

        public int Userid
        {
            get { return userid; }
            set { userid = value; }
        }
        private int newid;

        public int Newid
        {
            get { return newid; }
            set { newid = value; }
        }
        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string contents;

        public string Contents
        {
            get { return contents; }
            set { contents = value; }
        }
        private string createtime;

        public string Createtime
        {
            get { return createtime; }
            set { createtime = value; }
        }
        private int state;

        public int State
        {
            get { return state; }
            set { state = value; }
        }
    }
}
