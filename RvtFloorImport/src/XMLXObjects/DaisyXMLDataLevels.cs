/*
 * Maps the element listing building levels: a NumberOfLevels attribute holding integer text, plus
 * repeated Level children read into an array.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataLevels
    {

        /// <summary>
        /// Integer text kept as a string; nothing here checks it against Level.Length, so whoever
        /// adds or removes levels must update it.
        /// </summary>
        private string numberOfLevelsField;

        private DaisyXMLDataLevelsLevel[] levelField;

        [XmlAttributeAttribute(DataType = "integer")]
        public string NumberOfLevels
        {
            get
            {
                return this.numberOfLevelsField;
            }
            set
            {
                this.numberOfLevelsField = value;
            }
        }

        /// <summary>
        /// Each item is written as a direct Level child with no wrapper element, in array order; a
        /// null array writes none.
        /// </summary>
        [XmlElementAttribute("Level")]
        public DaisyXMLDataLevelsLevel[] Level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
            }
        }
    }
}
