/*
 * Maps an XML element whose repeated Sacrificial children become an array through XmlSerializer,
 * together with an integer Quantity attribute that is stored as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesSacrificials
    {

        /// <summary>
        /// XmlElement makes each array item a direct Sacrificial child with no wrapper element;
        /// null means no children were read, and none will be written.
        /// </summary>
        private DaisyXMLDataEntitiesSacrificialsSacrificial[] sacrificialField;

        private string quantityField;

        [XmlElementAttribute("Sacrificial")]
        public DaisyXMLDataEntitiesSacrificialsSacrificial[] Sacrificial
        {
            get
            {
                return this.sacrificialField;
            }
            set
            {
                this.sacrificialField = value;
            }
        }

        /// <summary>
        /// A string is used because xs:integer is unbounded; a null value omits the attribute, and
        /// nothing here checks it against the Sacrificial count.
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
