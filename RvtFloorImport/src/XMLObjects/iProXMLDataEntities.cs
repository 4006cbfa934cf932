/*
 * Declares the classes that XmlSerializer fills from an entity XML file, each marked as an
 * anonymous XML type. Most properties are XML attributes. Container types hold their repeated
 * children directly, with no wrapper, and a floor opening nests its outline as Coordinates, then
 * Coordinate elements. Numbers are decimal except in web blocks and outline coordinates, which are
 * double, and that choice decides which number texts parse. Nothing here validates or converts
 * values: absent attributes leave 0 or null, and the objects only hold what was read.
 */
namespace RvtFloorImport.XMLObjects
{
    /// <summary>
    /// Has no members, so XmlSerializer creates the object and skips every attribute and child
    /// element of its element. The serializer raises its unknown-node events for these instead of
    /// failing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntities
    {
    }

    /// <summary>
    /// XmlElement("Wall") on an array makes the Wall elements direct, repeated children of this
    /// element, with no wrapper between them; they fill the array in document order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesWalls
    {
        private iProXMLDataEntitiesWallsWall[] wallField;

        [System.Xml.Serialization.XmlElementAttribute("Wall")]
        public iProXMLDataEntitiesWallsWall[] Wall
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
    }

    /// <summary>
    /// One straight wall given by two plan points, Point1 and Point2, with no Z. Thickness, height
    /// and coordinates are decimal, so each attribute must use the xs:decimal form: an optional
    /// sign, digits and a point, with no exponent and no grouping, read the same under every
    /// culture. A value such as 1E3 or 2,5 makes Deserialize throw InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesWallsWall
    {
        /// <summary>
        /// The level is given by its title as plain text. A missing attribute leaves it null, since
        /// this field has no initial value, unlike the FamilyPath and Description texts in
        /// ProductIDData.
        /// </summary>
        private string levelTitleField;

        /// <summary>
        /// Kept as the raw attribute text, with no check against a fixed set of values.
        /// </summary>
        private string justificationField;

        /// <summary>
        /// A decimal attribute left out of the element keeps 0 here. There is no companion
        /// Specified member, so an absent value cannot be told apart from an explicit 0; the same
        /// holds for every decimal and double in this file.
        /// </summary>
        private decimal overallThicknessField;

        private decimal heightField;

        /// <summary>
        /// Decimal keeps the digits of the text exactly: 1234.50 is held as 1234.50, keeping its
        /// trailing zero in the scale, and compares equal to 1234.5. Equal Point1 and Point2 give a
        /// zero-length wall, which this class accepts as is.
        /// </summary>
        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point2_xField;

        private decimal point2_yField;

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
        public decimal OverallThickness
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Height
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
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point2_x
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
        public decimal Point2_y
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
    }

