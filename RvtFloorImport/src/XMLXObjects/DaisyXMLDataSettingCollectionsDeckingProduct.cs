/*
 * Maps the decking Product element, which carries only a ProductID string attribute; XmlSerializer
 * omits the attribute while ProductID is null.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollectionsDeckingProduct
    {

        private string productIDField;

        [XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }
    }
}
