/*
 * Holds the Hanger entries and a Quantity attribute for XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesHangers
    {

        private DaisyXMLDataEntitiesHangersHanger[] hangerField;

        private string quantityField;

        /// <summary>
        /// Each item becomes a sibling Hanger element with no wrapper. A null array writes none.
        /// </summary>
        [XmlElementAttribute("Hanger")]
        public DaisyXMLDataEntitiesHangersHanger[] Hanger
        {
            get
            {
                return this.hangerField;
            }
            set
            {
                this.hangerField = value;
            }
        }

        /// <summary>
        /// Kept as xs:integer text and never checked against Hanger.Length.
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
