/*
 * Maps the Products element under Joists: repeated Product children read into an array, and a
 * Quantity attribute whose integer value is kept as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollectionsJoistsProducts
    {

        /// <summary>
        /// Items are written as direct Product children with no wrapper, in array order; a null
        /// array writes no Product elements.
        /// </summary>
        private DaisyXMLDataSettingCollectionsJoistsProductsProduct[] productField;

        private string quantityField;

        [XmlElementAttribute("Product")]
        public DaisyXMLDataSettingCollectionsJoistsProductsProduct[] Product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        /// <summary>
        /// The attribute holds xs:integer text; nothing here updates it when the array changes, so
        /// callers set it themselves.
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
