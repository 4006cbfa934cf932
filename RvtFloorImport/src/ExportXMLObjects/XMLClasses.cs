/*
 * Plain data classes that XmlSerializer maps to and from an XML document of levels, floor zones,
 * pipes and walls. Each collection class pairs an array of items with a separate integer count
 * attribute. Each item class carries its data as XML attributes, except a floor zone's outline,
 * which nests as a Coordinates element holding repeated Coordinate elements. The classes hold no
 * logic beyond get and set, so any check that counts, level titles or geometry agree has to be
 * made by whoever fills or reads them.
 */
using System;
using System.Xml.Serialization;
namespace RvtFloorImport.ExportXMLObjects
{
    /// <summary>
    /// AnonymousType keeps this type from getting its own named complex type in a generated schema,
    /// so it stays inline under the element that uses it; the same holds for every class below.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesFloorZones
    {
        /// <summary>
        /// May be null; XmlSerializer then writes no FloorZone elements at all.
        /// </summary>
        private RevitXMLDataEntitiesFloorZonesFloorZone[] floorZoneField;

        /// <summary>
        /// Stored apart from the array, so nothing here keeps it equal to FloorZone.Length: a
        /// writer that fills three zones but leaves this at 0 produces Quantity="0" beside three
        /// FloorZone elements.
        /// </summary>
        private int quantityField;

        /// <summary>
        /// Naming the array items with XmlElement makes them repeat directly under this element
        /// with no wrapper, e.g. two zones become two sibling FloorZone elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FloorZone")]
        public RevitXMLDataEntitiesFloorZonesFloorZone[] FloorZone
        {
            get
            {
                return this.floorZoneField;
            }
            set
            {
                this.floorZoneField = value;
            }
        }

        /// <summary>
        /// Always written, because it is a value type with no Specified companion; it appears as
        /// "0" when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity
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

    /// <summary>
    /// One floor area: its level title, floor type and finish as attributes, plus its outline as a
    /// nested Coordinates element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesFloorZonesFloorZone
    {

        private RevitXMLDataEntitiesFloorZonesFloorZoneCoordinates coordinatesField;

        private string levelTitleField;

        private string floorTypeField;

        private string floorFinishMaterialField;

        /// <summary>
        /// A double attribute with no Specified companion, so it is always written and reads back
        /// as 0 when the attribute is absent.
        /// </summary>
        private double floorFinishThicknessField;
        /// <summary>
        /// No serialization attribute, so XmlSerializer's default applies: a child element named
        /// Coordinates, left out when the value is null.
        /// </summary>
        public RevitXMLDataEntitiesFloorZonesFloorZoneCoordinates Coordinates
        {
            get
            {
                return this.coordinatesField;
            }
            set
            {
                this.coordinatesField = value;
            }
        }

        /// <summary>
        /// A string attribute is left out when null; this applies to every string attribute in the
        /// file.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle
        {
            get
            {
                return this.levelTitleField;
            }
            set
            {
                this.levelTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FloorType
        {
            get
            {
                return this.floorTypeField;
            }
            set
            {
                this.floorTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FloorFinishMaterial
        {
            get
            {
                return this.floorFinishMaterialField;
            }
            set
            {
                this.floorFinishMaterialField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double FloorFinishThickness
        {
            get
            {
                return this.floorFinishThicknessField;
            }
            set
            {
                this.floorFinishThicknessField = value;
            }
        }
    }

    /// <summary>
    /// Container for a zone's outline points, nested as the Coordinates element of a floor zone.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesFloorZonesFloorZoneCoordinates
    {

        private RevitXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] coordinateField;

        /// <summary>
        /// Like the collection counts, this is independent of Coordinate.Length and must be set to
        /// match by hand.
        /// </summary>
        private int numberOfCoordinatesField;

        /// <summary>
        /// Points repeat as sibling Coordinate elements in array order; the order is kept on both
        /// write and read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public RevitXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] Coordinate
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfCoordinates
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

    /// <summary>
    /// One outline point. It uses decimal rather than the double used for pipe and wall ends, so
    /// decimal values such as 1.1 are written exactly rather than as the nearest binary fraction.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate
    {
        private decimal xField;

        private decimal yField;

        private decimal zField;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading. The explicit zeros match the defaults a decimal field already has.
        /// </summary>
        public RevitXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate()
        {
            this.xField = 0;
            this.yField = 0;
            this.zField = 0;
        }

        /// <summary>
        /// Lets code that builds an outline set all three axes in one call instead of three
        /// property sets.
        /// </summary>
        public RevitXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate(decimal x, decimal y, decimal z)
        {
            this.xField = x;
            this.yField = y;
            this.zField = z;
        }

        /// <summary>
        /// Written as an attribute in decimal's invariant form; a missing attribute leaves the
        /// constructor's 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        /// <summary>
        /// Same attribute handling as X.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }

        /// <summary>
        /// Same attribute handling as X; the default constructor leaves it 0 when the attribute is
        /// missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Z
        {
            get
            {
                return this.zField;
            }
            set
            {
                this.zField = value;
            }
        }

    }

    /// <summary>
    /// Collection wrapper for pipe items, with the same repeated-element and separate-count layout
    /// as the floor-zone wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesPipes
    {

        /// <summary>
        /// Null means no Pipe elements are written.
        /// </summary>
        private RevitXMLDataEntitiesPipesPipe[] pipeField;

        /// <summary>
        /// Not tied to Pipe.Length; a writer has to set it to the array length itself.
        /// </summary>
        private int quantityField;

        [System.Xml.Serialization.XmlElementAttribute("Pipe")]
        public RevitXMLDataEntitiesPipesPipe[] Pipe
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity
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

    /// <summary>
    /// One pipe, described by a type, a cross-section given as Width and Height, and a straight run
    /// between two end points.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesPipesPipe
    {
        private string levelTitleField;

        private string typeField;

        /// <summary>
        /// Width and Height are doubles with no Specified companion, so both are always written, as
        /// 0 if never set.
        /// </summary>
        private double widthField;

        private double heightField;

        private string holeReinforcementField;

        /// <summary>
        /// The two end points are stored as six flat double attributes instead of nested Coordinate
        /// elements, so they carry none of the decimal precision of zone outlines.
        /// </summary>
        private double point1_xField;

        private double point1_yField;

        private double point1_zField;

        private double point2_xField;

        private double point2_yField;

        private double point2_zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle
        {
            get
            {
                return this.levelTitleField;
            }
            set
            {
                this.levelTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <summary>
        /// A free-text attribute; nothing here restricts its values.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HoleReinforcement
        {
            get
            {
                return this.holeReinforcementField;
            }
            set
            {
                this.holeReinforcementField = value;
            }
        }

        /// <summary>
        /// First end point, X axis. A missing attribute reads back as 0, which cannot be told apart
        /// from a real 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_x
        {
            get
            {
                return this.point1_xField;
            }
            set
            {
                this.point1_xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_y
        {
            get
            {
                return this.point1_yField;
            }
            set
            {
                this.point1_yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_z
        {
            get
            {
                return this.point1_zField;
            }
            set
            {
                this.point1_zField = value;
            }
        }

        /// <summary>
        /// Second end point. Together with Point1 it fixes the pipe's direction: swapping the two
        /// points reverses it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_x
        {
            get
            {
                return this.point2_xField;
            }
            set
            {
                this.point2_xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_y
        {
            get
            {
                return this.point2_yField;
            }
            set
            {
                this.point2_yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_z
        {
            get
            {
                return this.point2_zField;
            }
            set
            {
                this.point2_zField = value;
            }
        }
    }

    /// <summary>
    /// Collection wrapper for wall items, with the same repeated-element and separate-count layout
    /// as the other wrappers.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesWalls
    {

        /// <summary>
        /// Null means no Wall elements are written.
        /// </summary>
        private RevitXMLDataEntitiesWallsWall[] wallField;

        /// <summary>
        /// Not tied to Wall.Length; a writer has to set it to the array length itself.
        /// </summary>
        private int quantityField;

        [System.Xml.Serialization.XmlElementAttribute("Wall")]
        public RevitXMLDataEntitiesWallsWall[] Wall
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity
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

    /// <summary>
    /// One wall: descriptive strings, a set of thickness values, a height and a base line given as
    /// two end points.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataEntitiesWallsWall
    {

        private string levelTitleField;

        private string typeField;

        private string wallConstructionField;

        private string justificationField;

        private string wallLineField;

        private double outerSkinThicknessField;

        /// <summary>
        /// Defaults to false, so a wall built in code omits OuterSkinThickness from the XML unless
        /// this flag is set to true.
        /// </summary>
        private bool outerSkinThicknessFieldSpecified;

        private double innerSkinThicknessField;

        private double innerFinishThicknessField;

        private double overallThicknessField;

        private double heightField;

        private double point1_xField;

        private double point1_yField;

        private double point1_zField;

        private double point2_xField;

        private double point2_yField;

        private double point2_zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle
        {
            get
            {
                return this.levelTitleField;
            }
            set
            {
                this.levelTitleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WallConstruction
        {
            get
            {
                return this.wallConstructionField;
            }
            set
            {
                this.wallConstructionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Justification
        {
            get
            {
                return this.justificationField;
            }
            set
            {
                this.justificationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WallLine
        {
            get
            {
                return this.wallLineField;
            }
            set
            {
                this.wallLineField = value;
            }
        }

        /// <summary>
        /// Follows XmlSerializer's Specified pattern: the attribute is written only when
        /// OuterSkinThicknessSpecified is true, and reading sets that flag to true when the
        /// attribute is present. For example, setting this to 12.5 without setting the flag writes
        /// nothing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double OuterSkinThickness
        {
            get
            {
                return this.outerSkinThicknessField;
            }
            set
            {
                this.outerSkinThicknessField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; the serializer still finds it by the
        /// property name plus the Specified suffix.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OuterSkinThicknessSpecified
        {
            get
            {
                return this.outerSkinThicknessFieldSpecified;
            }
            set
            {
                this.outerSkinThicknessFieldSpecified = value;
            }
        }

        /// <summary>
        /// Unlike the outer skin, this has no Specified companion and is always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InnerSkinThickness
        {
            get
            {
                return this.innerSkinThicknessField;
            }
            set
            {
                this.innerSkinThicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double InnerFinishThickness
        {
            get
            {
                return this.innerFinishThicknessField;
            }
            set
            {
                this.innerFinishThicknessField = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing here computes it from the skin and finish thicknesses or checks
        /// that they add up.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double OverallThickness
        {
            get
            {
                return this.overallThicknessField;
            }
            set
            {
                this.overallThicknessField = value;
            }
        }

        /// <summary>
        /// Always written, as 0 if never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <summary>
        /// Start of the wall line. Point1 and Point2 are six flat doubles, laid out the same way as
        /// the pipe end points.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_x
        {
            get
            {
                return this.point1_xField;
            }
            set
            {
                this.point1_xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_y
        {
            get
            {
                return this.point1_yField;
            }
            set
            {
                this.point1_yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_z
        {
            get
            {
                return this.point1_zField;
            }
            set
            {
                this.point1_zField = value;
            }
        }

        /// <summary>
        /// End of the wall line; the two points together give its length and direction.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_x
        {
            get
            {
                return this.point2_xField;
            }
            set
            {
                this.point2_xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_y
        {
            get
            {
                return this.point2_yField;
            }
            set
            {
                this.point2_yField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_z
        {
            get
            {
                return this.point2_zField;
            }
            set
            {
                this.point2_zField = value;
            }
        }
    }

    /// <summary>
    /// Collection wrapper for levels, using NumberOfLevels in place of the Quantity attribute found
    /// on the entity wrappers.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataLevels
    {

        /// <summary>
        /// Null means no Level elements are written.
        /// </summary>
        private RevitXMLDataLevelsLevel[] levelField;

        /// <summary>
        /// Independent of Level.Length, like the other counts.
        /// </summary>
        private int numberOfLevelsField;

        [System.Xml.Serialization.XmlElementAttribute("Level")]
        public RevitXMLDataLevelsLevel[] Level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfLevels
        {
            get
            {
                return this.numberOfLevelsField;
            }
            set
            {
                this.numberOfLevelsField = value;
            }
        }
    }

    /// <summary>
    /// One level, given by a title and a base height.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RevitXMLDataLevelsLevel
    {

        private string levelTitleField;

        private double baseHeightField;

        /// <summary>
        /// Uses the same attribute name as the LevelTitle on zones, pipes and walls; nothing in
        /// these classes checks that those titles name a level listed here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle
        {
            get
            {
                return this.levelTitleField;
            }
            set
            {
                this.levelTitleField = value;
            }
        }

        /// <summary>
        /// Always written, as 0 if never set; a missing attribute also reads back as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BaseHeight
        {
            get
            {
                return this.baseHeightField;
            }
            set
            {
                this.baseHeightField = value;
            }
        }
    }

}
