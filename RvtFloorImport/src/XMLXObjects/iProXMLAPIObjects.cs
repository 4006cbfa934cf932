/*
 * Defines the classes that XmlSerializer maps to and from an XML document describing floor
 * openings, floor zones, pipes, walls and building levels. Each collection class holds a repeated
 * child element as an array next to a separate count attribute, and each item class stores its
 * scalar data as XML attributes on its own element. Openings and zones reach their geometry
 * through a nested Coordinates element holding decimal X, Y and Z points, while pipes and walls
 * carry two points as six flat double attributes. A level holds nested settings sections as child
 * elements, and its CreateDefault builds a complete level by asking each section for its own
 * defaults. No member validates or derives anything, so counts, titles and geometry are exactly as
 * consistent as the values assigned to them.
 */
namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// With AnonymousType set, the type gets no named type of its own in a generated schema and
    /// appears only as the inline content of the element that refers to it; the element name comes
    /// from the member that refers to it, not from this class name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorOpenings {
        
        /// <summary>
        /// Holds the openings in document order; when the array is null, serialization writes no
        /// FloorOpening elements at all.
        /// </summary>
        private iProXMLDataEntitiesFloorOpeningsFloorOpening[] floorOpeningField;
        
        /// <summary>
        /// Stored independently of the array: nothing here sets it from FloorOpening.Length, so a
        /// document with three openings carries Quantity 3 only if the caller assigned 3 as well as
        /// filling the array.
        /// </summary>
        private int quantityField;
        
        /// <summary>
        /// Naming the element on an array flattens it: each entry becomes a sibling FloorOpening
        /// element directly under this element with no wrapping array element, and on reading every
        /// FloorOpening child is collected back into the array in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FloorOpening")]
        public iProXMLDataEntitiesFloorOpeningsFloorOpening[] FloorOpening {
            get {
                return this.floorOpeningField;
            }
            set {
                this.floorOpeningField = value;
            }
        }
        
        /// <summary>
        /// As a value type with no Specified companion, Quantity is always written as an attribute,
        /// so an unset count appears as 0 rather than being left out; a document missing the
        /// attribute also reads back as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <summary>
    /// One opening: its outline lives in the nested Coordinates element, and the level it belongs
    /// to is named only by the LevelTitle string, with no reference to a level object.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpening {
        
        /// <summary>
        /// Backs a property with no Xml attribute, so it is written as a child element named
        /// Coordinates; a null value omits that element, and reading a document without one leaves
        /// this field null.
        /// </summary>
        private iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates coordinatesField;
        
        private string levelTitleField;
        
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates Coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }
        
        /// <summary>
        /// String attributes are omitted when the value is null, and a document without LevelTitle
        /// leaves the property null after reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle {
            get {
                return this.levelTitleField;
            }
            set {
                this.levelTitleField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps the vertex list of an opening; nothing keeps NumberOfCoordinates equal to
    /// Coordinate.Length, so for four vertices both a four-element array and the count 4 must be
    /// assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates {
        
        private iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] coordinateField;
        
        private int numberOfCoordinatesField;
        
        /// <summary>
        /// Flattened the same way as FloorOpening: each point is a Coordinate element placed
        /// directly inside the Coordinates element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] Coordinate {
            get {
                return this.coordinateField;
            }
            set {
                this.coordinateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfCoordinates {
            get {
                return this.numberOfCoordinatesField;
            }
            set {
                this.numberOfCoordinatesField = value;
            }
        }
    }
    
    /// <summary>
    /// A single vertex with decimal components, so values read from the document keep their written
    /// decimal digits instead of passing through binary floating point.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate {
        
        private decimal xField;
        
        private decimal yField;
        
        private decimal zField;
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading; declaring the three-argument constructor removes the implicit one, so this one
        /// must stay. It leaves all components at zero, the same value a component keeps when its
        /// attribute is missing.
        /// </summary>
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate() {
            this.xField = 0;
            this.yField = 0;
            this.zField = 0;
        }
        
        /// <summary>
        /// Lets code that builds a document supply a point in one call: passing (1.5m, 2m, 0m)
        /// gives X 1.5, Y 2 and Z 0.
        /// </summary>
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate(decimal x, decimal y, decimal z) {
            this.xField = x;
            this.yField = y;
            this.zField = z;
        }
        
        /// <summary>
        /// Decimal attributes are written and parsed with invariant formatting, so 1.5 appears as
        /// 1.5 in the XML whatever the machine culture; attribute text that is not a valid number
        /// makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as the openings collection: a flattened FloorZone array plus a Quantity attribute
    /// that is assigned independently of the array length.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorZones {
        
        private iProXMLDataEntitiesFloorZonesFloorZone[] floorZoneField;
        
        private int quantityField;
        
        /// <summary>
        /// Each entry becomes a FloorZone element placed directly under this element, and a null
        /// array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FloorZone")]
        public iProXMLDataEntitiesFloorZonesFloorZone[] FloorZone {
            get {
                return this.floorZoneField;
            }
            set {
                this.floorZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <summary>
    /// A zone of floor with an outline in Coordinates plus type and finish data, the scalar values
    /// all held as attributes on the FloorZone element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorZonesFloorZone {
        
        /// <summary>
        /// Written as a child Coordinates element because its property carries no Xml attribute;
        /// omitted when null.
        /// </summary>
        private iProXMLDataEntitiesFloorZonesFloorZoneCoordinates coordinatesField;
        
        private string levelTitleField;

        /// <summary>
        /// FloorType and FloorFinishMaterial are free strings; nothing here checks them against a
        /// list, and a null value drops the attribute from the output.
        /// </summary>
        private string floorTypeField;

        private string floorFinishMaterialField;

        /// <summary>
        /// A double, unlike the decimal coordinates; as a value type it is always written, showing
        /// 0 when never set, and a missing attribute reads back as 0.
        /// </summary>
        private double floorFinishThicknessField;

        public iProXMLDataEntitiesFloorZonesFloorZoneCoordinates Coordinates {
            get {
                return this.coordinatesField;
            }
            set {
                this.coordinatesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle {
            get {
                return this.levelTitleField;
            }
            set {
                this.levelTitleField = value;
            }
        }

        /// <summary>
        /// XmlAttribute here is the same attribute class as XmlAttributeAttribute() elsewhere; C#
        /// lets the suffix and the empty parentheses be dropped, so both spellings map identically.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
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

        [System.Xml.Serialization.XmlAttribute]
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

        [System.Xml.Serialization.XmlAttribute]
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
    /// Vertex wrapper for a zone, with the same separate count attribute as the opening version.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorZonesFloorZoneCoordinates {
        
        private iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] coordinateField;
        
        /// <summary>
        /// Assigned on its own; a zone with five points has NumberOfCoordinates 5 only if the
        /// caller sets it.
        /// </summary>
        private int numberOfCoordinatesField;
        
        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] Coordinate {
            get {
                return this.coordinateField;
            }
            set {
                this.coordinateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfCoordinates {
            get {
                return this.numberOfCoordinatesField;
            }
            set {
                this.numberOfCoordinatesField = value;
            }
        }
    }
    
    /// <summary>
    /// Identical in shape to the opening Coordinate type but a distinct class, so a zone's points
    /// and an opening's points cannot share one array; copying between them means building new
    /// instances, for example with the three-argument constructor.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate {
        
        private decimal xField;
        
        private decimal yField;
        
        private decimal zField;
        
        /// <summary>
        /// Required by XmlSerializer for the same reason as the opening coordinate's parameterless
        /// constructor, since the constructor below hides the implicit one.
        /// </summary>
        public iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate() {
            this.xField = 0;
            this.yField = 0;
            this.zField = 0;
        }
        
        public iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate(decimal x, decimal y, decimal z) {
            this.xField = x;
            this.yField = y;
            this.zField = z;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }
    
    /// <summary>
    /// Collection of pipes, again a flattened Pipe array next to a Quantity attribute that nothing
    /// derives from the array.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesPipes {
        
        private iProXMLDataEntitiesPipesPipe[] pipeField;
        
        private int quantityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Pipe")]
        public iProXMLDataEntitiesPipesPipe[] Pipe {
            get {
                return this.pipeField;
            }
            set {
                this.pipeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <summary>
    /// A pipe stores its level, its Type and section sizes, a HoleReinforcement string and two
    /// points, all as attributes on one Pipe element with no nested elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesPipesPipe {
        
        private string levelTitleField;

        private string typeField;

        /// <summary>
        /// Width and Height are doubles and always written; no unit and no relation to Type is
        /// enforced here.
        /// </summary>
        private double widthField;

        private double heightField;

        /// <summary>
        /// Held as text rather than a flag, so whatever string the document carries passes through
        /// unchanged and a null value drops the attribute.
        /// </summary>
        private string holeReinforcementField;

        /// <summary>
        /// The two points are split into six double fields instead of Coordinate objects, so they
        /// appear as Point1_x through Point2_z attributes: a pipe from (0,0,3) to (5,0,3) is
        /// written Point1_x 0, Point1_y 0, Point1_z 3, Point2_x 5, Point2_y 0, Point2_z 3.
        /// </summary>
        private double point1_xField;

        private double point1_yField;

        private double point1_zField;

        private double point2_xField;

        private double point2_yField;

        private double point2_zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle {
            get {
                return this.levelTitleField;
            }
            set {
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
        /// Attribute names follow the property names exactly, including case and underscore, so
        /// renaming a property changes the XML it reads and writes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_x {
            get {
                return this.point1_xField;
            }
            set {
                this.point1_xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_y {
            get {
                return this.point1_yField;
            }
            set {
                this.point1_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_z {
            get {
                return this.point1_zField;
            }
            set {
                this.point1_zField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_x {
            get {
                return this.point2_xField;
            }
            set {
                this.point2_xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_y {
            get {
                return this.point2_yField;
            }
            set {
                this.point2_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_z {
            get {
                return this.point2_zField;
            }
            set {
                this.point2_zField = value;
            }
        }
    }
    
    /// <summary>
    /// Serializable and DesignerCategory sit on this and on the wall and level classes below but
    /// play no part in XmlSerializer's mapping, which uses only the public read-write properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesWalls {
        
        private iProXMLDataEntitiesWallsWall[] wallField;
        
        /// <summary>
        /// Not derived from the Wall array; both must be assigned for the written count to match
        /// the written elements.
        /// </summary>
        private int quantityField;
        
        [System.Xml.Serialization.XmlElementAttribute("Wall")]
        public iProXMLDataEntitiesWallsWall[] Wall {
            get {
                return this.wallField;
            }
            set {
                this.wallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <summary>
    /// A wall holding construction codes, layer thicknesses, a height and two points, all as
    /// attributes of one Wall element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataEntitiesWallsWall {
        
        private string levelTitleField;
        
        private string typeField;
        
        /// <summary>
        /// WallConstruction, Justification and ExternalSide are raw integers; this class gives them
        /// no meaning or range, any int in the document reads back unchanged, and non-integer text
        /// makes reading throw.
        /// </summary>
        private int wallConstructionField;
        
        private int justificationField;
        
        private int externalSideField;

        /// <summary>
        /// The layer thicknesses and OverallThickness are separate stored values; nothing here adds
        /// outer skin, inner skin, cavity and inner finish into the overall value, so with 100,
        /// 100, 50 and 12.5 assigned, OverallThickness still reads 0 until set itself.
        /// </summary>
        private double outerSkinThicknessField;

        private double innerSkinThicknessField;

        private double cavityThicknessField;

        private double innerFinishThicknessField;
        
        private double overallThicknessField;
        
        /// <summary>
        /// A plain double with no link to the Z values of the two points below.
        /// </summary>
        private double heightField;
        
        /// <summary>
        /// Same six-attribute point layout as Pipe, so code handling both reads Point1_x through
        /// Point2_z the same way, although the two classes share no base type.
        /// </summary>
        private double point1_xField;
        
        private double point1_yField;
        
        private double point1_zField;
        
        private double point2_xField;
        
        private double point2_yField;
        
        private double point2_zField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle {
            get {
                return this.levelTitleField;
            }
            set {
                this.levelTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int WallConstruction {
            get {
                return this.wallConstructionField;
            }
            set {
                this.wallConstructionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Justification {
            get {
                return this.justificationField;
            }
            set {
                this.justificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ExternalSide {
            get {
                return this.externalSideField;
            }
            set {
                this.externalSideField = value;
            }
        }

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
        public double CavityThickness
        {
            get
            {
                return this.cavityThicknessField;
            }
            set
            {
                this.cavityThicknessField = value;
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double OverallThickness {
            get {
                return this.overallThicknessField;
            }
            set {
                this.overallThicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_x {
            get {
                return this.point1_xField;
            }
            set {
                this.point1_xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_y {
            get {
                return this.point1_yField;
            }
            set {
                this.point1_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point1_z {
            get {
                return this.point1_zField;
            }
            set {
                this.point1_zField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_x {
            get {
                return this.point2_xField;
            }
            set {
                this.point2_xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_y {
            get {
                return this.point2_yField;
            }
            set {
                this.point2_yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Point2_z {
            get {
                return this.point2_zField;
            }
            set {
                this.point2_zField = value;
            }
        }
    }
    
    /// <summary>
    /// List of levels: a flattened Level array beside NumberOfLevels, which is named differently
    /// from the Quantity attribute used on the entity collections.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataLevels {
        
        private iProXMLDataLevelsLevel[] levelField;
        
        /// <summary>
        /// Written as the NumberOfLevels attribute; it is not computed from Level.Length and
        /// defaults to 0.
        /// </summary>
        private int numberOfLevelsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Level")]
        public iProXMLDataLevelsLevel[] Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int NumberOfLevels {
            get {
                return this.numberOfLevelsField;
            }
            set {
                this.numberOfLevelsField = value;
            }
        }
    }
    
    /// <summary>
    /// A level combines four nested settings sections with title and height attributes;
    /// CreateDefault below fills all of them at once.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataLevelsLevel {
        
        private iProXMLDataLevelsLevelGeneralSettings generalSettingsField;
        
        private iProXMLDataLevelsLevelDesignLoads designLoadsField;
        
        private iProXMLDataLevelsLevelDesignDeflections designDeflectionsField;
        
        private iProXMLDataLevelsLevelVibrationSettings vibrationSettingsField;
        
        /// <summary>
        /// Entity classes carry a LevelTitle string of their own, but nothing in these classes
        /// links them to a Level or checks that titles are unique.
        /// </summary>
        private string levelTitleField;
        
        /// <summary>
        /// BaseHeight, Height and DeckVoid are decimals, so their attribute text is kept exactly;
        /// each is always written, as 0 when unset.
        /// </summary>
        private decimal baseHeightField;
        
        private decimal heightField;
        
        private decimal deckVoidField;
        
        /// <summary>
        /// The four section properties carry no Xml attribute, so each is written as a child
        /// element named after the property and omitted when null, which is the state a plain new
        /// level starts in.
        /// </summary>
        public iProXMLDataLevelsLevelGeneralSettings GeneralSettings {
            get {
                return this.generalSettingsField;
            }
            set {
                this.generalSettingsField = value;
            }
        }
        
        public iProXMLDataLevelsLevelDesignLoads DesignLoads {
            get {
                return this.designLoadsField;
            }
            set {
                this.designLoadsField = value;
            }
        }
        
        public iProXMLDataLevelsLevelDesignDeflections DesignDeflections {
            get {
                return this.designDeflectionsField;
            }
            set {
                this.designDeflectionsField = value;
            }
        }
        
        public iProXMLDataLevelsLevelVibrationSettings VibrationSettings {
            get {
                return this.vibrationSettingsField;
            }
            set {
                this.vibrationSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LevelTitle {
            get {
                return this.levelTitleField;
            }
            set {
                this.levelTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseHeight {
            get {
                return this.baseHeightField;
            }
            set {
                this.baseHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckVoid {
            get {
                return this.deckVoidField;
            }
            set {
                this.deckVoidField = value;
            }
        }

        /// <summary>
        /// Builds a level with every section present, so a new level serializes with all four child
        /// elements instead of omitting them. Each section comes from its own CreateDefault, the
        /// title is set to an empty string so the attribute is still written, and the three heights
        /// are zero.
        /// </summary>
        internal static iProXMLDataLevelsLevel CreateDefault()
        {
            // The object initializer assigns the private backing fields directly, which is allowed
            // because it runs inside the class; the result matches using the public setters, since
            // they only store the value.
            return new iProXMLDataLevelsLevel
            {
                generalSettingsField = iProXMLDataLevelsLevelGeneralSettings.CreateDefault(),
                designLoadsField = iProXMLDataLevelsLevelDesignLoads.CreateDefault(),
                designDeflectionsField = iProXMLDataLevelsLevelDesignDeflections.CreateDefault(),
                vibrationSettingsField = iProXMLDataLevelsLevelVibrationSettings.CreateDefault(),
                levelTitleField = "",
                baseHeightField = 0,
                heightField = 0,
                deckVoidField = 0
            };
        }
    }
    
    /// <summary>
    /// Holds a level's deflection settings as attributes on one DesignDeflections element: a
    /// defaults switch, a first and a second group of factor and amount pairs, and one integer per
    /// member kind in the Set properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataLevelsLevelDesignDeflections
    {
        /// <summary>
        /// An int rather than a bool, so the XML carries a number; CreateDefault writes 0.
        /// </summary>
        private int designUseDefDefaultsField;

        /// <summary>
        /// The long-term, pre-camber and live-load factors and amounts are decimal, while the
        /// appearance pair is int, so the appearance attributes must hold whole numbers or reading
        /// fails.
        /// </summary>
        private decimal designDefFactorLongTermField;

        private decimal designDefAmountLongTermField;

        private decimal designDefFactorPreCamberField;

        private decimal designDefAmountPreCamberField;

        private decimal designDefFactorLiveLoadField;

        private decimal designDefAmountLiveLoadField;

        private int designDefFactorAppearanceField;

        private int designDefAmountAppearanceField;

        /// <summary>
        /// Fields ending in 2 repeat the first group one for one with the same types; the class
        /// keeps the two groups as independent values with no rule between them.
        /// </summary>
        private decimal designDefFactorLongTerm2Field;

        private decimal designDefAmountLongTerm2Field;

        private decimal designDefFactorPreCamber2Field;

        private decimal designDefAmountPreCamber2Field;

        private decimal designDefFactorLiveLoad2Field;

        private decimal designDefAmountLiveLoad2Field;

        private int designDefFactorAppearance2Field;

        private int designDefAmountAppearance2Field;

        /// <summary>
        /// One integer per member kind, seven in all from joist to lintel; CreateDefault sets each
        /// to 1.
        /// </summary>
        private int designDefSetJoistField;

        private int designDefSetTrimmerField;

        private int designDefSetHeaderField;

        private int designDefSetBeamField;

        private int designDefSetPurlinField;

        private int designDefSetColumnField;

        private int designDefSetLintelField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignUseDefDefaults
        {
            get
            {
                return this.designUseDefDefaultsField;
            }
            set
            {
                this.designUseDefDefaultsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorLongTerm
        {
            get
            {
                return this.designDefFactorLongTermField;
            }
            set
            {
                this.designDefFactorLongTermField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountLongTerm
        {
            get
            {
                return this.designDefAmountLongTermField;
            }
            set
            {
                this.designDefAmountLongTermField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorPreCamber
        {
            get
            {
                return this.designDefFactorPreCamberField;
            }
            set
            {
                this.designDefFactorPreCamberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountPreCamber
        {
            get
            {
                return this.designDefAmountPreCamberField;
            }
            set
            {
                this.designDefAmountPreCamberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorLiveLoad
        {
            get
            {
                return this.designDefFactorLiveLoadField;
            }
            set
            {
                this.designDefFactorLiveLoadField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountLiveLoad
        {
            get
            {
                return this.designDefAmountLiveLoadField;
            }
            set
            {
                this.designDefAmountLiveLoadField = value;
            }
        }

        /// <summary>
        /// Typed int, unlike the decimal factors beside it, so text such as 1.5 in the document
        /// cannot be read into it and makes deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefFactorAppearance
        {
            get
            {
                return this.designDefFactorAppearanceField;
            }
            set
            {
                this.designDefFactorAppearanceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefAmountAppearance
        {
            get
            {
                return this.designDefAmountAppearanceField;
            }
            set
            {
                this.designDefAmountAppearanceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorLongTerm2
        {
            get
            {
                return this.designDefFactorLongTerm2Field;
            }
            set
            {
                this.designDefFactorLongTerm2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountLongTerm2
        {
            get
            {
                return this.designDefAmountLongTerm2Field;
            }
            set
            {
                this.designDefAmountLongTerm2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorPreCamber2
        {
            get
            {
                return this.designDefFactorPreCamber2Field;
            }
            set
            {
                this.designDefFactorPreCamber2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountPreCamber2
        {
            get
            {
                return this.designDefAmountPreCamber2Field;
            }
            set
            {
                this.designDefAmountPreCamber2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefFactorLiveLoad2
        {
            get
            {
                return this.designDefFactorLiveLoad2Field;
            }
            set
            {
                this.designDefFactorLiveLoad2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DesignDefAmountLiveLoad2
        {
            get
            {
                return this.designDefAmountLiveLoad2Field;
            }
            set
            {
                this.designDefAmountLiveLoad2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefFactorAppearance2
        {
            get
            {
                return this.designDefFactorAppearance2Field;
            }
            set
            {
                this.designDefFactorAppearance2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefAmountAppearance2
        {
            get
            {
                return this.designDefAmountAppearance2Field;
            }
            set
            {
                this.designDefAmountAppearance2Field = value;
            }
        }

        /// <summary>
        /// Like the other Set properties, a direct attribute mapping whose XML name matches the
        /// property name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetJoist
        {
            get
            {
                return this.designDefSetJoistField;
            }
            set
            {
                this.designDefSetJoistField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetTrimmer
        {
            get
            {
                return this.designDefSetTrimmerField;
            }
            set
            {
                this.designDefSetTrimmerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetHeader
        {
            get
            {
                return this.designDefSetHeaderField;
            }
            set
            {
                this.designDefSetHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetBeam
        {
            get
            {
                return this.designDefSetBeamField;
            }
            set
            {
                this.designDefSetBeamField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetPurlin
        {
            get
            {
                return this.designDefSetPurlinField;
            }
            set
            {
                this.designDefSetPurlinField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetColumn
        {
            get
            {
                return this.designDefSetColumnField;
            }
            set
            {
                this.designDefSetColumnField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignDefSetLintel
        {
            get
            {
                return this.designDefSetLintelField;
            }
            set
            {
                this.designDefSetLintelField = value;
            }
        }

        /// <summary>
        /// Called by the level's CreateDefault. Tracing the initializer: each long-term and
        /// pre-camber factor is 250 with amount 0, each live-load and appearance factor is 1, the
        /// first live-load amount is 10 while its second-group counterpart is 0, the appearance
        /// amounts are 0, all seven Set fields are 1, and DesignUseDefDefaults is 0.
        /// </summary>
        internal static iProXMLDataLevelsLevelDesignDeflections CreateDefault()
        {
            // Because the two groups differ only in the live-load amount, a document written from
            // these defaults shows DesignDefAmountLiveLoad 10 beside DesignDefAmountLiveLoad2 0,
            // with every other paired attribute equal.
            return new iProXMLDataLevelsLevelDesignDeflections
            {
                designUseDefDefaultsField = 0,
                designDefFactorLongTermField = 250,
                designDefAmountLongTermField = 0,
                designDefFactorPreCamberField = 250,
                designDefAmountPreCamberField = 0,
                designDefFactorLiveLoadField = 1,
                designDefAmountLiveLoadField = 10,
                designDefFactorAppearanceField = 1,
                designDefAmountAppearanceField = 0,
                designDefFactorLongTerm2Field = 250,
                designDefAmountLongTerm2Field = 0,
                designDefFactorPreCamber2Field = 250,
                designDefAmountPreCamber2Field = 0,
                designDefFactorLiveLoad2Field = 1,
                designDefAmountLiveLoad2Field = 0,
                designDefFactorAppearance2Field = 1,
                designDefAmountAppearance2Field = 0,
                designDefSetJoistField = 1,
                designDefSetTrimmerField = 1,
                designDefSetHeaderField = 1,
                designDefSetBeamField = 1,
                designDefSetPurlinField = 1,
                designDefSetColumnField = 1,
                designDefSetLintelField = 1
            };
        }
    }
}
