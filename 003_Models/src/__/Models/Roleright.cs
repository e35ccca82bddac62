/*
 * Pairs a Roleid with a Funid, plus its own Id, as plain int properties; nothing here resolves
 * either id to another record.
 */
namespace Models
{
   
    /// <summary>
    /// roleright
    /// </summary>
    public class Roleright
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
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
    }
}