    /// <summary>
    /// One blocking piece: a product code, a reference face, a line from Point1 to Point2, and its
    /// Depth, Length and Tilt. Only Point1 has a Z, so the line's height comes from Point1_z and
    /// the second point is plan-only. Length is a separate attribute, not derived from the two
    /// points, so it can differ from their distance.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesBlockingBlocking
    {
        private string levelTitleField;

        private string productCodeField;

        /// <summary>
        /// Raw attribute text, not parsed or checked here.
        /// </summary>
        private string referenceFaceField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal depthField;

        private decimal lengthField;

        /// <summary>
        /// Stored exactly as read, with no range check; a missing attribute gives 0.
        /// </summary>
        private decimal tiltField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReferenceFace
        {
            get
            {
                return this.referenceFaceField;
            }
            set
            {
                this.referenceFaceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Tilt
        {
            get
            {
                return this.tiltField;
            }
            set
            {
                this.tiltField = value;
            }
        }
    }

    /// <summary>
    /// One joist as a line from Point1 to Point2 with a Width and a Depth. As with blocking, only
    /// Point1 carries a Z. No ProductCode member is mapped, so a ProductCode attribute on this
    /// element is skipped.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesJoistsJoist
    {
        private string levelTitleField;

        private string referenceFaceField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal widthField;

        private decimal depthField;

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
        public string ReferenceFace
        {
            get
            {
                return this.referenceFaceField;
            }
            set
            {
                this.referenceFaceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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
        public decimal Width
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
    }

    /// <summary>
    /// Like a blocking piece without Tilt and with a Width: a product code, a reference face, a
    /// line whose first point alone has a Z, and separate Width, Depth and Length attributes.
    /// Length is not checked against the distance between the two points.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesNoggingsNogging
    {
        private string levelTitleField;

        private string productCodeField;

        private string referenceFaceField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal widthField;

        private decimal depthField;

        private decimal lengthField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReferenceFace
        {
            get
            {
                return this.referenceFaceField;
            }
            set
            {
                this.referenceFaceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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
        public decimal Width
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }
    }

    /// <summary>
    /// A point fitting: one position X, Y, Z plus two further decimals, XD and YD. Unlike the
    /// linear members it has a single point, not a Point1/Point2 pair.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesIClipsIClip
    {
        private string levelTitleField;

        private string productCodeField;

        /// <summary>
        /// X, Y and Z give the position. An element with none of them reads back at 0, 0, 0 with no
        /// warning.
        /// </summary>
        private decimal xField;

        private decimal yField;

        private decimal zField;

        /// <summary>
        /// Stored exactly as read; like the other decimals, an absent attribute leaves 0.
        /// </summary>
        private decimal xDField;

        private decimal yDField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal XD
        {
            get
            {
                return this.xDField;
            }
            set
            {
                this.xDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal YD
        {
            get
            {
                return this.yDField;
            }
            set
            {
                this.yDField = value;
            }
        }
    }

    /// <summary>
    /// Maps the same seven attributes as the IClip type, with the same decimal parsing and 0
    /// defaults.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesZClipsZClip
    {
        private string levelTitleField;

        private string productCodeField;

        private decimal xField;

        private decimal yField;

        private decimal zField;

        private decimal xDField;

        private decimal yDField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal XD
        {
            get
            {
                return this.xDField;
            }
            set
            {
                this.xDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal YD
        {
            get
            {
                return this.yDField;
            }
            set
            {
                this.yDField = value;
            }
        }
    }

    /// <summary>
    /// Unlike blocking, joists and noggings, both ends of a strap carry a Z, so its line can slope.
    /// Length is its own attribute, independent of the two points; a strap from (0,0,0) to (3,4,0)
    /// may still carry any Length.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesStrapsStrap
    {
        private string levelTitleField;

        private string productCodeField;

        private decimal lengthField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal point2_zField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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
        public decimal Point2_z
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
    /// Carries both forms of placement: a Point1/Point2 line with a Z at each end, and a single X,
    /// Y, Z point with XD and YD. Every one of these is optional in the XML. An item placed by a
    /// point alone therefore reads back with all Point fields at 0, and the reverse, and nothing
    /// here records which form was given.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesMetalworkItem
    {
        private string levelTitleField;

        private string productCodeField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal point2_zField;

        private decimal xField;

        private decimal yField;

        private decimal zField;

        private decimal xDField;

        private decimal yDField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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
        public decimal Point2_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal XD
        {
            get
            {
                return this.xDField;
            }
            set
            {
                this.xDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal YD
        {
            get
            {
                return this.yDField;
            }
            set
            {
                this.yDField = value;
            }
        }
    }

    /// <summary>
    /// A line from Point1 to Point2 with a Z on the first point only, and a Width; no product code
    /// is mapped.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesPipesPipe
    {
        private string levelTitleField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal widthField;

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
        public decimal Point1_x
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
        public decimal Point1_y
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
        public decimal Point1_z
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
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
        public decimal Point2_y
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
        public decimal Width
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
    }

    /// <summary>
    /// Its numbers are double, not decimal. XmlSerializer reads them as xs:double, which accepts
    /// exponents such as 1.5E2 and the words INF, -INF and NaN, and stores binary fractions, so 0.1
    /// is held only approximately. Besides a Point1/Point2 line with a Z at both ends, it has a
    /// single X, Y, Z point, a Width, a Length and an Alignment text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesWebBlocksWebBlock
    {
        private string levelTitleField;

        private string productCodeField;

        /// <summary>
        /// Raw attribute text with no check against a fixed set of values.
        /// </summary>
        private string alignmentField;

        /// <summary>
        /// Text 1234.50 becomes the double 1234.5. Sums of such values can differ in the last
        /// digits from the same arithmetic on the decimal attributes used elsewhere in this file.
        /// </summary>
        private double xField;

        private double yField;

        private double zField;

        private double point1_xField;

        private double point1_yField;

        private double point1_zField;

        private double point2_xField;

        private double point2_yField;

        private double point2_zField;

        /// <summary>
        /// Width and Length are separate attributes; neither is derived from the Point1/Point2
        /// distance.
        /// </summary>
        private double widthField;

        private double lengthField;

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
        public string ProductCode
        {
            get
            {
                return this.productCodeField;
            }
            set
            {
                this.productCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Alignment
        {
            get
            {
                return this.alignmentField;
            }
            set
            {
                this.alignmentField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Z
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
        public double Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }
    }

    /// <summary>
    /// A plan segment from Start to End in decimal X and Y, with no Z and no level of its own.
    /// Equal Start and End give a zero-length line, which is read without complaint.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesDeckingZonesDeckingZoneGridLinesGridLine
    {
        private decimal start_XField;

        private decimal start_YField;

        private decimal end_XField;

        private decimal end_YField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Start_X
        {
            get
            {
                return this.start_XField;
            }
            set
            {
                this.start_XField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Start_Y
        {
            get
            {
                return this.start_YField;
            }
            set
            {
                this.start_YField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal End_X
        {
            get
            {
                return this.end_XField;
            }
            set
            {
                this.end_XField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal End_Y
        {
            get
            {
                return this.end_YField;
            }
            set
            {
                this.end_YField = value;
            }
        }
    }

    /// <summary>
    /// The FloorOpening elements are direct, repeated children with no wrapper, as with walls, and
    /// fill the array in document order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorOpenings
    {
        private iProXMLDataEntitiesFloorOpeningsFloorOpening[] floorOpeningField;

        [System.Xml.Serialization.XmlElementAttribute("FloorOpening")]
        public iProXMLDataEntitiesFloorOpeningsFloorOpening[] FloorOpening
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
    }

    /// <summary>
    /// One opening outline. Its vertices sit two levels down: a Coordinates child element, then its
    /// repeated Coordinate children.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpening
    {
        private iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates coordinatesField;

        /// <summary>
        /// With no XML marker, XmlSerializer maps this property to a child element named
        /// Coordinates. A FloorOpening without that element leaves the property null.
        /// </summary>
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates Coordinates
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
    }

    /// <summary>
    /// Holds the vertices in document order as repeated Coordinate children. That order alone links
    /// them into an outline; nothing here closes the outline or checks that it has at least three
    /// points.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates
    {
        private iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] coordinateField;

        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate[] Coordinate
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
    }

    /// <summary>
    /// Vertex coordinates are double attributes, so they accept exponent forms, INF and NaN, like
    /// the web block values. A missing attribute leaves 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate
    {
        private double xField;

        private double yField;

        private double zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Z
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
    /// Maps only the LevelTitle attribute. XmlSerializer skips any child elements, coordinates
    /// included, because no member here receives them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorZonesFloorZone
    {
        private string levelTitleField;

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
    }

    /// <summary>
    /// Same form as the floor-opening coordinates: repeated Coordinate children with no wrapper, in
    /// document order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorZonesFloorZoneCoordinates
    {
        private iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] coordinateField;

        [System.Xml.Serialization.XmlElementAttribute("Coordinate")]
        public iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate[] Coordinate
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
    }

    /// <summary>
    /// Three double attributes, each 0 when absent, with the same xs:double parsing as the
    /// floor-opening vertices.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate
    {
        private double xField;

        private double yField;

        private double zField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Z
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
}
