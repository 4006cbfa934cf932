/*
 * Loads and saves the user's settings as XML in a fixed file under the roaming application-data
 * folder, and defines small records describing decking, members, hangers, design codes and other
 * options. ReadUserSettings is the only place _settings is set, from the file when it exists or
 * from defaults when it does not, so it must run before Settings or WriteUserSettings is used.
 * Most records take every value through their constructor and expose it through private setters.
 * Several offer a None() sentinel, and each ToString joins key fields with " - ".
 */
using System;
using System.Xml.Serialization;
using System.IO;


namespace RvtFloorImport.DaisySettings
{
    /// <summary>
    /// Holds one settings object and moves it between memory and disk. The read and write paths
    /// must name the same folder and file for saved settings to load again.
    /// </summary>
    class DaisySettingsIO
    {
        /// <summary>
        /// Feeds the read path only; the write path spells the same name out, so both must change
        /// together.
        /// </summary>
        private const string _settingsFileName = "RevitDaisySettings.xml";
        /// <summary>
        /// Null until ReadUserSettings succeeds; a failed read leaves whatever it held before.
        /// </summary>
        private DaisySettings _settings;
        internal DaisySettings Settings
        {
            get { return _settings; }
        }
        /// <summary>
        /// Returns true with defaults when no file exists and true after a successful deserialize.
        /// Returns false with error set when opening or parsing throws. The path is the
        /// application-data folder plus a fixed vendor subfolder and the file name.
        /// </summary>
        internal bool ReadUserSettings(out string error)
        {
            bool readOk = false;
            error = null;
            string settingsFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                @"Welvidex Ltd\Daisy\", _settingsFileName);

            if (File.Exists(settingsFilePath))
            {
                try
                {
                    // Opened read-only, and the using block releases the file even when
                    // Deserialize throws.
                    using (FileStream rd = new FileStream(settingsFilePath, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(DaisySettings));
                        _settings = (DaisySettings)serializer.Deserialize(rd);
                        readOk = true;
                    }
                }
                catch (Exception ex)
                {
                    // XmlSerializer wraps parse failures in an InvalidOperationException whose
                    // InnerException holds the cause, so both messages go into the text along with
                    // the path.
                    error = string.Format("Error: Could not read settings file!\n{0}\n{1}", settingsFilePath, ex.Message);
                    if (ex.InnerException != null)
                    {
                        error += "\n" + ex.InnerException.Message;
                    }
                }
            }
            else
            { //no file
                // A missing file is not an error: the first run starts from the settings type's
                // Default() and reports success.
                _settings = DaisySettings.Default();
                readOk = true;
            }

            return readOk;
        }
        /// <summary>
        /// Creates the settings folder when absent, then writes _settings over the file. Returns
        /// false with error set when folder creation or writing throws. If CreateDirectory returns
        /// null, it returns false with error left null.
        /// </summary>
        internal bool WriteUserSettings(out string error)
        {
            //create folder
            bool ret = true;
            error = null;
            string settingsFolderPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                @"Welvidex Ltd\Daisy");
            if (!Directory.Exists(settingsFolderPath))
            {
                try
                {
                    if (Directory.CreateDirectory(settingsFolderPath) == null)
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    error = string.Format("Could not create settings folder!\n{0}\n{1}", settingsFolderPath, ex.Message);
                }
            }

            // Writing is skipped when the folder could not be made. The file path joins the folder
            // and a literal name that must stay equal to _settingsFileName.
            if (ret)
            {
                //file path
                string filePath = settingsFolderPath + @"\RevitDaisySettings.xml";
                XmlSerializer serializer = new XmlSerializer(typeof(DaisySettings));

                try
                {
                    // FileMode.Create replaces any existing file rather than appending to it.
                    using (Stream stream = new FileStream(filePath, FileMode.Create))
                    {
                        serializer.Serialize(stream, _settings);
                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    error = string.Format("Error writing settings file.\n{0}\n{1}", filePath, ex.Message);
                }
            }
            return ret;
        }
    }
    /// <summary>
    /// One decking board product with regional flags, type codes, size, weight, density and two
    /// export strings. Every setter is private, so values are fixed once constructed.
    /// </summary>
    public class DeckBoard
    {
        /// <summary>
        /// Primary key to the database.
        /// </summary>
        public int ID { get; private set; }
        public string Manufacturer { get; private set; }
        public string ProductCode { get; private set; }
        public string Description { get; private set; }
        public bool Region0 { get; private set; }
        public bool Region1 { get; private set; }
        public bool Region2 { get; private set; }
        public bool Region3 { get; private set; }
        public int Type { get; private set; }
        public int SubType { get; private set; }
        public double Thickness { get; private set; }
        public int Width { get; private set; }
        public int Length { get; private set; }
        public double WeightPerBoard { get; private set; }
        public int Density { get; private set; }
        public int TGOrientation { get; private set; }
        public int MaterialPropID { get; private set; }
        /// <summary>
        /// Output string appears in export direct input file.
        /// </summary>
        public string OutputString_M { get; private set; }
        /// <summary>
        /// Output string appears in export indirect input file.
        /// </summary>
        public string OutputString_I { get; private set; }
        /// <summary>
        /// Copies each argument to the matching property with no checks, so nulls and out-of-range
        /// numbers are stored as given.
        /// </summary>
        public DeckBoard(int id, string manufacturer, string productCode, string description, bool region0, bool region1, bool region2, bool region3,
            int type, int subType, double thickness, int width, int length, double weightPerBoard, int density, int tgOrientation, int materialPropID,
            string outputString_M, string outputString_I)
        {
            this.ID = id;
            this.Manufacturer = manufacturer;
            this.ProductCode = productCode;
            this.Description = description;
            this.Region0 = region0;
            this.Region1 = region1;
            this.Region2 = region2;
            this.Region3 = region3;
            this.Type = type;
            this.SubType = subType;
            this.Thickness = thickness;
            this.Width = width;
            this.Length = length;
            this.WeightPerBoard = weightPerBoard;
            this.Density = density;
            this.TGOrientation = tgOrientation;
            this.MaterialPropID = materialPropID;
            this.OutputString_M = outputString_M;
            this.OutputString_I = outputString_I;
        }

