/*
 * Maps one joist element for XmlSerializer. It has optional Holes and Notches child elements and a
 * flat set of attributes: identifiers, section size, two end points, computed values and a hanger
 * model and capacity for each end. Identifier-like values are strings. Measurements are decimals
 * with no Specified partners, so every decimal is always written, and a missing one reads back as
 * 0. Nothing in the type validates or relates its values; it only carries what the file holds.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// AnonymousType means XmlSerializer knows this type only through the Joist element that holds
    /// it, not by a schema type name of its own.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesJoistsJoist
    {

        /// <summary>
        /// Null leaves the Holes element out on write. When a Holes element is read, an instance is
        /// created even if it holds no Hole.
        /// </summary>
        private DaisyXMLDataEntitiesJoistsJoistHoles holesField;

        /// <summary>
        /// Notches has no members, so anything inside a Notches element is dropped on read.
        /// </summary>
        private DaisyXMLDataEntitiesJoistsJoistNotches notchesField;

        private string designIDField;

        private string levelNumberField;

        private string numberField;

        private string refField;

        private string productIDField;

        /// <summary>
        /// Value-type backing fields start at 0, and XmlSerializer writes that 0 if nothing assigns
        /// them.
        /// </summary>
        private decimal widthField;

        private decimal depthField;

        private string pliesField;

        private string justificationField;

        private decimal point1_xField;

        private decimal point1_yField;

        private decimal point1_zField;

        private decimal point2_xField;

        private decimal point2_yField;

        private decimal point2_zField;

        private decimal weightField;

        private decimal startReactionField;

        private decimal endReactionField;

        private decimal totalDeflectionField;

        private string ratioField;

        private decimal mField;

        private decimal vField;

        private decimal rField;

        private string startHangerModelField;

        private decimal startHangerCapacityField;

        private string endHangerModelField;

        private decimal endHangerCapacityField;

        public DaisyXMLDataEntitiesJoistsJoistHoles Holes
        {
            get
            {
                return this.holesField;
            }
            set
            {
                this.holesField = value;
            }
        }

        public DaisyXMLDataEntitiesJoistsJoistNotches Notches
        {
            get
            {
                return this.notchesField;
            }
            set
            {
                this.notchesField = value;
            }
        }

        /// <summary>
        /// These identifier attributes declare no integer DataType, unlike DesignID on the pipe
        /// type, so any text is stored and returned as is.
        /// </summary>
        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                this.numberField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string Ref
        {
            get
            {
                return this.refField;
            }
            set
            {
                this.refField = value;
            }
        }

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

        /// <summary>
        /// Width and Depth are written in invariant decimal form, for example 241.3 regardless of
        /// culture. An absent attribute leaves 0.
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
        /// Plies and Justification are xs:integer text, not numbers. Code that needs a value must
        /// parse them and handle null when the attribute is missing.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string Plies
        {
            get
            {
                return this.pliesField;
            }
            set
            {
                this.pliesField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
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

        /// <summary>
        /// The two ends are stored as six independent attributes. Nothing orders or checks them, so
        /// equal points or either direction are kept as read.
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

        /// <summary>
        /// Weight through R are decimals with no Specified flag, so a file that omits one cannot be
        /// told apart from one that writes 0.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal StartReaction
        {
            get
            {
                return this.startReactionField;
            }
            set
            {
                this.startReactionField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal EndReaction
        {
            get
            {
                return this.endReactionField;
            }
            set
            {
                this.endReactionField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal TotalDeflection
        {
            get
            {
                return this.totalDeflectionField;
            }
            set
            {
                this.totalDeflectionField = value;
            }
        }

        /// <summary>
        /// Ratio is the only value in this group kept as a string, so its text passes through
        /// untouched instead of being parsed.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Ratio
        {
            get
            {
                return this.ratioField;
            }
            set
            {
                this.ratioField = value;
            }
        }

        /// <summary>
        /// M, V and R follow the same rule: always written, 0 when absent.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal M
        {
            get
            {
                return this.mField;
            }
            set
            {
                this.mField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal R
        {
            get
            {
                return this.rField;
            }
            set
            {
                this.rField = value;
            }
        }

        /// <summary>
        /// Each end has a model string and a decimal capacity. A null model omits its attribute,
        /// while the capacity is always written, as 0 if unset.
        /// </summary>
        [XmlAttributeAttribute()]
        public string StartHangerModel
        {
            get
            {
                return this.startHangerModelField;
            }
            set
            {
                this.startHangerModelField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal StartHangerCapacity
        {
            get
            {
                return this.startHangerCapacityField;
            }
            set
            {
                this.startHangerCapacityField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string EndHangerModel
        {
            get
            {
                return this.endHangerModelField;
            }
            set
            {
                this.endHangerModelField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal EndHangerCapacity
        {
            get
            {
                return this.endHangerCapacityField;
            }
            set
            {
                this.endHangerCapacityField = value;
            }
        }
    }
}
