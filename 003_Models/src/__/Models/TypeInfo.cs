/*
 * Holds one type record as a property bag of private fields behind unchecked get and set
 * properties. It carries ids and linked objects side by side: Parenttypeid with Parent, and the
 * int State with the State object TypeState.
 */
using System;
namespace Models
{
    public class TypeInfo
    {
        private System.Int32 typeid;

        public System.Int32 Typeid
        {
            get { return typeid; }
            set { typeid = value; }
        }
        private System.Int32 state;

        public System.Int32 State
        {
            get { return state; }
            set { state = value; }
        }
        private System.String typetitle;

        public System.String Typetitle
        {
            get { return typetitle; }
            set { typetitle = value; }
        }
        private System.String descrption;

        public System.String Descrption
        {
            get { return descrption; }
            set { descrption = value; }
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
        /// Parenttypeid and Parent.Parenttypeid are stored apart; setting one never updates the
        /// other, and Parent stays null until assigned.
        /// </summary>
        private System.Int32 parenttypeid;

        public System.Int32 Parenttypeid
        {
            get { return parenttypeid; }
            set { parenttypeid = value; }
        }

        private ParentType parent;

        public ParentType Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// The int State property and TypeState.Stateid are independent; nothing here keeps them
        /// equal.
        /// </summary>
        private State typeState;

        public State TypeState
        {
            get { return typeState; }
            set { typeState = value; }
        }
    }
}
