/*
 * Maps the Decking settings element: a single optional Product child rather than an array, and a
 * Required attribute whose integer value is kept as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollectionsDecking
    {

        /// <summary>
        /// Serialized as one child element named Product; it is null after CreateDefault, and a
        /// null value writes no Product element.
        /// </summary>
        private DaisyXMLDataSettingCollectionsDeckingProduct productField;

        private string requiredField;

        public DaisyXMLDataSettingCollectionsDeckingProduct Product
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
        /// The value is integer text, not bool; a null value omits the attribute.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string Required
        {
            get
            {
                return this.requiredField;
            }
            set
            {
                this.requiredField = value;
            }
        }
    }
}
