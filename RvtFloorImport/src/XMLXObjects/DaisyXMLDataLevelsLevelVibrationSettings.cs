/*
 * Maps the VibrationSettings element of a level: five attributes holding integer text, and an
 * optional ScreedThickness decimal controlled by a Specified flag. XmlSerializer reads and writes
 * only attributes here, so the element never has children.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataLevelsLevelVibrationSettings
    {

        /// <summary>
        /// DeckingID, DeckFixing, IncludeCeiling, CeilingID and IncludeScreed are all xs:integer
        /// text kept in strings. A null value leaves its attribute out.
        /// </summary>
        private string deckingIDField;

        private string deckFixingField;

        private string includeCeilingField;

        private string ceilingIDField;

        private string includeScreedField;

        private decimal screedThicknessField;

        /// <summary>
        /// ScreedThickness is written only while this flag is true, and XmlSerializer sets the flag
        /// on read when the attribute is present; a thickness set without the flag is dropped on
        /// output.
        /// </summary>
        private bool screedThicknessFieldSpecified;

        [XmlAttributeAttribute(DataType = "integer")]
        public string DeckingID
        {
            get
            {
                return this.deckingIDField;
            }
            set
            {
                this.deckingIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string DeckFixing
        {
            get
            {
                return this.deckFixingField;
            }
            set
            {
                this.deckFixingField = value;
            }
        }

        /// <summary>
        /// IncludeCeiling and IncludeScreed are typed as integer text, not bool, so the serializer
        /// does not turn them into true or false; callers parse and compare the numbers themselves.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string IncludeCeiling
        {
            get
            {
                return this.includeCeilingField;
            }
            set
            {
                this.includeCeilingField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string CeilingID
        {
            get
            {
                return this.ceilingIDField;
            }
            set
            {
                this.ceilingIDField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string IncludeScreed
        {
            get
            {
                return this.includeScreedField;
            }
            set
            {
                this.includeScreedField = value;
            }
        }

        /// <summary>
        /// Read and written in invariant decimal form; this value is meaningful only when
        /// ScreedThicknessSpecified is true, and otherwise it is usually 0m.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal ScreedThickness
        {
            get
            {
                return this.screedThicknessField;
            }
            set
            {
                this.screedThicknessField = value;
            }
        }

        /// <summary>
        /// XmlIgnore hides the flag from the XML; the serializer finds it by the ScreedThickness
        /// plus Specified name.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool ScreedThicknessSpecified
        {
            get
            {
                return this.screedThicknessFieldSpecified;
            }
            set
            {
                this.screedThicknessFieldSpecified = value;
            }
        }
    }
}
