/*
 * Maps one WebBlock element in which every value is an XML attribute: a reference ID, two integer
 * references kept as text, and six decimal measurements. XmlSerializer fills it on read and writes
 * it back with no child elements.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesWebBlocksWebBlock
    {

        /// <summary>
        /// A plain string attribute; a null value leaves the attribute out of the written element.
        /// </summary>
        private string refDesignIDField;

        /// <summary>
        /// RefSide and RefEnd hold xs:integer text, not numbers, so callers parse them before
        /// arithmetic; null omits them.
        /// </summary>
        private string refSideField;

        private string refEndField;

        /// <summary>
        /// The six decimal fields have no matching Specified flags, so XmlSerializer always writes
        /// them, as "0" if never set. When an attribute is missing from the input, the field stays
        /// at 0m.
        /// </summary>
        private decimal positionField;

        private decimal lengthField;

        private decimal widthField;

        private decimal heightField;

        private decimal hOffsetField;

        private decimal wOffsetField;

        [XmlAttributeAttribute()]
        public string RefDesignID
        {
            get
            {
                return this.refDesignIDField;
            }
            set
            {
                this.refDesignIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string RefSide
        {
            get
            {
                return this.refSideField;
            }
            set
            {
                this.refSideField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string RefEnd
        {
            get
            {
                return this.refEndField;
            }
            set
            {
                this.refEndField = value;
            }
        }

        /// <summary>
        /// Decimals are read and written in invariant form such as 12.5 whatever the machine
        /// culture; text such as "1,5" makes Deserialize throw instead of giving 1.5.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public decimal HOffset
        {
            get
            {
                return this.hOffsetField;
            }
            set
            {
                this.hOffsetField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal WOffset
        {
            get
            {
                return this.wOffsetField;
            }
            set
            {
                this.wOffsetField = value;
            }
        }
    }
}
