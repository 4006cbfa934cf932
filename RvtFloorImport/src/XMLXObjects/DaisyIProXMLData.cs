#pragma warning disable 1591

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Serializable marks the type for runtime serializers apart from the XmlSerializer mapping.
    /// DesignerCategory("code") makes design tools open the class as code rather than on a design
    /// surface. AnonymousType stops XmlSerializer from emitting a named schema type for the class.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataLevelsLevelDesignLoads
    {
    
        /// <summary>
        /// Each load category has a pair of fields: a load value and a Duration value, twelve pairs
        /// in all. The reduced dead load pairs with ReducedDuration. Each field is read and written
        /// as an attribute named exactly like its property.
        /// </summary>
        private decimal deadloadField;
    
        private decimal reducedDeadloadField;
    
        private decimal partitionloadField;
    
        private decimal floorUDLloadField;
    
        private decimal floorConcloadField;
    
        private decimal roofUDLloadField;
    
        private decimal roofConcloadField;
    
        private decimal snowloadField;
    
        private decimal snowAccloadField;
    
        private decimal windloadField;
    
        private decimal windUpliftloadField;
    
        private decimal accSeismicloadField;
    
        /// <summary>
        /// The duration fields are decimals holding whole numbers in the defaults, but any decimal
        /// is accepted; nothing restricts them to a set of allowed values.
        /// </summary>
        private decimal deadDurationField;
    
        private decimal reducedDurationField;
    
        private decimal partitionDurationField;
    
        private decimal floorUDLDurationField;
    
        private decimal floorConcDurationField;
    
        private decimal roofUDLDurationField;
    
        private decimal roofConcDurationField;
    
        private decimal snowDurationField;
    
        private decimal snowAccDurationField;
    
        private decimal windDurationField;
    
        private decimal windUpliftDurationField;
    
        private decimal accSeismicDurationField;
    
        /// <summary>
        /// A missing Deadload attribute leaves this at 0, not the 0.5 that CreateDefault sets.
        /// XmlSerializer builds instances through the implicit parameterless constructor, which
        /// sets no defaults, so every absent attribute reads as 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Deadload
        {
            get
            {
                return this.deadloadField;
            }
            set
            {
                this.deadloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ReducedDeadload
        {
            get
            {
                return this.reducedDeadloadField;
            }
            set
            {
                this.reducedDeadloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Partitionload
        {
            get
            {
                return this.partitionloadField;
            }
            set
            {
                this.partitionloadField = value;
            }
        }
    
        /// <summary>
        /// FloorUDLload and FloorConcload are, with Deadload and Partitionload, the only loads that
        /// CreateDefault sets above zero.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal FloorUDLload
        {
            get
            {
                return this.floorUDLloadField;
            }
            set
            {
                this.floorUDLloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal FloorConcload
        {
            get
            {
                return this.floorConcloadField;
            }
            set
            {
                this.floorConcloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RoofUDLload
        {
            get
            {
                return this.roofUDLloadField;
            }
            set
            {
                this.roofUDLloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RoofConcload
        {
            get
            {
                return this.roofConcloadField;
            }
            set
            {
                this.roofConcloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Snowload
        {
            get
            {
                return this.snowloadField;
            }
            set
            {
                this.snowloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal SnowAccload
        {
            get
            {
                return this.snowAccloadField;
            }
            set
            {
                this.snowAccloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Windload
        {
            get
            {
                return this.windloadField;
            }
            set
            {
                this.windloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal WindUpliftload
        {
            get
            {
                return this.windUpliftloadField;
            }
            set
            {
                this.windUpliftloadField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AccSeismicload
        {
            get
            {
                return this.accSeismicloadField;
            }
            set
            {
                this.accSeismicloadField = value;
            }
        }
    
        /// <summary>
        /// DeadDuration pairs with Deadload. CreateDefault gives it a value even when the matching
        /// load is zero, so a pair is never half-filled by the factory.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeadDuration
        {
            get
            {
                return this.deadDurationField;
            }
            set
            {
                this.deadDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ReducedDuration
        {
            get
            {
                return this.reducedDurationField;
            }
            set
            {
                this.reducedDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal PartitionDuration
        {
            get
            {
                return this.partitionDurationField;
            }
            set
            {
                this.partitionDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal FloorUDLDuration
        {
            get
            {
                return this.floorUDLDurationField;
            }
            set
            {
                this.floorUDLDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal FloorConcDuration
        {
            get
            {
                return this.floorConcDurationField;
            }
            set
            {
                this.floorConcDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RoofUDLDuration
        {
            get
            {
                return this.roofUDLDurationField;
            }
            set
            {
                this.roofUDLDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RoofConcDuration
        {
            get
            {
                return this.roofConcDurationField;
            }
            set
            {
                this.roofConcDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal SnowDuration
        {
            get
            {
                return this.snowDurationField;
            }
            set
            {
                this.snowDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal SnowAccDuration
        {
            get
            {
                return this.snowAccDurationField;
            }
            set
            {
                this.snowAccDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal WindDuration
        {
            get
            {
                return this.windDurationField;
            }
            set
            {
                this.windDurationField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal WindUpliftDuration
        {
            get
            {
                return this.windUpliftDurationField;
            }
            set
            {
                this.windUpliftDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AccSeismicDuration
        {
            get
            {
                return this.accSeismicDurationField;
            }
            set
            {
                this.accSeismicDurationField = value;
            }
        }

        /// <summary>
        /// Returns a new instance on each call, so a caller may change it without affecting later
        /// defaults. The loads are dead 0.5, partition 0.45, floor UDL 1.5 and floor concentrated
        /// 2, with the reduced dead, roof, snow, wind and seismic loads at 0. Durations are 1 for
        /// dead, reduced and partition, 3 for both floor loads, 4 for roof and snow, and 5 for wind
        /// and seismic. The private fields can be assigned directly because the method sits inside
        /// the class.
        /// </summary>
        internal static iProXMLDataLevelsLevelDesignLoads CreateDefault()
        {
            return new iProXMLDataLevelsLevelDesignLoads()
            {
                deadloadField = 0.5m,
                reducedDeadloadField = 0m,
                partitionloadField = 0.45m,
                floorUDLloadField = 1.5m,
                floorConcloadField = 2m,
                roofUDLloadField = 0m,
                roofConcloadField = 0m,
                snowloadField = 0m,
                snowAccloadField = 0m,
                windloadField = 0m,
                windUpliftloadField = 0m,
                accSeismicloadField = 0m,
                deadDurationField = 1m,
                reducedDurationField = 1m,
                partitionDurationField = 1m,
                floorUDLDurationField = 3m,
                floorConcDurationField = 3m,
                roofUDLDurationField = 4m,
                roofConcDurationField = 4m,
                snowDurationField = 4m,
                snowAccDurationField = 4m,
                windDurationField = 5m,
                windUpliftDurationField = 5m,
                accSeismicDurationField = 5m
            };
        }
    }
}

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Unlike the XMLObjects class of the same name, Application, Category and ServiceClass are int
    /// here, and a FloorLevel attribute is added. Text such as "2.5" in any of these attributes
    /// therefore makes XmlSerializer.Deserialize throw instead of loading.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataLevelsLevelGeneralSettings
    {
    
        private int applicationField;
    
        /// <summary>
        /// FloorLevel is an int with no range check. CreateDefault sets it to 1 while every other
        /// setting starts at 0.
        /// </summary>
        private int floorLevelField;

        private int categoryField;
   
        private int serviceClassField;
    
        private decimal tribWidthField;
    
        private decimal preCamberField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Application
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
        public int FloorLevel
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
        public int Category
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
        public int ServiceClass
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
        
        /// <summary>
        /// Returns a fresh instance in which FloorLevel 1 is the only non-zero value. A bare new
        /// instance differs from this result only in FloorLevel, which would be 0.
        /// </summary>
        internal static iProXMLDataLevelsLevelGeneralSettings CreateDefault()
        {
            return new iProXMLDataLevelsLevelGeneralSettings()
            {
                applicationField = 0,
                floorLevelField = 1,
                categoryField = 0,
                serviceClassField = 0,
                tribWidthField = 0m,
                preCamberField = 0m
            };
        }
    }
}

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Records a level's deck, ceiling, strapping, blocking and screed make-up as flat attributes.
    /// Each optional layer has an int Include flag beside its string, size and row fields. Because
    /// the flags are numbers rather than bools, XML holding 0 or 1 loads, while true or false makes
    /// deserialization fail.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataLevelsLevelVibrationSettings
    {
    
        /// <summary>
        /// The three deck strings are free text stored as given. No lookup ties them to the numeric
        /// deck fields that follow.
        /// </summary>
        private string deckSubTypeStringField;
    
        /// <summary>
        /// The XML attribute name is taken from the property name exactly as spelled. Renaming
        /// DeckManuafcturer would change which attribute is read and written, and existing files
        /// would no longer fill it.
        /// </summary>
        private string deckManuafcturerField;
    
        private string deckStringField;
    
        /// <summary>
        /// DeckMaterialProdID, DeckMaterialFactorID and DeckID are plain ints. This class looks
        /// none of them up, so any integer loads.
        /// </summary>
        private int deckMaterialProdIDField;
    
        private int deckMaterialFactorIDField;
    
        /// <summary>
        /// The deck has two sets of size fields: the True thickness, width and length, and a
        /// separate DeckWidth and DeckLength. CreateDefault gives 610 by 2440 for the true pair and
        /// 600 by 2400 for the other, so the two sets are stored independently rather than copied.
        /// </summary>
        private decimal deckTrueThicknessField;
    
        private decimal deckTrueWidthField;
    
        private decimal deckTrueLengthField;
    
        private int deckFixingField;
    
        private int deckIDField;
    
        private decimal deckDensityField;
    
        /// <summary>
        /// DeckWeightPerBoard is 0 in the defaults. Nothing here derives it from DeckDensity or the
        /// board sizes.
        /// </summary>
        private decimal deckWeightPerBoardField;
    
        private decimal deckWidthField;
    
        private decimal deckLengthField;
    
        /// <summary>
        /// IncludeCeiling, IncludeStrapping, IncludeBlocking and IncludeScreed are int flags. In
        /// the defaults only the ceiling flag is 1, yet the strapping and blocking strings and
        /// sizes are still filled in while their flags are 0.
        /// </summary>
        private int includeCeilingField;
    
        private string ceilingStringField;
    
        private decimal ceilingTrueThicknessField;
    
        /// <summary>
        /// CeilingTruewidth and CeilingTruelength use a lower-case w and l. XmlSerializer matches
        /// attribute names case-sensitively, so an attribute written as CeilingTrueWidth would not
        /// load into this property.
        /// </summary>
        private decimal ceilingTruewidthField;
    
        private decimal ceilingTruelengthField;
    
        private int ceilingIDField;
    
        private int includeStrappingField;
    
        private string strappingStringField;
    
        /// <summary>
        /// StrappingSize and BlockingSize are ints kept apart from their row counts. The defaults
        /// give sizes 2 and 1 with 0 rows each.
        /// </summary>
        private int strappingSizeField;
    
        private int strappingRowsField;
    
        private int includeBlockingField;
    
        private string blockingStringField;
    
        private int blockingSizeField;
    
        private int blockingRowsField;
    
        private int includeScreedField;
    
        /// <summary>
        /// ScreedThickness is an int, unlike the decimal deck and ceiling thicknesses, so a value
        /// such as 12.5 in the XML fails to deserialize.
        /// </summary>
        private int screedThicknessField;
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeckSubTypeString
        {
            get
            {
                return this.deckSubTypeStringField;
            }
            set
            {
                this.deckSubTypeStringField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeckManuafcturer
        {
            get
            {
                return this.deckManuafcturerField;
            }
            set
            {
                this.deckManuafcturerField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeckString
        {
            get
            {
                return this.deckStringField;
            }
            set
            {
                this.deckStringField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DeckMaterialProdID
        {
            get
            {
                return this.deckMaterialProdIDField;
            }
            set
            {
                this.deckMaterialProdIDField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DeckMaterialFactorID
        {
            get
            {
                return this.deckMaterialFactorIDField;
            }
            set
            {
                this.deckMaterialFactorIDField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckTrueThickness
        {
            get
            {
                return this.deckTrueThicknessField;
            }
            set
            {
                this.deckTrueThicknessField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckTrueWidth
        {
            get
            {
                return this.deckTrueWidthField;
            }
            set
            {
                this.deckTrueWidthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckTrueLength
        {
            get
            {
                return this.deckTrueLengthField;
            }
            set
            {
                this.deckTrueLengthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DeckFixing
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
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DeckID
        {
            get
            {
                return this.deckIDField;
            }
            set
            {
                this.deckIDField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckDensity
        {
            get
            {
                return this.deckDensityField;
            }
            set
            {
                this.deckDensityField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckWeightPerBoard
        {
            get
            {
                return this.deckWeightPerBoardField;
            }
            set
            {
                this.deckWeightPerBoardField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckWidth
        {
            get
            {
                return this.deckWidthField;
            }
            set
            {
                this.deckWidthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DeckLength
        {
            get
            {
                return this.deckLengthField;
            }
            set
            {
                this.deckLengthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IncludeCeiling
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
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CeilingString
        {
            get
            {
                return this.ceilingStringField;
            }
            set
            {
                this.ceilingStringField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal CeilingTrueThickness
        {
            get
            {
                return this.ceilingTrueThicknessField;
            }
            set
            {
                this.ceilingTrueThicknessField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal CeilingTruewidth
        {
            get
            {
                return this.ceilingTruewidthField;
            }
            set
            {
                this.ceilingTruewidthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal CeilingTruelength
        {
            get
            {
                return this.ceilingTruelengthField;
            }
            set
            {
                this.ceilingTruelengthField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CeilingID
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
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IncludeStrapping
        {
            get
            {
                return this.includeStrappingField;
            }
            set
            {
                this.includeStrappingField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrappingString
        {
            get
            {
                return this.strappingStringField;
            }
            set
            {
                this.strappingStringField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StrappingSize
        {
            get
            {
                return this.strappingSizeField;
            }
            set
            {
                this.strappingSizeField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StrappingRows
        {
            get
            {
                return this.strappingRowsField;
            }
            set
            {
                this.strappingRowsField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IncludeBlocking
        {
            get
            {
                return this.includeBlockingField;
            }
            set
            {
                this.includeBlockingField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BlockingString
        {
            get
            {
                return this.blockingStringField;
            }
            set
            {
                this.blockingStringField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BlockingSize
        {
            get
            {
                return this.blockingSizeField;
            }
            set
            {
                this.blockingSizeField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int BlockingRows
        {
            get
            {
                return this.blockingRowsField;
            }
            set
            {
                this.blockingRowsField = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IncludeScreed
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
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ScreedThickness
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
        /// Returns a new instance on each call, with a particle-board deck and a gypsum-board
        /// ceiling whose flag is set. Strapping, blocking and screed are switched off, with flag 0,
        /// rows 0 and screed thickness 0. Integer literals such as 610 and 700 convert implicitly
        /// to the decimal fields, so deckTrueWidthField holds exactly 610m.
        /// </summary>
        internal static iProXMLDataLevelsLevelVibrationSettings CreateDefault()
        {
            return new iProXMLDataLevelsLevelVibrationSettings()
            {
                deckSubTypeStringField = "Particle Board",
                deckManuafcturerField = "Any",
                deckStringField = "22mm - P5",
                deckMaterialProdIDField = 6,
                deckMaterialFactorIDField = 11,
                deckTrueThicknessField = 22m,
                deckTrueWidthField = 610,
                deckTrueLengthField = 2440,
                deckFixingField = 1,
                deckIDField = 11,
                deckDensityField = 700,
                deckWeightPerBoardField = 0m,
                deckWidthField = 600,
                deckLengthField = 2400,
                includeCeilingField = 1,
                ceilingStringField = "15mm - Ceiling (GYPSUM BOARD)",
                ceilingTrueThicknessField = 15,
                ceilingTruewidthField = 600,
                ceilingTruelengthField = 2400,
                ceilingIDField = 2,
                includeStrappingField = 0,
                strappingStringField = "Strapping",
                strappingSizeField = 2,
                strappingRowsField = 0,
                includeBlockingField = 0,
                blockingStringField = "I-Joist Blocking",
                blockingSizeField = 1,
                blockingRowsField = 0,
                includeScreedField = 0,
                screedThicknessField = 0
            };
        }
    }
}

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Groups the allowed joist and beam depths as two child elements, AllowedJoists and
    /// AllowedBeams. They are named after the properties, which carry no mapping attribute.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataSettingCollections
    {
    
        /// <summary>
        /// Both fields stay null after reading if their elements are absent, because the
        /// parameterless constructor does not call the child CreateDefault methods.
        /// </summary>
        private iProXMLDataSettingCollectionsAllowedJoists allowedJoistsField;

        private iProXMLDataSettingCollectionsAllowedBeams allowedBeamsField;
        
        public iProXMLDataSettingCollectionsAllowedJoists AllowedJoists
        {
            get
            {
                return this.allowedJoistsField;
            }
            set
            {
                this.allowedJoistsField = value;
            }
        }
    
        public iProXMLDataSettingCollectionsAllowedBeams AllowedBeams
        {
            get
            {
                return this.allowedBeamsField;
            }
            set
            {
                this.allowedBeamsField = value;
            }
        }

        /// <summary>
        /// Fills both children by calling their own CreateDefault methods, so changing the default
        /// depth in either child class changes what this returns. Each call builds new child
        /// objects, so two results never share a child.
        /// </summary>
        internal static iProXMLDataSettingCollections CreateDefault()
        {
            return new iProXMLDataSettingCollections()
            {
                allowedJoistsField = iProXMLDataSettingCollectionsAllowedJoists.CreateDefault(),
                allowedBeamsField = iProXMLDataSettingCollectionsAllowedBeams.CreateDefault()
            };
        }
    }   
}

namespace RvtFloorImport.XMLXObjects
{
    /// <summary>
    /// Carries a single Depth attribute. AllowedJoists has the same shape but is a separate class,
    /// so each maps to its own element type.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataSettingCollectionsAllowedBeams
    {
        /// <summary>
        /// Depth is an int, so a value such as 241.5 in the XML fails to load. A missing Depth
        /// attribute gives 0, not the 240 that CreateDefault sets.
        /// </summary>
        private int depthField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Depth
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
        /// Returns a new instance with Depth 240, the same value the joist default uses.
        /// </summary>
        internal static iProXMLDataSettingCollectionsAllowedBeams CreateDefault()
        {
            return new iProXMLDataSettingCollectionsAllowedBeams()
            {
                depthField = 240
            };
        }
    }
}

namespace RvtFloorImport.XMLXObjects
{
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class iProXMLDataSettingCollectionsAllowedJoists
    {
        private int depthField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Depth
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
        /// Sets Depth to 240, matching the beam default. The two values are separate literals, so
        /// changing one leaves the other as it is.
        /// </summary>
        internal static iProXMLDataSettingCollectionsAllowedJoists CreateDefault()
        {
            return new iProXMLDataSettingCollectionsAllowedJoists()
            {
                depthField = 240
            };
        }
    }
}

#pragma warning restore 1591
