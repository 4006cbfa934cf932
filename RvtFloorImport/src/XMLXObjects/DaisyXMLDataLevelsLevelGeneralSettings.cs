/*
 * Maps the GeneralSettings element of a level, which has three attributes and no children:
 * Application as integer text, and two optional decimals. Each decimal is paired with a Specified
 * flag that XmlSerializer uses to decide whether it is written and to report whether it was read.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataLevelsLevelGeneralSettings
    {

        private string applicationField;

        private decimal floorPerformanceField;

        /// <summary>
        /// FloorPerformance is written only while this flag is true; XmlSerializer sets the flag on
        /// read when the attribute is present. Assigning FloorPerformance alone does not set it.
        /// </summary>
        private bool floorPerformanceFieldSpecified;

        private decimal deflectionLimitField;

        /// <summary>
        /// DeflectionLimit follows the same pattern, so a false flag means the 0m in
        /// DeflectionLimit was never read or intended to be written.
        /// </summary>
        private bool deflectionLimitFieldSpecified;

        /// <summary>
        /// The value is held as xs:integer text; a null value omits the attribute.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string Application
        {
            get
            {
                return this.applicationField;
            }
            set
            {
                this.applicationField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal FloorPerformance
        {
            get
            {
                return this.floorPerformanceField;
            }
            set
            {
                this.floorPerformanceField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML; it is matched to FloorPerformance by name, so
        /// both names must change together.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool FloorPerformanceSpecified
        {
            get
            {
                return this.floorPerformanceFieldSpecified;
            }
            set
            {
                this.floorPerformanceFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal DeflectionLimit
        {
            get
            {
                return this.deflectionLimitField;
            }
            set
            {
                this.deflectionLimitField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DeflectionLimitSpecified
        {
            get
            {
                return this.deflectionLimitFieldSpecified;
            }
            set
            {
                this.deflectionLimitFieldSpecified = value;
            }
        }
    }
}
