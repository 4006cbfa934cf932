/*
 * Holds every option of the floor design settings as an XML-serializable object, and supplies a
 * starting set through Default(). Each public property is a plain get/set over a private field
 * with no validation, so any value read from XML or set by code passes straight through.
 * DaisyProductDataInterrogator reads the region, depth, manufacturer, type, subtype, thickness and
 * sheet fields to select catalogue products, so those values steer product selection directly.
 * Default() also attaches a default DaisySettingsDaisySettingsForm, so an object built there has
 * no null nested form.
 */
using System;

namespace RvtFloorImport.DaisySettings
{
    /// <summary>
    /// XmlRoot with an empty namespace gives the root element no namespace, and IsNullable false
    /// means a null root is not written with xsi:nil. AnonymousType keeps the class from being
    /// emitted as a named schema type.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class DaisySettings
    {
        private string languageField;

        private int unitsField;

        /// <summary>
        /// Selects which catalogue flag, Region0 to Region3, every product query tests; values
        /// outside 0 to 3 match no products at all.
        /// </summary>
        private int regionField;

        private string countryField;

        private int buildingApplicationField;

        private int designStandardField;

        private int floorPerfLevelField;

        private decimal voluntaryDefLimitField;

        private decimal[] joistCentresField;

        /// <summary>
        /// Centre of the plus-or-minus 5 depth window used by the beam, joist and rim queries; a
        /// value of 240 admits depths 235 to 245 inclusive.
        /// </summary>
        private int joistDepthField;

        private int joistSupportField;

        /// <summary>
        /// Compared exactly against the catalogue member Manufacturer string when listing joists;
        /// the solid beam and rimboard manufacturer strings are used the same way for their lists.
        /// </summary>
        private string iJoistManufacturerField;

        private int iJoistTypeField;

        private int iJoistSubTypeField;

        private int solidBeamTypeField;

        private int solidBeamSubTypeField;

        private string solidBeamManufacturerField;

        private int rimboardTypeField;

        private int rimboardSubtypeField;

        /// <summary>
        /// Matched against member Width, not Depth, when rimboards are listed.
        /// </summary>
        private int rimboardThicknessField;

        private string rimboardManufacturerField;

        private int hangerManufacturerField;

        private int deckingSubtypeField;

        /// <summary>
        /// A double compared with == against deck board thickness, so the stored value must equal
        /// the catalogue value exactly.
        /// </summary>
        private double deckingThicknessField;

        private int deckingSheetLengthField;

        private int deckingSheetWidthField;

        /// <summary>
        /// In decking queries, 99 means any joint type; other values must equal the board's
        /// TGOrientation.
        /// </summary>
        private int deckingJointTypeField;

        /// <summary>
        /// Tested against deck board ID in decking queries, with 9999 meaning no restriction.
        /// </summary>
        private int deckingManufacturerField;

        private int deckingFixityField;

        private decimal screedToppingThicknessField;

        private int ceilingSubtypeField;

        /// <summary>
        /// Compared exactly against the thickness of Type 0 boards when the ceiling board is
        /// chosen.
        /// </summary>
        private double ceilingThicknessField;

        private int ceilingFixityField;

        private int stairwellOpeningTypeField;

        private decimal holeOversizeField;

        private int levelIdxField;

        private string levelUniqueIdField;

        private int floorLevelField;

        /// <summary>
        /// Nested window state, serialized as a DaisySettingsForm child element. It is null on a
        /// plain new instance until assigned or set by Default().
        /// </summary>
        private DaisySettingsDaisySettingsForm daisySettingsFormField;


        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public int Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        public int Region
        {
            get
            {
                return this.regionField;
            }
            set
            {
                this.regionField = value;
            }
        }

        public string Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        public int BuildingApplication
        {
            get
            {
                return this.buildingApplicationField;
            }
            set
            {
                this.buildingApplicationField = value;
            }
        }

        public int DesignStandard
        {
            get
            {
                return this.designStandardField;
            }
            set
            {
                this.designStandardField = value;
            }
        }

        public int FloorPerfLevel
        {
            get
            {
                return this.floorPerfLevelField;
            }
            set
            {
                this.floorPerfLevelField = value;
            }
        }

        public decimal VoluntaryDefLimit
        {
            get
            {
                return this.voluntaryDefLimitField;
            }
            set
            {
                this.voluntaryDefLimitField = value;
            }
        }

        /// <summary>
        /// Each array value is written as its own JoistCentre element inside the JoistCentres
        /// element. IsNullable false means null entries are not written with xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("JoistCentre", IsNullable = false)]
        public decimal[] JoistCentres
        {
            get
            {
                return this.joistCentresField;
            }
            set
            {
                this.joistCentresField = value;
            }
        }

        public int JoistDepth
        {
            get
            {
                return this.joistDepthField;
            }
            set
            {
                this.joistDepthField = value;
            }
        }

        public int JoistSupport
        {
            get
            {
                return this.joistSupportField;
            }
            set
            {
                this.joistSupportField = value;
            }
        }

        public string IJoistManufacturer
        {
            get
            {
                return this.iJoistManufacturerField;
            }
            set
            {
                this.iJoistManufacturerField = value;
            }
        }

        public int IJoistType
        {
            get
            {
                return this.iJoistTypeField;
            }
            set
            {
                this.iJoistTypeField = value;
            }
        }

        public int IJoistSubType
        {
            get
            {
                return this.iJoistSubTypeField;
            }
            set
            {
                this.iJoistSubTypeField = value;
            }
        }

        public int SolidBeamType
        {
            get
            {
                return this.solidBeamTypeField;
            }
            set
            {
                this.solidBeamTypeField = value;
            }
        }

        public int SolidBeamSubType
        {
            get
            {
                return this.solidBeamSubTypeField;
            }
            set
            {
                this.solidBeamSubTypeField = value;
            }
        }

        public string SolidBeamManufacturer
        {
            get
            {
                return this.solidBeamManufacturerField;
            }
            set
            {
                this.solidBeamManufacturerField = value;
            }
        }

        public int RimboardType
        {
            get
            {
                return this.rimboardTypeField;
            }
            set
            {
                this.rimboardTypeField = value;
            }
        }

        public int RimboardSubtype
        {
            get
            {
                return this.rimboardSubtypeField;
            }
            set
            {
                this.rimboardSubtypeField = value;
            }
        }

        public int RimboardThickness
        {
            get
            {
                return this.rimboardThicknessField;
            }
            set
            {
                this.rimboardThicknessField = value;
            }
        }

        public string RimboardManufacturer
        {
            get
            {
                return this.rimboardManufacturerField;
            }
            set
            {
                this.rimboardManufacturerField = value;
            }
        }

        public int HangerManufacturer
        {
            get
            {
                return this.hangerManufacturerField;
            }
            set
            {
                this.hangerManufacturerField = value;
            }
        }

        public int DeckingSubtype
        {
            get
            {
                return this.deckingSubtypeField;
            }
            set
            {
                this.deckingSubtypeField = value;
            }
        }

        public double DeckingThickness
        {
            get
            {
                return this.deckingThicknessField;
            }
            set
            {
                this.deckingThicknessField = value;
            }
        }

        public int DeckingSheetLength
        {
            get
            {
                return this.deckingSheetLengthField;
            }
            set
            {
                this.deckingSheetLengthField = value;
            }
        }

        public int DeckingSheetWidth
        {
            get
            {
                return this.deckingSheetWidthField;
            }
            set
            {
                this.deckingSheetWidthField = value;
            }
        }

        public int DeckingJointType
        {
            get
            {
                return this.deckingJointTypeField;
            }
            set
            {
                this.deckingJointTypeField = value;
            }
        }

        public int DeckingManufacturer
        {
            get
            {
                return this.deckingManufacturerField;
            }
            set
            {
                this.deckingManufacturerField = value;
            }
        }

        public int DeckingFixity
        {
            get
            {
                return this.deckingFixityField;
            }
            set
            {
                this.deckingFixityField = value;
            }
        }

        public decimal ScreedToppingThickness
        {
            get
            {
                return this.screedToppingThicknessField;
            }
            set
            {
                this.screedToppingThicknessField = value;
            }
        }

        public int CeilingSubtype
        {
            get
            {
                return this.ceilingSubtypeField;
            }
            set
            {
                this.ceilingSubtypeField = value;
            }
        }

        public double CeilingThickness
        {
            get
            {
                return this.ceilingThicknessField;
            }
            set
            {
                this.ceilingThicknessField = value;
            }
        }

        public int CeilingFixity
        {
            get
            {
                return this.ceilingFixityField;
            }
            set
            {
                this.ceilingFixityField = value;
            }
        }

        public int StairwellOpeningType
        {
            get
            {
                return this.stairwellOpeningTypeField;
            }
            set
            {
                this.stairwellOpeningTypeField = value;
            }
        }

        public decimal HoleOversize
        {
            get
            {
                return this.holeOversizeField;
            }
            set
            {
                this.holeOversizeField = value;
            }
        }

        public int LevelIdx
        {
            get
            {
                return this.levelIdxField;
            }
            set
            {
                this.levelIdxField = value;
            }
        }

        public string LevelUniqueId
        {
            get
            {
                return this.levelUniqueIdField;
            }
            set
            {
                this.levelUniqueIdField = value;
            }
        }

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

        public DaisySettingsDaisySettingsForm DaisySettingsForm
        {
            get
            {
                return this.daisySettingsFormField;
            }
            set
            {
                this.daisySettingsFormField = value;
            }
        }

        /// <summary>
        /// Builds a settings object with fixed starting values for every property. Each call
        /// returns a new instance with its own array and form, so callers can change one copy
        /// without affecting another.
        /// </summary>
        internal static DaisySettings Default()
        {
            DaisySettings def = new DaisySettings();

            //UI Page
            def.Language = "en";
            def.Units = 0;

            //Survey, Design Technical
            def.Region = 0;
            def.Country = "Europe (Default)";
            def.BuildingApplication = 0;
            def.DesignStandard = 1;
            def.FloorPerfLevel = 0;
            def.VoluntaryDefLimit = 0.0m;
            // A fresh array is created on every call, so editing one default's centres does not
            // reach another.
            def.JoistCentres = new decimal[] { 600, 480, 400, 300 };
            // With this depth, GetBeams, GetJoists and GetRimboards keep members 235 to 245 deep.
            def.JoistDepth = 240;
            def.JoistSupport = 0;

            //Construction Page
            def.IJoistManufacturer = "Melnonia";
            def.IJoistType = 0;
            def.IJoistSubType = 0;
            def.SolidBeamType = 1;
            def.SolidBeamSubType = 1;
            def.SolidBeamManufacturer = "Pollmeier";
            def.RimboardType = 0;
            def.RimboardSubtype = 0;
            // Rimboard queries then keep only members exactly 47 wide.
            def.RimboardThickness = 47;
            def.RimboardManufacturer = "Melnonia";
            def.HangerManufacturer = 103;

            //Components Page
            def.DeckingSubtype = 1;
            // Together with 2400 by 600 sheets, subtype 1, joint type 1 and DeckingManufacturer 5,
            // these defaults make GetDeckingData keep only Type 1 boards with ID 5 that have
            // exactly these sizes and TGOrientation 1.
            def.DeckingThickness = 22.0;
            def.DeckingSheetLength = 2400;
            def.DeckingSheetWidth = 600;
            def.DeckingJointType = 1;
            def.DeckingManufacturer = 5;
            def.DeckingFixity = 0;
            def.ScreedToppingThickness = 0.0m;
            def.CeilingSubtype = 1;
            // Ceiling selection then looks for a Type 0, subtype 1 board exactly 22.0 thick and
            // takes the widest.
            def.CeilingThickness = 22.0;
            def.CeilingFixity = 0;

            //Openings Page
            def.StairwellOpeningType = 0;
            def.HoleOversize = 6.0m;

            //Advanced Page
            def.LevelIdx = -1;
            def.LevelUniqueId = null;
            def.FloorLevel = 0;

            // Without this assignment the nested form would stay null.
            def.DaisySettingsForm = DaisySettingsDaisySettingsForm.Default();
            return def;
        }
    }
}
