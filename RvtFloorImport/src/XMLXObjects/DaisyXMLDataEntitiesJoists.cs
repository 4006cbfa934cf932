/*
 * Holds the Joist entries and a Quantity attribute for XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesJoists
    {

        private DaisyXMLDataEntitiesJoistsJoist[] joistField;

        private string quantityField;

        /// <summary>
        /// Each item is written as a sibling Joist element directly inside this one. A null array
        /// writes none.
        /// </summary>
        [XmlElementAttribute("Joist")]
        public DaisyXMLDataEntitiesJoistsJoist[] Joist
        {
            get
            {
                return this.joistField;
            }
            set
            {
                this.joistField = value;
            }
        }

        /// <summary>
        /// Quantity is read and written as text, independently of Joist.Length.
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
