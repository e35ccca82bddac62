/*
 * Pairs a Stateid with a Statename through plain get and set properties that store any value
 * unchecked.
 */
namespace Models
{
    public class State
    {
        private int stateid;

        public int Stateid
        {
            get { return stateid; }
            set { stateid = value; }
        }
        private string statename;

        public string Statename
        {
            get { return statename; }
            set { statename = value; }
        }
    }
}
