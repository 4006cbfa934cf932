/*
 * Maps one Level element: two nested settings elements plus attributes for numbering, title,
 * heights and an optional DeckVoid. XmlSerializer drives the mapping through property names and
 * attributes, and the Specified flag decides whether DeckVoid is written. CreateDefault gives a
 * level with both settings objects in place, ready for callers to fill.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataLevelsLevel
    {

        /// <summary>
        /// GeneralSettings and VibrationSettings carry no XML attribute, so each becomes a child
        /// element named after its property, written in declaration order and left out when null.
        /// </summary>
        private DaisyXMLDataLevelsLevelGeneralSettings generalSettingsField;

        private DaisyXMLDataLevelsLevelVibrationSettings vibrationSettingsField;

        /// <summary>
        /// The integer-valued attributes of a level, LevelNumber, FloorLevel and LevelVoid, are
        /// kept as xs:integer text; a null value omits the attribute.
        /// </summary>
        private string levelNumberField;

        private string levelTitleField;

        /// <summary>
        /// BaseHeight and Height have no Specified flag, so they are always written, as "0" when
        /// never set.
        /// </summary>
        private decimal baseHeightField;

        private decimal heightField;

        private decimal deckVoidField;

        /// <summary>
        /// DeckVoid is written only while this flag is true, and XmlSerializer sets it to true on
        /// read when the attribute is present. Setting DeckVoid to 2.5m while the flag stays false
        /// writes no DeckVoid attribute.
        /// </summary>
        private bool deckVoidFieldSpecified;

        private string floorLevelField;

        private string levelVoidField;

        private string adf_RevitUniqueIdField;

        public DaisyXMLDataLevelsLevelGeneralSettings GeneralSettings
        {
            get
            {
                return this.generalSettingsField;
            }
            set
            {
                this.generalSettingsField = value;
            }
        }

        public DaisyXMLDataLevelsLevelVibrationSettings VibrationSettings
        {
            get
            {
                return this.vibrationSettingsField;
            }
            set
            {
                this.vibrationSettingsField = value;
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

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public decimal BaseHeight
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
        public decimal DeckVoid
        {
            get
            {
                return this.deckVoidField;
            }
            set
            {
                this.deckVoidField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; the serializer pairs it with DeckVoid by
        /// the name pattern DeckVoid plus Specified, so renaming either property breaks the link.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool DeckVoidSpecified
        {
            get
            {
                return this.deckVoidFieldSpecified;
            }
            set
            {
                this.deckVoidFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string FloorLevel
        {
            get
            {
                return this.floorLevelField;
            }
            set
            {
                this.floorLevelField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string LevelVoid
        {
            get
            {
                return this.levelVoidField;
            }
            set
            {
                this.levelVoidField = value;
            }
        }

        /// <summary>
        /// A plain string attribute copied as is; null leaves it out of the written element.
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

        /// <summary>
        /// Creates both settings objects up front so callers can assign their members without null
        /// checks; every other field keeps its default of null strings, 0m decimals and
        /// DeckVoidSpecified false. Serialized unchanged, the result has empty GeneralSettings and
        /// VibrationSettings elements, BaseHeight="0" and Height="0", and no DeckVoid attribute.
        /// </summary>
        internal static DaisyXMLDataLevelsLevel CreateDefault()
        {
            return new DaisyXMLDataLevelsLevel()
            {
                generalSettingsField = new DaisyXMLDataLevelsLevelGeneralSettings(),
                vibrationSettingsField = new DaisyXMLDataLevelsLevelVibrationSettings()
            };
        }
    }
}
