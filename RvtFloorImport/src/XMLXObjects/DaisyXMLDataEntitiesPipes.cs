/*
 * Holds the Pipe entries and a Quantity attribute for XmlSerializer. Neither is derived from the
 * other.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesPipes
    {

        private DaisyXMLDataEntitiesPipesPipe[] pipeField;

        private string quantityField;

        /// <summary>
        /// Each item is written as a sibling Pipe element with no wrapper. A null array writes
        /// none.
        /// </summary>
        [XmlElementAttribute("Pipe")]
        public DaisyXMLDataEntitiesPipesPipe[] Pipe
        {
            get
            {
                return this.pipeField;
            }
            set
            {
                this.pipeField = value;
            }
        }

        /// <summary>
        /// Kept as xs:integer text and never compared with Pipe.Length.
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
