/*
 * Plain property bag: each property reads and writes its own private field with no checks, so null
 * strings and any int value are kept as given.
 */
namespace Models
{
    /// <summary>
    /// funinfo
    /// </summary>
   public class Funinfo
    {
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
        /// <summary>
        /// Fatherid is only an int; nothing here resolves it to another Funinfo or checks that one
        /// exists.
        /// </summary>
        private int fatherid;

        public int Fatherid
        {
            get { return fatherid; }
            set { fatherid = value; }
        }
        private int diaplayid;

        public int Diaplayid
        {
            get { return diaplayid; }
            set { diaplayid = value; }
        }
    }
}
