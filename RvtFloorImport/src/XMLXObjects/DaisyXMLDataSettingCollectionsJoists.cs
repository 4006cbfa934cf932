/*
 * Maps the Joists settings element: a nested Products element listing product IDs and an optional
 * Depth attribute, with DepthSpecified deciding whether Depth is written.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollectionsJoists
    {

        private DaisyXMLDataSettingCollectionsJoistsProducts productsField;

        private decimal depthField;

        /// <summary>
        /// While this flag is false, Depth is not written, even if it is non-zero; on read,
        /// XmlSerializer sets the flag when the Depth attribute is present.
        /// </summary>
        private bool depthFieldSpecified;

        /// <summary>
        /// Serialized as a child element named Products, and left out while null.
        /// </summary>
        public DaisyXMLDataSettingCollectionsJoistsProducts Products
        {
            get
            {
                return this.productsField;
            }
            set
            {
                this.productsField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        /// <summary>
        /// XmlIgnore hides the flag from the XML; it is linked to Depth by the Depth plus Specified
        /// name, so both must be renamed together.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool DepthSpecified
        {
            get
            {
                return this.depthFieldSpecified;
            }
            set
            {
                this.depthFieldSpecified = value;
            }
        }
    }
}