        /// <summary>
        /// Shows ID, manufacturer, product code and description; the numeric fields and output
        /// strings are left out.
        /// </summary>
        public override string ToString()
        {
            return ID.ToString() + " - " + Manufacturer + " - " + ProductCode + " - " + Description;
        }
    }

    /// <summary>
    /// Pairs a fixing label with its integer code; ToString gives "label - code".
    /// </summary>
    public class DeckFixing
    {
        public string Fixing { get; private set; }
        public int Value { get; private set; }
        public DeckFixing(string fixing, int value)
        {
            this.Fixing = fixing;
            this.Value = value;
        }
        public override string ToString()
        {
            return Fixing + " - " + Value.ToString();
        }
    }

    /// <summary>
    /// Unlike the private-setter records, this one has a public parameterless constructor and
    /// public setters, the shape XmlSerializer needs to rebuild an instance.
    /// </summary>
    public class DeckingSheetSize
    {
        public int Width { get; set; }
        public int Length { get; set; }
        public string Description { get; set; }
        public DeckingSheetSize()
        {
            Width = 0;
            Length = 0;
            Description = string.Empty;
        }
        /// <summary>
        /// Stores the arguments as given. The parameterless constructor yields 0 × 0 with an empty
        /// description, which differs from None(), whose description is "None".
        /// </summary>
        public DeckingSheetSize(int width, int length, string description)
        {
            Width = width;
            Length = length;
            Description = description;
        }
        /// <summary>
        /// Description.ToString() throws if Description has been set to null; both constructors set
        /// a non-null value.
        /// </summary>
        public override string ToString()
        {
            return Width.ToString() + " - " + Length.ToString() + " - " + Description.ToString();
        }
        /// <summary>
        /// Each call returns a new instance, so compare a selection with it by its values, not by
        /// reference.
        /// </summary>
        public static DeckingSheetSize None()
        {
            return new DeckingSheetSize(0, 0, "None");
        }
    }

    /// <summary>
    /// Decking type code, label and subtype, fixed after construction; ToString prints Type,
    /// Description and SubType in that order.
    /// </summary>
    public class DeckingType
    {
        public int Type { get; private set; }
        public string Description { get; private set; }
        public int SubType { get; private set; }
        public DeckingType(int type, string description, int subType)
        {
            Type = type;
            Description = description;
            SubType = subType;
        }
        public override string ToString()
        {
            return Type.ToString() + " - " + Description + " - " + SubType.ToString();
        }
    }

    /// <summary>
    /// Same XmlSerializer-ready shape as DeckingSheetSize: a public parameterless constructor and
    /// public setters.
    /// </summary>
    public class DeckingTypeThk
    {
        public int Type { get; set; }
        public int SubType { get; set; }
        public double Thickness { get; set; }
        public string Description { get; set; }

        public DeckingTypeThk()
        {
            Type = 0;
            SubType = 0;
            Thickness = 0;
            Description = string.Empty;
        }

