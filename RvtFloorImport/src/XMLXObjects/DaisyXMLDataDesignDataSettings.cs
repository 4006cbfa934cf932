/*
 * Carries setting attributes for XmlSerializer: two xs:integer values kept as strings, and an
 * optional decimal whose presence is tracked by a separate flag.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataDesignDataSettings
    {

        private string designCodeIDField;

        private string designHangerManufacturerField;

        private decimal holeOversizeAllowanceField;

        private bool holeOversizeAllowanceFieldSpecified;

        /// <summary>
        /// DataType integer sets the schema type to xs:integer, but the value stays text, so this
        /// side does no numeric parsing and has no range limit. A null value leaves the attribute
        /// out on write.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string DesignCodeID
        {
            get
            {
                return this.designCodeIDField;
            }
            set
            {
                this.designCodeIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string DesignHangerManufacturer
        {
            get
            {
                return this.designHangerManufacturerField;
            }
            set
            {
                this.designHangerManufacturerField = value;
            }
        }

        /// <summary>
        /// A decimal cannot be null, so a missing attribute reads as 0. Check
        /// HoleOversizeAllowanceSpecified before treating 0 as a real value.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal HoleOversizeAllowance
        {
            get
            {
                return this.holeOversizeAllowanceField;
            }
            set
            {
                this.holeOversizeAllowanceField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer pairs it with
        /// HoleOversizeAllowance by the Specified suffix. It sets the flag true when the attribute
        /// is read, and writes the value only while the flag is true.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool HoleOversizeAllowanceSpecified
        {
            get
            {
                return this.holeOversizeAllowanceFieldSpecified;
            }
            set
            {
                this.holeOversizeAllowanceFieldSpecified = value;
            }
        }
    }
}
