/*
 * Maps the XML tree of a floor document onto plain XmlSerializer classes. The root holds Details,
 * Levels, DesignData and Entities child elements. Levels repeats one Level element per level, and
 * each Level carries its own settings objects. Reading fills the tree top down: object-typed
 * properties become child elements and properties marked XmlAttribute become attributes, so
 * callers walk Details.General or Levels.Level[i]. None of these classes holds logic or
 * validation. Anything absent from the XML stays null for references and zero for decimals.
 */
namespace RvtFloorImport.XMLObjects
{
    /// <summary>
    /// The compiler warns wherever code refers to iProXMLData, while the nested classes below carry
    /// no such mark. The root mapping sets no element name, so the document's root element must be
    /// named iProXMLData, in no namespace. IsNullable false means the root is never written as an
    /// xsi:nil element.
    /// </summary>
    [System.Obsolete("Replaced with DaisyXMLData")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class iProXMLData
    {
        /// <summary>
        /// The four fields are touched only by their own getters and setters, which XmlSerializer
        /// calls while reading, so each stays null when its child element is missing.
        /// </summary>
        private iProXMLDataDetails detailsField;

        /// <summary>
        /// Backs Levels, the wrapper element that holds the repeated Level entries and the
        /// NumberOfLevels attribute.
        /// </summary>
        private iProXMLDataLevels levelsField;

        private iProXMLDataDesignData designDataField;

        private iProXMLDataEntities entitiesField;

        /// <summary>
        /// This property carries no mapping attribute, so it maps to a child element named Details.
        /// The same default rule names the Levels, DesignData and Entities elements below.
        /// </summary>
        public iProXMLDataDetails Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }

        public iProXMLDataLevels Levels
        {
            get
            {
                return this.levelsField;
            }
            set
            {
                this.levelsField = value;
            }
        }

        public iProXMLDataDesignData DesignData
        {
            get
            {
                return this.designDataField;
            }
            set
            {
                this.designDataField = value;
            }
        }

        public iProXMLDataEntities Entities
        {
            get
            {
                return this.entitiesField;
            }
            set
            {
                this.entitiesField = value;
            }
        }
    }

    /// <summary>
    /// AnonymousType keeps XmlSerializer from emitting a named schema type for this class. It is
    /// reached from the root's Details property, and its one General child holds the descriptive
    /// text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataDetails
    {
        private iProXMLDataDetailsGeneral generalField;

        public iProXMLDataDetailsGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
            }
        }
    }

    /// <summary>
    /// Every property here is a string attribute named after the property. An attribute missing
    /// from the General element leaves its property null, and a null property is left out when
    /// writing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataDetailsGeneral
    {
        private string drawingNoField;

        private string titleField;

        private string descriptionField;

        private string notesField;

        private string revisionField;

        /// <summary>
        /// RevisionDate is kept as a plain string, so no date parsing or format check happens here;
        /// the attribute text passes through unchanged.
        /// </summary>
        private string revisionDateField;

        private string drawnByField;

        private string clientField;

        private string siteRefField;

        private string houseTypeField;

        private string floorLevelField;

        private string companyField;

        private string addressField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DrawingNo
        {
            get
            {
                return this.drawingNoField;
            }
            set
            {
                this.drawingNoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Revision
        {
            get
            {
                return this.revisionField;
            }
            set
            {
                this.revisionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisionDate
        {
            get
            {
                return this.revisionDateField;
            }
            set
            {
                this.revisionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DrawnBy
        {
            get
            {
                return this.drawnByField;
            }
            set
            {
                this.drawnByField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                this.clientField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SiteRef
        {
            get
            {
                return this.siteRefField;
            }
            set
            {
                this.siteRefField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HouseType
        {
            get
            {
                return this.houseTypeField;
            }
            set
            {
                this.houseTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataLevels
    {
        private iProXMLDataLevelsLevel[] levelField;

        /// <summary>
        /// NumberOfLevels is read on its own, and nothing here keeps it equal to Level.Length. A
        /// document with three Level elements and NumberOfLevels="2" still deserializes without
        /// error.
        /// </summary>
        private decimal numberOfLevelsField;

        /// <summary>
        /// XmlElement on the array flattens it: each entry is a Level element placed directly
        /// inside Levels, with no extra wrapper element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Level")]
        public iProXMLDataLevelsLevel[] Level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
            }
        }

        /// <summary>
        /// Declared decimal, so "2" and "2.0" both parse. XmlSerializer reads attribute numbers in
        /// the invariant culture format, so a comma decimal separator would fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal NumberOfLevels
        {
            get
            {
                return this.numberOfLevelsField;
            }
            set
            {
                this.numberOfLevelsField = value;
            }
        }
    }

    /// <summary>
    /// One level of the old layout. Its design loads, deflections and vibration settings types
    /// are declared in iProXMLDataDesign.cs. GeneralSettings is the older version declared below.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataLevelsLevel
    {
        /// <summary>
        /// GeneralSettings resolves to the decimal-typed class declared later in this namespace,
        /// not to the int-typed class of the same name in RvtFloorImport.XMLXObjects.
        /// </summary>
        private iProXMLDataLevelsLevelGeneralSettings generalSettingsField;

        private iProXMLDataLevelsLevelDesignLoads designLoadsField;

        private iProXMLDataLevelsLevelDesignDeflections designDeflectionsField;

        private iProXMLDataLevelsLevelVibrationSettings vibrationSettingsField;

        /// <summary>
        /// LevelTitle, BaseHeight and Height are attributes on the Level element itself, while the
        /// four settings objects are its child elements.
        /// </summary>
        private string levelTitleField;

        /// <summary>
        /// BaseHeight and Height are stored as given. Nothing here checks them against each other
        /// or against neighbouring levels.
        /// </summary>
        private decimal baseHeightField;

        private decimal heightField;

        public iProXMLDataLevelsLevelGeneralSettings GeneralSettings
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

        public iProXMLDataLevelsLevelDesignLoads DesignLoads
        {
            get
            {
                return this.designLoadsField;
            }
            set
            {
                this.designLoadsField = value;
            }
        }

        public iProXMLDataLevelsLevelDesignDeflections DesignDeflections
        {
            get
            {
                return this.designDeflectionsField;
            }
            set
            {
                this.designDeflectionsField = value;
            }
        }

        public iProXMLDataLevelsLevelVibrationSettings VibrationSettings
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
    }

    /// <summary>
    /// Unlike the class of the same name in XMLXObjects, Application, Category and ServiceClass are
    /// decimals here and there is no FloorLevel property. A FloorLevel attribute on this element is
    /// therefore skipped as unknown when read into this type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class iProXMLDataLevelsLevelGeneralSettings
    {
        private decimal applicationField;

        private decimal categoryField;

        private decimal serviceClassField;

        private decimal tribWidthField;

        private decimal preCamberField;

        /// <summary>
        /// Because this is decimal, an attribute such as "1.5" loads here. The int property of the
        /// same name in XMLXObjects would make deserialization fail on that text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Application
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ServiceClass
        {
            get
            {
                return this.serviceClassField;
            }
            set
            {
                this.serviceClassField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TribWidth
        {
            get
            {
                return this.tribWidthField;
            }
            set
            {
                this.tribWidthField = value;
            }
        }

        /// <summary>
        /// TribWidth and PreCamber read 0 when their attributes are missing, since decimal fields
        /// start at zero and nothing here assigns them otherwise.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal PreCamber
        {
            get
            {
                return this.preCamberField;
            }
            set
            {
                this.preCamberField = value;
            }
        }
    }
}
