/*
 * Defines the object tree that XmlSerializer maps to and from an XML document rooted at an
 * iProXMLData element, along with factory methods that fill that tree with a starting set of
 * design values. The root holds six child elements: Details, Levels, DesignData, DesignSettings,
 * SettingCollections and Entities. The nested classes below it carry their scalar settings as XML
 * attributes named after their properties. iProXMLData.CreateDefault is the entry point for a
 * fresh document: it calls the CreateDefault of Details, DesignData, DesignSettings and
 * SettingCollections, which cascade into the DetailsGeneral and DesignSettingsDesignCode
 * factories, and it builds Levels and Entities with plain constructors. Deserialization never runs
 * these factories, so any attribute missing from a document that is read keeps its type default
 * (null or 0), not the factory value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Holds the design options written as attributes of the DesignData element. Every property
    /// here is a plain get/set over its backing field with no validation, so any int, decimal or
    /// string read from XML is accepted as it stands. The element name comes from the DesignData
    /// property on the root, not from this class name, because AnonymousType is set.
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [DesignerCategory("code")]
    public class iProXMLDataDesignData
    {
        /// <summary>
        /// Three ordered hanger-type preferences for each of four categories (IJoist, SolidBeam,
        /// Masonry, BBO). CreateDefault fills them with display text such as "Top fix" rather than
        /// numeric codes. Every category follows the same Priority1 to Priority3 pattern, each with
        /// its own field and attribute property.
        /// </summary>
        private string hangerTypeIJoistPriority1Field;

        private string hangerTypeIJoistPriority2Field;

        private string hangerTypeIJoistPriority3Field;

        private string hangerTypeSolidBeamPriority1Field;

        private string hangerTypeSolidBeamPriority2Field;

        private string hangerTypeSolidBeamPriority3Field;

        private string hangerTypeMasonryPriority1Field;

        private string hangerTypeMasonryPriority2Field;

        private string hangerTypeMasonryPriority3Field;

        private string hangerTypeBBOPriority1Field;

        private string hangerTypeBBOPriority2Field;

        private string hangerTypeBBOPriority3Field;

        /// <summary>
        /// Numeric settings are stored as int. A non-integer or out-of-range attribute value in a
        /// document that is read makes XmlSerializer.Deserialize throw an
        /// InvalidOperationException; the value is not clamped or skipped.
        /// </summary>
        private int designStatusField;

        private string designBeamManufacturerField;

        private int designManufacturerField;

        private int designImportanceField;

        private int designAltitudeField;

        private int designCodeIDField;

        /// <summary>
        /// Tolerances use decimal so that values such as 0.9 round-trip through the XML text
        /// exactly, with no binary floating-point drift. XmlSerializer writes and parses them in
        /// invariant-culture form whatever the machine's locale.
        /// </summary>
        private decimal deflectionToleranceField;

        private decimal vibrationToleranceField;

        private decimal strengthToleranceField;

        /// <summary>
        /// Each override is a separate attribute next to its matching tolerance. Nothing in these
        /// classes combines an override with its tolerance or picks one over the other; both are
        /// simply stored.
        /// </summary>
        private decimal deflectionToleranceOverrideField;

        private decimal vibrationToleranceOverrideField;

        private decimal strengthToleranceOverrideField;

        private int designPlatformField;

        private int designWebStiffField;

        private int designBracingField;

        private string designBracingProductCodeField;

        private int designSolidJoistTimberField;

        private int designHangerManufacturerField;

        private int designHangerTypeField;

        private int designUseMiniHangersField;

        private int designMPlyFixingField;

        /// <summary>
        /// The XML attribute name is taken from the property name. Renaming any property in this
        /// class therefore changes the file format, and older documents will then load with that
        /// value left null or zero. A null string property is left out of the output entirely,
        /// while a non-null string is always written as an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeIJoistPriority1
        {
            get
            {
                return this.hangerTypeIJoistPriority1Field;
            }
            set
            {
                this.hangerTypeIJoistPriority1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeIJoistPriority2
        {
            get
            {
                return this.hangerTypeIJoistPriority2Field;
            }
            set
            {
                this.hangerTypeIJoistPriority2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeIJoistPriority3
        {
            get
            {
                return this.hangerTypeIJoistPriority3Field;
            }
            set
            {
                this.hangerTypeIJoistPriority3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeSolidBeamPriority1
        {
            get
            {
                return this.hangerTypeSolidBeamPriority1Field;
            }
            set
            {
                this.hangerTypeSolidBeamPriority1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeSolidBeamPriority2
        {
            get
            {
                return this.hangerTypeSolidBeamPriority2Field;
            }
            set
            {
                this.hangerTypeSolidBeamPriority2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeSolidBeamPriority3
        {
            get
            {
                return this.hangerTypeSolidBeamPriority3Field;
            }
            set
            {
                this.hangerTypeSolidBeamPriority3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeMasonryPriority1
        {
            get
            {
                return this.hangerTypeMasonryPriority1Field;
            }
            set
            {
                this.hangerTypeMasonryPriority1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeMasonryPriority2
        {
            get
            {
                return this.hangerTypeMasonryPriority2Field;
            }
            set
            {
                this.hangerTypeMasonryPriority2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeMasonryPriority3
        {
            get
            {
                return this.hangerTypeMasonryPriority3Field;
            }
            set
            {
                this.hangerTypeMasonryPriority3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeBBOPriority1
        {
            get
            {
                return this.hangerTypeBBOPriority1Field;
            }
            set
            {
                this.hangerTypeBBOPriority1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeBBOPriority2
        {
            get
            {
                return this.hangerTypeBBOPriority2Field;
            }
            set
            {
                this.hangerTypeBBOPriority2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HangerTypeBBOPriority3
        {
            get
            {
                return this.hangerTypeBBOPriority3Field;
            }
            set
            {
                this.hangerTypeBBOPriority3Field = value;
            }
        }

        /// <summary>
        /// Value-type properties here have no DefaultValue or Specified companion, so XmlSerializer
        /// writes them on every save, including when they hold 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignStatus
        {
            get
            {
                return this.designStatusField;
            }
            set
            {
                this.designStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DesignBeamManufacturer
        {
            get
            {
                return this.designBeamManufacturerField;
            }
            set
            {
                this.designBeamManufacturerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignManufacturer
        {
            get
            {
                return this.designManufacturerField;
            }
            set
            {
                this.designManufacturerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignImportance
        {
            get
            {
                return this.designImportanceField;
            }
            set
            {
                this.designImportanceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignAltitude
        {
            get
            {
                return this.designAltitudeField;
            }
            set
            {
                this.designAltitudeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignCodeID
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeflectionTolerance
        {
            get
            {
                return this.deflectionToleranceField;
            }
            set
            {
                this.deflectionToleranceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal VibrationTolerance
        {
            get
            {
                return this.vibrationToleranceField;
            }
            set
            {
                this.vibrationToleranceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal StrengthTolerance
        {
            get
            {
                return this.strengthToleranceField;
            }
            set
            {
                this.strengthToleranceField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeflectionToleranceOverride
        {
            get
            {
                return this.deflectionToleranceOverrideField;
            }
            set
            {
                this.deflectionToleranceOverrideField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal VibrationToleranceOverride
        {
            get
            {
                return this.vibrationToleranceOverrideField;
            }
            set
            {
                this.vibrationToleranceOverrideField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal StrengthToleranceOverride
        {
            get
            {
                return this.strengthToleranceOverrideField;
            }
            set
            {
                this.strengthToleranceOverrideField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignPlatform
        {
            get
            {
                return this.designPlatformField;
            }
            set
            {
                this.designPlatformField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignWebStiff
        {
            get
            {
                return this.designWebStiffField;
            }
            set
            {
                this.designWebStiffField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignBracing
        {
            get
            {
                return this.designBracingField;
            }
            set
            {
                this.designBracingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DesignBracingProductCode
        {
            get
            {
                return this.designBracingProductCodeField;
            }
            set
            {
                this.designBracingProductCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignSolidJoistTimber
        {
            get
            {
                return this.designSolidJoistTimberField;
            }
            set
            {
                this.designSolidJoistTimberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignHangerManufacturer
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignHangerType
        {
            get
            {
                return this.designHangerTypeField;
            }
            set
            {
                this.designHangerTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignUseMiniHangers
        {
            get
            {
                return this.designUseMiniHangersField;
            }
            set
            {
                this.designUseMiniHangersField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DesignMPlyFixing
        {
            get
            {
                return this.designMPlyFixingField;
            }
            set
            {
                this.designMPlyFixingField = value;
            }
        }

        /// <summary>
        /// Builds the starting design options used by iProXMLData.CreateDefault. It sets the
        /// private backing fields directly, bypassing the property setters; because the setters
        /// only store the value, the result is the same. Worked example: serializing the result
        /// gives VibrationTolerance="0.9", DesignImportance="-1" and
        /// DesignHangerManufacturer="601", and every other attribute takes the literal assigned
        /// here.
        /// </summary>
        internal static iProXMLDataDesignData CreateDefault()
        {
            var data = new iProXMLDataDesignData
            {
                hangerTypeIJoistPriority1Field = "Backerless",
                hangerTypeIJoistPriority2Field = "Top fix",
                hangerTypeIJoistPriority3Field = "Face fix",
                hangerTypeSolidBeamPriority1Field = "Face fix",
                hangerTypeSolidBeamPriority2Field = "Top fix",
                hangerTypeSolidBeamPriority3Field = "Backerless",
                hangerTypeMasonryPriority1Field = "Standard - joist depth",
                hangerTypeMasonryPriority2Field = "Restraint - joist depth",
                hangerTypeMasonryPriority3Field = "Restraint angle - joist depth",
                hangerTypeBBOPriority1Field = "Face fix timber",
                hangerTypeBBOPriority2Field = "Masonry - joist depth",
                hangerTypeBBOPriority3Field = "Top fix timber",
                designStatusField = 5,
                designBeamManufacturerField = "All",
                designManufacturerField = 0,
                designImportanceField = -1,
                designAltitudeField = 0,
                designCodeIDField = 13,
                deflectionToleranceField = 1,
                vibrationToleranceField = 0.9M,
                strengthToleranceField = 1,
            };
            // These fields are assigned after construction rather than in the initializer. The
            // outcome is identical, since each statement writes a different field and nothing
            // reads them in between.
            data.deflectionToleranceOverrideField = 0;
            data.vibrationToleranceOverrideField = 1;
            data.strengthToleranceOverrideField = 0;
            data.designPlatformField = 0;
            data.designWebStiffField = 0;
            data.designBracingField = 0;
            data.designBracingProductCodeField = "SC4001";
            data.designSolidJoistTimberField = 0;
            data.designHangerManufacturerField = 601;
            data.designHangerTypeField = 2;
            data.designUseMiniHangersField = 0;
            data.designMPlyFixingField = 1;
            return data;
        }
    }


    /// <summary>
    /// Root of the document. XmlRoot with an empty Namespace writes an iProXMLData element in no
    /// namespace, and IsNullable=false means a null root is not written as an xsi:nil element. The
    /// six object properties below carry no XmlAttribute, so each becomes a child element named
    /// after its property, and any property left null is omitted. The Obsolete marker names
    /// DaisyXMLData as the replacement type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [Obsolete("Replaced with DaisyXMLData")]
    public class iProXMLData { 

    /// <summary>
    /// Backing fields for the six child elements. Each is null on a bare new iProXMLData(), which
    /// serializes as an empty root element, so CreateDefault is what yields a populated tree.
    /// </summary>
    private iProXMLDataDetails detailsField;

    private iProXMLDataLevels levelsField;

    private iProXMLDataDesignData designDataField;

    private iProXMLDataDesignSettings designSettingsField;

    private iProXMLDataSettingCollections settingCollectionsField;

    private iProXMLDataEntities entitiesField;

    
    /// <summary>
    /// The getter returns the stored reference itself, so callers edit the live tree rather than a
    /// copy.
    /// </summary>
    public iProXMLDataDetails Details {
        get {
            return this.detailsField;
        }
        set {
            this.detailsField = value;
        }
    }
    
    /// <summary>
    /// CreateDefault fills this with a bare constructor rather than a factory, so its contents
    /// start at that class's own construction defaults.
    /// </summary>
    public iProXMLDataLevels Levels {
        get {
            return this.levelsField;
        }
        set {
            this.levelsField = value;
        }
    }
    
    public iProXMLDataDesignData DesignData {
        get {
            return this.designDataField;
        }
        set {
            this.designDataField = value;
        }
    }
    
    public iProXMLDataDesignSettings DesignSettings {
        get {
            return this.designSettingsField;
        }
        set {
            this.designSettingsField = value;
        }
    }
    
    public iProXMLDataSettingCollections SettingCollections {
        get {
            return this.settingCollectionsField;
        }
        set {
            this.settingCollectionsField = value;
        }
    }
    
    public iProXMLDataEntities Entities {
        get {
            return this.entitiesField;
        }
        set {
            this.entitiesField = value;
        }
    }

    /// <summary>
    /// Produces a complete default document. Details, DesignData, DesignSettings and
    /// SettingCollections come from their own factories, while Levels and Entities come from bare
    /// constructors. As a result, all four Entities collections are null and Entities serializes as
    /// an empty element. The root and the Details, DesignData and DesignSettings parts are new
    /// objects on every call, so editing one default document does not change those parts of
    /// another.
    /// </summary>
    internal static iProXMLData CreateDefault()
    {
        return new iProXMLData()
        {
            detailsField = iProXMLDataDetails.CreateDefault(),
            levelsField = new iProXMLDataLevels(),
            designDataField = iProXMLDataDesignData.CreateDefault(),
            designSettingsField = iProXMLDataDesignSettings.CreateDefault(),
            settingCollectionsField = iProXMLDataSettingCollections.CreateDefault(),
            entitiesField = new iProXMLDataEntities()
        };
    }
}

/// <summary>
/// Analysis settings written as attributes of the DesignSettings element. The exception is
/// DesignCode, which has no XmlAttribute and so is written as a nested DesignCode child element.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[DesignerCategory("code")]
public class iProXMLDataDesignSettings {
    
    /// <summary>
    /// Because this is a class-typed property with no XmlAttribute, it is serialized as a child
    /// element. A null value drops the element, and reading a document that lacks the element
    /// leaves DesignCode null.
    /// </summary>
    private iProXMLDataDesignSettingsDesignCode designCodeField;
    
    private int hangerCountryField;
    
    private int vibrationMethodField;
    
    private decimal dampingRatioField;
    
    private int floorWidthMethodField;
    
    private decimal staticCheckLimitField;
    
    private decimal maxMemberWeightField;
    
    private decimal maxMemberLengthField;
    
    public iProXMLDataDesignSettingsDesignCode DesignCode {
        get {
            return this.designCodeField;
        }
        set {
            this.designCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HangerCountry {
        get {
            return this.hangerCountryField;
        }
        set {
            this.hangerCountryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int VibrationMethod {
        get {
            return this.vibrationMethodField;
        }
        set {
            this.vibrationMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DampingRatio {
        get {
            return this.dampingRatioField;
        }
        set {
            this.dampingRatioField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int FloorWidthMethod {
        get {
            return this.floorWidthMethodField;
        }
        set {
            this.floorWidthMethodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal StaticCheckLimit {
        get {
            return this.staticCheckLimitField;
        }
        set {
            this.staticCheckLimitField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal MaxMemberWeight {
        get {
            return this.maxMemberWeightField;
        }
        set {
            this.maxMemberWeightField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal MaxMemberLength {
        get {
            return this.maxMemberLengthField;
        }
        set {
            this.maxMemberLengthField = value;
        }
    }

    /// <summary>
    /// Fills in the analysis settings and attaches a fresh design-code child built by
    /// iProXMLDataDesignSettingsDesignCode.CreateDefault. Worked example: written to XML, the
    /// result reads DampingRatio="0.02", StaticCheckLimit="1.8" and FloorWidthMethod="10", with
    /// HangerCountry and VibrationMethod written as "0".
    /// </summary>
    internal static iProXMLDataDesignSettings CreateDefault()
    {
        var settings = new iProXMLDataDesignSettings
        {
            designCodeField = iProXMLDataDesignSettingsDesignCode.CreateDefault(),
            hangerCountryField = 0,
            vibrationMethodField = 0,
            dampingRatioField = 0.02M,
            floorWidthMethodField = 10,
            staticCheckLimitField = 1.8M
        };
        // Assigning 0 here matches what a fresh decimal field already holds. The two statements
        // keep every field's default visible in one place, and both attributes are still written
        // as "0".
        settings.maxMemberWeightField = 0;
        settings.maxMemberLengthField = 0;
        return settings;
    }
}

/// <summary>
/// Design-code description held as attributes of the DesignCode element: output strings naming the
/// standards, integer ids, three decimal cantilever warning ratios and a set of int flags. Nothing
/// in the class ties the strings, the ids and the flags together, so changing Code or ID leaves the
/// output strings and flags as they were.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[DesignerCategory("code")]
public class iProXMLDataDesignSettingsDesignCode {
    
    /// <summary>
    /// Strings naming the standards used for output. A null one is omitted from the XML;
    /// CreateDefault gives all of them non-null values, so each is written as an attribute.
    /// </summary>
    private string baseCodeOutputField;
    
    private string codeField;
    
    private string codeOutputField;
    
    private string codeTypeField;
    
    private string fireCodeOutputField;
    
    private string shortCodeOutputField;
    
    private string snowCodeOutputField;

    private string imposedCodeOutputField;
    
    private string windCodeOutputField;
    
    /// <summary>
    /// Integer ids stored and written unchanged. Nothing in this class checks them against Code or
    /// against each other.
    /// </summary>
    private int codeLoadComboIdField;
    
    private int codeMemberFactorIdField;
    
    private int codeTerminologyIdField;
    
    /// <summary>
    /// The default ID of 13 is the same value as the default DesignCodeID in
    /// iProXMLDataDesignData. Keep the two defaults in step.
    /// </summary>
    private int idField;

    /// <summary>
    /// Three warning ratios kept as decimals. The defaults are not on one scale: LongTerm defaults
    /// to 125 while Appearance and LiveLoad default to 0.5.
    /// </summary>
    private decimal cantileverLimitWarningRatioAppearanceField;

    private decimal cantileverLimitWarningRatioLiveLoadField;

    private decimal cantileverLimitWarningRatioLongTermField;

    /// <summary>
    /// Flags are held as int rather than bool. CreateDefault uses only 0 and 1, but any integer in
    /// a document is read without complaint, and XmlSerializer writes the value as digits rather
    /// than true or false.
    /// </summary>
    private int appearanceDefCheckRequiredField;
    
    private int baseCodeRequiredField;
    
    private int fireCodeRequiredField;
    
    private int hideAccidentalField;
    
    private int hideDeadReducedField;
    
    private int hideFloorConcField;
    
    private int hidePartitionsField;
    
    private int hideRoofConcField;
    
    private int hideSnowAccidentalField;
    
    private int importanceFactorAllowedField;
    
    private int imposedCodeRequiredField;
    
    private int liveLoadDefCheckRequiredField;
    
    private int preCamberDefCheckRequiredField;
    
    private int showKKompField;
    
    private int showServiceClassField;
    
    private int showSnowShapeFactorField;
    
    private int showTempField;
    
    private int showTreatmentField;
    
    private int showWoodSpecieField;
    
    private int snowCodeRequiredField;
    
    private int useLevelDOLField;
    
    private int useProjectDOLField;
    
    private int vibrationControlForBeamsField;
    
    private int vibrationControlForHeadersField;
    
    /// <summary>
    /// VibrationControlRequired is stored independently of the per-member Beams and Headers flags;
    /// none of the three is derived from another. CreateDefault sets it to 1 while both per-member
    /// flags are 0.
    /// </summary>
    private int vibrationControlRequiredField;
    
    private int windCodeRequiredField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BaseCodeOutput {
        get {
            return this.baseCodeOutputField;
        }
        set {
            this.baseCodeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Code {
        get {
            return this.codeField;
        }
        set {
            this.codeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CodeOutput {
        get {
            return this.codeOutputField;
        }
        set {
            this.codeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CodeType {
        get {
            return this.codeTypeField;
        }
        set {
            this.codeTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FireCodeOutput {
        get {
            return this.fireCodeOutputField;
        }
        set {
            this.fireCodeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ShortCodeOutput {
        get {
            return this.shortCodeOutputField;
        }
        set {
            this.shortCodeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SnowCodeOutput {
        get {
            return this.snowCodeOutputField;
        }
        set {
            this.snowCodeOutputField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ImposedCodeOutput
    {
        get
        {
            return this.imposedCodeOutputField;
        }
        set
        {
            this.imposedCodeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string WindCodeOutput {
        get {
            return this.windCodeOutputField;
        }
        set {
            this.windCodeOutputField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int CodeLoadComboId {
        get {
            return this.codeLoadComboIdField;
        }
        set {
            this.codeLoadComboIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int CodeMemberFactorId {
        get {
            return this.codeMemberFactorIdField;
        }
        set {
            this.codeMemberFactorIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int CodeTerminologyId {
        get {
            return this.codeTerminologyIdField;
        }
        set {
            this.codeTerminologyIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CantileverLimitWarningRatioAppearance {
        get {
            return this.cantileverLimitWarningRatioAppearanceField;
        }
        set {
            this.cantileverLimitWarningRatioAppearanceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CantileverLimitWarningRatioLiveLoad {
        get {
            return this.cantileverLimitWarningRatioLiveLoadField;
        }
        set {
            this.cantileverLimitWarningRatioLiveLoadField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CantileverLimitWarningRatioLongTerm {
        get {
            return this.cantileverLimitWarningRatioLongTermField;
        }
        set {
            this.cantileverLimitWarningRatioLongTermField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int AppearanceDefCheckRequired {
        get {
            return this.appearanceDefCheckRequiredField;
        }
        set {
            this.appearanceDefCheckRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int BaseCodeRequired {
        get {
            return this.baseCodeRequiredField;
        }
        set {
            this.baseCodeRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int FireCodeRequired {
        get {
            return this.fireCodeRequiredField;
        }
        set {
            this.fireCodeRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HideAccidental {
        get {
            return this.hideAccidentalField;
        }
        set {
            this.hideAccidentalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HideDeadReduced {
        get {
            return this.hideDeadReducedField;
        }
        set {
            this.hideDeadReducedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HideFloorConc {
        get {
            return this.hideFloorConcField;
        }
        set {
            this.hideFloorConcField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HidePartitions {
        get {
            return this.hidePartitionsField;
        }
        set {
            this.hidePartitionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HideRoofConc {
        get {
            return this.hideRoofConcField;
        }
        set {
            this.hideRoofConcField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int HideSnowAccidental {
        get {
            return this.hideSnowAccidentalField;
        }
        set {
            this.hideSnowAccidentalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ImportanceFactorAllowed {
        get {
            return this.importanceFactorAllowedField;
        }
        set {
            this.importanceFactorAllowedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ImposedCodeRequired {
        get {
            return this.imposedCodeRequiredField;
        }
        set {
            this.imposedCodeRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int LiveLoadDefCheckRequired {
        get {
            return this.liveLoadDefCheckRequiredField;
        }
        set {
            this.liveLoadDefCheckRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int PreCamberDefCheckRequired {
        get {
            return this.preCamberDefCheckRequiredField;
        }
        set {
            this.preCamberDefCheckRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowKKomp {
        get {
            return this.showKKompField;
        }
        set {
            this.showKKompField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowServiceClass {
        get {
            return this.showServiceClassField;
        }
        set {
            this.showServiceClassField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowSnowShapeFactor {
        get {
            return this.showSnowShapeFactorField;
        }
        set {
            this.showSnowShapeFactorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowTemp {
        get {
            return this.showTempField;
        }
        set {
            this.showTempField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowTreatment {
        get {
            return this.showTreatmentField;
        }
        set {
            this.showTreatmentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int ShowWoodSpecie {
        get {
            return this.showWoodSpecieField;
        }
        set {
            this.showWoodSpecieField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int SnowCodeRequired {
        get {
            return this.snowCodeRequiredField;
        }
        set {
            this.snowCodeRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int UseLevelDOL {
        get {
            return this.useLevelDOLField;
        }
        set {
            this.useLevelDOLField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int UseProjectDOL {
        get {
            return this.useProjectDOLField;
        }
        set {
            this.useProjectDOLField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int VibrationControlForBeams {
        get {
            return this.vibrationControlForBeamsField;
        }
        set {
            this.vibrationControlForBeamsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int VibrationControlForHeaders {
        get {
            return this.vibrationControlForHeadersField;
        }
        set {
            this.vibrationControlForHeadersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int VibrationControlRequired {
        get {
            return this.vibrationControlRequiredField;
        }
        set {
            this.vibrationControlRequiredField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int WindCodeRequired {
        get {
            return this.windCodeRequiredField;
        }
        set {
            this.windCodeRequiredField = value;
        }
    }

    /// <summary>
    /// Builds the default design code from a fixed set of standard names, ids and flags. Worked
    /// example: the result serializes with Code="EC5", CodeType="LSD", ID="13" and
    /// CodeLoadComboId="1", and each flag attribute is written as "0" or "1" exactly as listed
    /// below.
    /// </summary>
    internal static iProXMLDataDesignSettingsDesignCode CreateDefault()
    {
        return new iProXMLDataDesignSettingsDesignCode
        {
            baseCodeOutputField = "BS EN 1990:2002",
            codeField = "EC5",
            codeOutputField = "BS EN 1995-1-1:2004+A1+A2",
            codeTypeField = "LSD",
            fireCodeOutputField = "BS EN 1995-1-2:2004",
            shortCodeOutputField = "",
            snowCodeOutputField = "BS EN 1991-1-3:2003",
            imposedCodeOutputField = "BS EN 1991-1-1:2002",
            windCodeOutputField = "BS EN 1991-1-4:2005+A1",
            codeLoadComboIdField = 1,
            codeMemberFactorIdField = 1,
            codeTerminologyIdField = 1,
            idField = 13,
            cantileverLimitWarningRatioAppearanceField = 0.5M,
            cantileverLimitWarningRatioLiveLoadField = 0.5M,
            cantileverLimitWarningRatioLongTermField = 125,
            appearanceDefCheckRequiredField = 0,
            baseCodeRequiredField = 1,
            fireCodeRequiredField = 1,
            hideAccidentalField = 1,
            hideDeadReducedField = 1,
            hideFloorConcField = 0,
            hidePartitionsField = 0,
            hideRoofConcField = 0,
            hideSnowAccidentalField = 0,
            importanceFactorAllowedField = 0,
            imposedCodeRequiredField = 1,
            liveLoadDefCheckRequiredField = 1,
            preCamberDefCheckRequiredField = 1,
            showKKompField = 0,
            showServiceClassField = 1,
            showSnowShapeFactorField = 1,
            showTempField = 0,
            showTreatmentField = 0,
            showWoodSpecieField = 0,
            snowCodeRequiredField = 1,
            useLevelDOLField = 1,
            useProjectDOLField = 0,
            vibrationControlForBeamsField = 0,
            vibrationControlForHeadersField = 0,
            vibrationControlRequiredField = 1,
            windCodeRequiredField = 1,
        };
    }
}

/// <summary>
/// Container for four geometry element groups. There is no factory for it, so a new instance holds
/// four null references and serializes as an element with no children. Readers must check each
/// property for null: a document without, for example, a Pipes element leaves Pipes null after
/// deserialization.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[DesignerCategory("code")]
public class iProXMLDataEntities {
    
    private iProXMLDataEntitiesWalls wallsField;
    
    private iProXMLDataEntitiesFloorZones floorZonesField;
    
    private iProXMLDataEntitiesFloorOpenings floorOpeningsField;

    private iProXMLDataEntitiesPipes pipesField;

    public iProXMLDataEntitiesWalls Walls {
        get {
            return this.wallsField;
        }
        set {
            this.wallsField = value;
        }
    }
    
    public iProXMLDataEntitiesFloorZones FloorZones {
        get {
            return this.floorZonesField;
        }
        set {
            this.floorZonesField = value;
        }
    }
    
    public iProXMLDataEntitiesFloorOpenings FloorOpenings {
        get {
            return this.floorOpeningsField;
        }
        set {
            this.floorOpeningsField = value;
        }
    }
    
    public iProXMLDataEntitiesPipes Pipes {
        get {
            return this.pipesField;
        }
        set {
            this.pipesField = value;
        }
    }
}

/// <summary>
/// Document header, made up of a General child element and a ProgramBuildNumber attribute on the
/// Details element.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[DesignerCategory("code")]
public class iProXMLDataDetails {
    
    /// <summary>
    /// Both fields are null after a bare new; only CreateDefault fills them. A header built with
    /// new therefore writes neither the General element nor the ProgramBuildNumber attribute.
    /// </summary>
    private iProXMLDataDetailsGeneral generalField;
    private string programBuildNumberField;
    
    public iProXMLDataDetailsGeneral General {
        get {
            return this.generalField;
        }
        set {
            this.generalField = value;
        }
    }
    /// <summary>
    /// The attribute name is pinned explicitly. Unlike the other properties, it stays
    /// "ProgramBuildNumber" in the XML even if the property is renamed.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("ProgramBuildNumber")]
    public string ProgramBuildNumber
    {
        get { return programBuildNumberField; }
        set { programBuildNumberField = value; }
    }

    /// <summary>
    /// Supplies the header for new documents. Unlike the other factories, it assigns through the
    /// public properties, which here only store the value. Every default document is stamped with
    /// the fixed build string given here.
    /// </summary>
    internal static iProXMLDataDetails CreateDefault()
    {
        return new iProXMLDataDetails { 
            General = iProXMLDataDetailsGeneral.CreateDefault(),
            ProgramBuildNumber = "4.6.304"
        };
    }
}

/// <summary>
/// Descriptive drawing-title fields, each stored as a free-form string attribute of the General
/// element. No format is enforced, so RevisionDate, for example, is kept as text and is never
/// parsed as a date.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[DesignerCategory("code")]
public class iProXMLDataDetailsGeneral {
    
    private string drawingNoField;
    
    private string titleField;
    
    private string descriptionField;
    
    private string notesField;
    
    private string revisionField;
    
    private string revisionDateField;
    
    private string drawnByField;
    
    private string clientField;
    
    private string siteRefField;
    
    private string houseTypeField;
    
    private string floorLevelField;
    
    private string companyField;
    
    private string addressField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DrawingNo {
        get {
            return this.drawingNoField;
        }
        set {
            this.drawingNoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Title {
        get {
            return this.titleField;
        }
        set {
            this.titleField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Notes {
        get {
            return this.notesField;
        }
        set {
            this.notesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Revision {
        get {
            return this.revisionField;
        }
        set {
            this.revisionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string RevisionDate {
        get {
            return this.revisionDateField;
        }
        set {
            this.revisionDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DrawnBy {
        get {
            return this.drawnByField;
        }
        set {
            this.drawnByField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Client {
        get {
            return this.clientField;
        }
        set {
            this.clientField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SiteRef {
        get {
            return this.siteRefField;
        }
        set {
            this.siteRefField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HouseType {
        get {
            return this.houseTypeField;
        }
        set {
            this.houseTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FloorLevel {
        get {
            return this.floorLevelField;
        }
        set {
            this.floorLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Company {
        get {
            return this.companyField;
        }
        set {
            this.companyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }

    /// <summary>
    /// Sets every field to an empty string rather than leaving it null. A default header therefore
    /// writes all thirteen attributes instead of omitting them, and code reading a default instance
    /// never meets a null string here.
    /// </summary>
    internal static iProXMLDataDetailsGeneral CreateDefault()
    {
        return new iProXMLDataDetailsGeneral 
        { 
            drawingNoField = "",
            titleField = "",
            descriptionField = "",
            notesField = "",
            revisionField = "",
            revisionDateField = "",
            drawnByField = "",
            clientField = "",
            siteRefField = "",
            houseTypeField = "",
            floorLevelField = "",
            companyField = "",
            addressField = "",
        };
    }
}
}
