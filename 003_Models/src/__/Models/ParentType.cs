/*
 * Pairs a Parenttypeid with a Parenttypename; both properties simply read and write their fields,
 * with no checks on null or range.
 */
namespace Models
{
    public class ParentType
    {
        private int parenttypeid;

        public int Parenttypeid
        {
            get { return parenttypeid; }
            set { parenttypeid = value; }
        }
        private string parenttypename;

        public string Parenttypename
        {
            get { return parenttypename; }
            set { parenttypename = value; }
        }
    }
}