        public DeckingTypeThk(int type, int subType, double thickness, string description)
        {
            Type = type;
            SubType = subType;
            Thickness = thickness;
            Description = description;
        }
        /// <summary>
        /// Leaves Description out, so two entries that differ only in description print alike.
        /// Thickness is formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return Type.ToString() + " - " + SubType.ToString() + " - " + Thickness.ToString();
        }
        /// <summary>
        /// Sentinel with Type and SubType of -1, zero thickness and description "None", new on
        /// every call.
        /// </summary>
        public static DeckingTypeThk None()
        {
            return new DeckingTypeThk(-1, -1, 0.0, "None");
        }
    }

    /// <summary>
    /// Pairs a title and integer Value with code and country strings in include and exclude pairs,
    /// all fixed after construction.
    /// </summary>
    public class DesignApplication
    {
        public string Title { get; private set; }
        public string CodeInc { get; private set; }
        public string CodeExc { get; private set; }
        public string CountryInc { get; private set; }
        public string CountryExc { get; private set; }
        public int Value { get; private set; }
        public DesignApplication(string title, string codeInc, string codeExc, string countryInc, string countryExc, int value)
        {
            this.Title = title;
            this.CodeInc = codeInc;
            this.CodeExc = codeExc;
            this.CountryInc = countryInc;
            this.CountryExc = countryExc;
            this.Value = value;
        }
        /// <summary>
        /// Shows only Title and Value; the code and country strings are left out.
        /// </summary>
        public override string ToString()
        {
            return Title.ToString() + " - " + Value.ToString();
        }
    }
    /// <summary>
    /// A design code name with its country, region id and integer Value; ToString shows all four.
    /// </summary>
    public class DesignCode
    {
        public int RegionId { get; private set; }
        public string CodeName { get; private set; }
        public string Country { get; private set; }
        public int Value { get; private set; }
        public DesignCode(int regionId, string codeName, string country, int value)
        {
            this.RegionId = regionId;
            this.CodeName = codeName;
            this.Country = country;
            this.Value = value;
        }
        public override string ToString()
        {
            return RegionId.ToString() + " - " + CodeName + " - " + Country + " - " + Value.ToString();
        }
    }

    /// <summary>
    /// A hanger manufacturer with its four regional availability flags; ToString puts ID first.
    /// </summary>
    public class Hanger
    {
        /// <summary>
        /// Primary key to table.
        /// </summary>
        public int ID { get; private set; }
        public string Manufacturer { get; private set; }
        public bool Region0 { get; private set; }
        public bool Region1 { get; private set; }
        public bool Region2 { get; private set; }
        public bool Region3 { get; private set; }
        public Hanger(int id, string manufacturer, bool region0, bool region1, bool region2, bool region3)
        {
            this.ID = id;
            this.Manufacturer = manufacturer;
            this.Region0 = region0;
            this.Region1 = region1;
            this.Region2 = region2;
            this.Region3 = region3;
        }
        /// <summary>
        /// The sentinel has ID -1 and every region flag true, so it passes whichever flag a region
        /// check reads.
        /// </summary>
        public static Hanger None()
        {
            return new Hanger(-1, "None", true, true, true, true);
        }
        public override string ToString()
        {
            return ID.ToString() + " - " + Manufacturer;
        }
    }

    /// <summary>
    /// Two spacings, each as an _M and an _I string, plus the decimals Output_0 and Output_1.
    /// ToString shows only the four strings.
    /// </summary>
    public class JoistSpacing
    {
        public string Spacing_0_M { get; private set; }
        public string Spacing_0_I { get; private set; }
        public string Spacing_1_M { get; private set; }
        public string Spacing_1_I { get; private set; }
        public decimal Output_0 { get; private set; }
        public decimal Output_1 { get; private set; }
        public JoistSpacing(string spacing_0_M, string spacing_0_I, string spacing_1_M, string spacing_1_I, decimal output_0, decimal output_1)
        {
            this.Spacing_0_M = spacing_0_M;
            this.Spacing_0_I = spacing_0_I;
            this.Spacing_1_M = spacing_1_M;
            this.Spacing_1_I = spacing_1_I;
            this.Output_0 = output_0;
            this.Output_1 = output_1;
        }
        public override string ToString()
        {
            return Spacing_0_M + " - " + Spacing_0_I + " - " + Spacing_1_M + " - " + Spacing_1_I;
        }
    }

    /// <summary>
    /// Pairs a support label with its integer code; ToString gives "label - code".
    /// </summary>
    public class JoistSupport
    {
        public string Support { get; private set; }
        public int Value { get; private set; }
        public JoistSupport(string support, int value)
        {
            this.Support = support;
            this.Value = value;
        }
        public override string ToString()
        {
            return Support + " - " + Value.ToString();
        }
    }

    /// <summary>
    /// One member product: regional flags, flags named for member uses, type codes, section sizes,
    /// maximum length, weight per metre, MomentOrder and two export strings, all fixed after
    /// construction.
    /// </summary>
    public class Member
    {
        public string Manufacturer { get; private set; }
        public string ProductCode { get; private set; }
        public string Description { get; private set; }
        public bool Region0 { get; private set; }
        public bool Region1 { get; private set; }
        public bool Region2 { get; private set; }
        public bool Region3 { get; private set; }
        public bool Beam { get; private set; }
        public bool Rim { get; private set; }
        public bool Column { get; private set; }
        public bool Stud { get; private set; }
        public bool Blocking { get; private set; }
        public int Type { get; private set; }
        public int SubType { get; private set; }
        public int Depth { get; private set; }
        public int Width { get; private set; }
        public double FlangeDepth { get; private set; }
        public double WebThickness { get; private set; }
        public int MaxLength { get; private set; }
        public double WeightPerMetre { get; private set; }
        public double MomentOrder { get; private set; }
        /// <summary>
        /// Output string appears in export direct input file.
        /// </summary>
        public string OutputString_M { get; private set; }
        /// <summary>
        /// Output string appears in export indirect input file.
        /// </summary>
        public string OutputString_I { get; private set; }
        /// <summary>
        /// Copies each argument unchecked into the matching property, so the long argument order
        /// must match the parameter list exactly.
        /// </summary>
        public Member(string manufacturer, string productCode, string description, bool region0, bool region1, bool region2, bool region3,
            bool beam, bool rim, bool column, bool stud, bool blocking, int type, int subType, int depth, int width, double flangeDepth, double webThickness,
            int maxLength, double weightPerMetre, double momentOrder, string outputString_M, string outputString_I)
        {
            this.Manufacturer = manufacturer;
            this.ProductCode = productCode;
            this.Description = description;
            this.Region0 = region0;
            this.Region1 = region1;
            this.Region2 = region2;
            this.Region3 = region3;
            this.Beam = beam;
            this.Rim = rim;
            this.Column = column;
            this.Stud = stud;
            this.Blocking = blocking;
            this.Type = type;
            this.SubType = subType;
            this.Depth = depth;
            this.Width = width;
            this.FlangeDepth = flangeDepth;
            this.WebThickness = webThickness;
            this.MaxLength = maxLength;
            this.WeightPerMetre = weightPerMetre;
            this.MomentOrder = momentOrder;
            this.OutputString_M = outputString_M;
            this.OutputString_I = outputString_I;
        }
        /// <summary>
        /// Sentinel with Type and SubType -1, zero sizes, all region flags true and only Beam set
        /// among the use flags; a new object on every call.
        /// </summary>
        public static Member None()
        {
            return new Member("None", "N", "None", true, true, true, true,
             true, false, false, false, false, -1, -1, 0, 0, 0, 0,
             0, 0.0, 0.0, "None", "None");
        }

        public override string ToString()
        {
            return Manufacturer + " - " + ProductCode + " - " + Description;
        }
    }
    public class MemberType
    {
        public int Type { get; private set; }
        public string TypeDescription { get; private set; }
        public string Description { get; private set; }
        public int SubType { get; private set; }
        public MemberType(int type, string typeDescription, string description, int subType)
        {
            this.Type = type;
            this.TypeDescription = typeDescription;
            this.Description = description;
            this.SubType = subType;
        }
        /// <summary>
        /// Gives "TypeDescription - Description" for display, while ToString wraps the same text
        /// with the numeric Type and SubType.
        /// </summary>
        public string CombinedDescription
        {
            get
            {
                return TypeDescription + " - " + Description;
            }
        }
        /// <summary>
        /// Sentinel with -1 codes and "None" in both text fields, new on every call.
        /// </summary>
        public static MemberType None()
        {
            return new MemberType(-1, "None", "None", -1);
        }
        public override string ToString()
        {
            return Type.ToString() + " - " + TypeDescription + " - " + Description + " - " + SubType.ToString();
        }
    }
    /// <summary>
    /// Region code and name; ToString gives "code - name".
    /// </summary>
    public class Region
    {
        public int Code { get; private set; }
        public string Name { get; private set; }
        public Region(int code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
        public override string ToString()
        {
            return Code.ToString() + " - " + Name;
        }
    }
    /// <summary>
    /// Stairwell type label with its integer code; ToString gives "label - code".
    /// </summary>
    public class StairwellType
    {
        public string Type { get; private set; }
        public int Value { get; private set; }
        public StairwellType(string type, int value)
        {
            this.Type = type;
            this.Value = value;
        }
        public override string ToString()
        {
            return Type + " - " + Value.ToString();
        }
    }

    /// <summary>
    /// TG orientation label with its integer code; DeckBoard stores the orientation as an int in
    /// its own TGOrientation property.
    /// </summary>
    public class TGOrientation
    {
        public string Description { get; private set; }
        public int Value { get; private set; }
        public TGOrientation(string description, int value)
        {
            this.Description = description;
            this.Value = value;
        }
        public override string ToString()
        {
            return Description + " - " + Value.ToString();
        }
    }

}
