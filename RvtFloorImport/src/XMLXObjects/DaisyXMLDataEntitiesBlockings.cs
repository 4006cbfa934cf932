/*
 * Holds only a Quantity attribute, kept as xs:integer text. When Quantity is null, XmlSerializer
 * writes the element with no attributes.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesBlockings
    {

        private string quantityField;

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
