/*
 * Maps an XML element whose repeated Rimboard children become an array through XmlSerializer, with
 * the number of items given separately as an integer attribute kept as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesRimboards
    {

        /// <summary>
        /// With XmlElement on the array, each item is written as a bare Rimboard sibling with no
        /// wrapper element; a null array writes none and stays null on read when none are present.
        /// </summary>
        private DaisyXMLDataEntitiesRimboardsRimboard[] rimboardField;

        private string quantityField;

        [XmlElementAttribute("Rimboard")]
        public DaisyXMLDataEntitiesRimboardsRimboard[] Rimboard
        {
            get
            {
                return this.rimboardField;
            }
            set
            {
                this.rimboardField = value;
            }
        }

        /// <summary>
        /// Kept as a string because xs:integer has no size limit; nothing here keeps it equal to
        /// the array length, so whoever fills Rimboard must set both.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}
