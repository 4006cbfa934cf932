/*
 * Maps an XML element whose repeated WebBlock children become an array through XmlSerializer, with
 * a separate integer Quantity attribute stored as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesWebBlocks
    {

        /// <summary>
        /// Items are read from and written as direct WebBlock children with no wrapper; null means
        /// none were present, or none will be written.
        /// </summary>
        private DaisyXMLDataEntitiesWebBlocksWebBlock[] webBlockField;

        private string quantityField;

        [XmlElementAttribute("WebBlock")]
        public DaisyXMLDataEntitiesWebBlocksWebBlock[] WebBlock
        {
            get
            {
                return this.webBlockField;
            }
            set
            {
                this.webBlockField = value;
            }
        }

        /// <summary>
        /// The attribute holds xs:integer text; nothing here keeps it equal to the WebBlock count,
        /// so callers set both together.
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
