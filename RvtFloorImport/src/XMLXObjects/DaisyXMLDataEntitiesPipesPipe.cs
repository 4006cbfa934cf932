/*
 * Maps one pipe element for XmlSerializer. Three xs:integer attributes are kept as strings. Size
 * and two end points are decimals, each paired with a Specified flag. adf_RevitUniqueId is plain
 * text. The flags let a missing decimal be told apart from 0: XmlSerializer writes a decimal only
 * while its flag is true and sets the flag when the attribute is read. Anyone building a pipe in
 * code must set both the value and its flag, or the value is silently left out of the output.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesPipesPipe
    {

        private string designIDField;

        private string levelNumberField;

        private string typeField;

        private decimal widthField;

        /// <summary>
        /// Each decimal field has a paired bool. Both start as 0 and false, so a new pipe writes
        /// none of its decimal attributes.
        /// </summary>
        private bool widthFieldSpecified;

        private decimal depthField;

        private bool depthFieldSpecified;

        private decimal heightField;

        private bool heightFieldSpecified;

        private decimal point1_xField;

        private bool point1_xFieldSpecified;

        private decimal point1_yField;

        private bool point1_yFieldSpecified;

        private decimal point1_zField;

        private bool point1_zFieldSpecified;

        private decimal point2_xField;

        private bool point2_xFieldSpecified;

        private decimal point2_yField;

        private bool point2_yFieldSpecified;

        private decimal point2_zField;

        private bool point2_zFieldSpecified;

        private string adf_RevitUniqueIdField;

        /// <summary>
        /// DesignID, LevelNumber and Type declare the integer DataType, unlike the joist's
        /// identifiers. The text is still stored unparsed, and null omits the attribute.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string DesignID
        {
            get
            {
                return this.designIDField;
            }
            set
            {
                this.designIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string LevelNumber
        {
            get
            {
                return this.levelNumberField;
            }
            set
            {
                this.levelNumberField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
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

        /// <summary>
        /// Assigning Width does not set WidthSpecified. For example, Width = 150 with the flag left
        /// false produces no Width attribute.
        /// </summary>
        [XmlAttributeAttribute()]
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

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. XmlSerializer finds it by the Width name plus
        /// the Specified suffix, so renaming either property breaks the pairing.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool WidthSpecified
        {
            get
            {
                return this.widthFieldSpecified;
            }
            set
            {
                this.widthFieldSpecified = value;
            }
        }

        /// <summary>
        /// Depth and Height follow the same pairing. Reading Depth="0" gives Depth 0 with
        /// DepthSpecified true, which is how a real zero differs from an absent value.
        /// </summary>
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

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool HeightSpecified
        {
            get
            {
                return this.heightFieldSpecified;
            }
            set
            {
                this.heightFieldSpecified = value;
            }
        }

        /// <summary>
        /// Every coordinate has its own flag, so an endpoint can be partly present, for example x
        /// and y read but z missing and left at 0. Check all three flags before building a point.
        /// </summary>
        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point1_xSpecified
        {
            get
            {
                return this.point1_xFieldSpecified;
            }
            set
            {
                this.point1_xFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point1_ySpecified
        {
            get
            {
                return this.point1_yFieldSpecified;
            }
            set
            {
                this.point1_yFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point1_zSpecified
        {
            get
            {
                return this.point1_zFieldSpecified;
            }
            set
            {
                this.point1_zFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point2_xSpecified
        {
            get
            {
                return this.point2_xFieldSpecified;
            }
            set
            {
                this.point2_xFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point2_ySpecified
        {
            get
            {
                return this.point2_yFieldSpecified;
            }
            set
            {
                this.point2_yFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlIgnoreAttribute()]
        public bool Point2_zSpecified
        {
            get
            {
                return this.point2_zFieldSpecified;
            }
            set
            {
                this.point2_zFieldSpecified = value;
            }
        }

        /// <summary>
        /// adf_RevitUniqueId is a plain string with no flag. Null omits it on write, and it reads
        /// back as null when absent.
        /// </summary>
        [XmlAttributeAttribute()]
        public string adf_RevitUniqueId
        {
            get
            {
                return this.adf_RevitUniqueIdField;
            }
            set
            {
                this.adf_RevitUniqueIdField = value;
            }
        }
    }
}
