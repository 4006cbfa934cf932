/*
 * Holds the FloorOpening entries together with a Quantity attribute. XmlSerializer maps both, and
 * no code links the count to the entries.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesFloorOpenings
    {

        private DaisyXMLDataEntitiesFloorOpeningsFloorOpening[] floorOpeningField;

        private string quantityField;

        /// <summary>
        /// Items are written as repeated FloorOpening elements with no wrapper. A null array writes
        /// none.
        /// </summary>
        [XmlElementAttribute("FloorOpening")]
        public DaisyXMLDataEntitiesFloorOpeningsFloorOpening[] FloorOpening
        {
            get
            {
                return this.floorOpeningField;
            }
            set
            {
                this.floorOpeningField = value;
            }
        }

        /// <summary>
        /// Quantity is kept as xs:integer text and is not derived from FloorOpening.Length.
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
