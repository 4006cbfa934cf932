/*
 * Holds a list of Coordinate elements and a separate NumberOfCoordinates attribute for
 * XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates
    {

        private DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] coordinateField;

        private string numberOfCoordinatesField;

        /// <summary>
        /// Each item is written as a sibling Coordinate element. A null array writes none.
        /// </summary>
        [XmlElementAttribute("Coordinate")]
        public DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] Coordinate
        {
            get
            {
                return this.coordinateField;
            }
            set
            {
                this.coordinateField = value;
            }
        }

        /// <summary>
        /// Stored separately from the Coordinate array. For example, three Coordinate elements with
        /// NumberOfCoordinates="4" read back unchanged, because nothing reconciles the two.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string NumberOfCoordinates
        {
            get
            {
                return this.numberOfCoordinatesField;
            }
            set
            {
                this.numberOfCoordinatesField = value;
            }
        }
    }
}
