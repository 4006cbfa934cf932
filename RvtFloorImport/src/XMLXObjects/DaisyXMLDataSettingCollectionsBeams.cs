/*
 * Maps the Beams settings element: a nested Products element listing product IDs and an optional
 * Depth attribute, with DepthSpecified deciding whether Depth is written.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollectionsBeams
    {

        private DaisyXMLDataSettingCollectionsBeamsProducts productsField;

        private decimal depthField;

        /// <summary>
        /// Depth is written only while this flag is true; XmlSerializer sets it on read when the
        /// attribute is present. Setting Depth alone does not set it.
        /// </summary>
        private bool depthFieldSpecified;

        /// <summary>
        /// Serialized as a child element named Products; null leaves it out.
        /// </summary>
        public DaisyXMLDataSettingCollectionsBeamsProducts Products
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
        /// XmlIgnore keeps the flag out of the XML, and the serializer matches it to Depth by name.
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
