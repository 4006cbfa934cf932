/*
 * Maps an XML element holding repeated Wall children as an array, together with a Quantity
 * attribute whose integer value is kept as text.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesWalls
    {

        /// <summary>
        /// Each item is serialized as a direct Wall child with no wrapper element; a null array
        /// produces no Wall elements at all.
        /// </summary>
        private DaisyXMLDataEntitiesWallsWall[] wallField;

        private string quantityField;

        [XmlElementAttribute("Wall")]
        public DaisyXMLDataEntitiesWallsWall[] Wall
        {
            get
            {
                return this.wallField;
            }
            set
            {
                this.wallField = value;
            }
        }

        /// <summary>
        /// The attribute holds xs:integer text and is not tied to the array length; parse it before
        /// doing arithmetic, and leave it null to omit it.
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
