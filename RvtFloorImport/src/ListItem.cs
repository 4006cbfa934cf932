/*
 * Holds a display name paired with either an integer or a string value, plus a separate height
 * string. Each constructor fills only one of the two value fields, so the other keeps its default
 * (0 or null) until its setter assigns it.
 */
namespace RvtFloorImport
{
    public class ListItem
    {
        private string name;
        private int intvalue;
        private string stringvalue;
        private string height;

        public ListItem(string tempname, int tempvalue)
        {
            name = tempname;
            intvalue = tempvalue;
        }

        public ListItem(string tempname, string tempvalue)
        {
            name = tempname;
            stringvalue = tempvalue;
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public int Value
        {
            get
            {
                return intvalue;
            }
            set
            {
                intvalue = value;
            }
        }

        /// <summary>
        /// Neither constructor sets Height, so it stays null until assigned.
        /// </summary>
        public string Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }
        public string Stringvalue
        {
            get
            {
                return stringvalue;
            }
            set
            {
                stringvalue = value;
            }
        }
    }
}
