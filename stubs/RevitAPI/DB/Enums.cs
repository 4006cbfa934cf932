// Stand-in for the enumerations of Autodesk.Revit.DB in the Revit API (stubs/RevitAPI): the members the
// add-in names, plus the few the stand-in itself uses. Values are the stand-in's own.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Levels = -2000240,
        OST_Lines = -2000051,
        OST_Materials = -2000700,
        OST_DesignOptions = -2000603,
        OST_FloorOpening = -2000161,
        OST_ShaftOpening = -2000996,
        OST_PipeCurves = -2008044,
        OST_SpecialityEquipment = -2001350,
        OST_StructuralFraming = -2001320,
        OST_GenericModel = -2000151,
        OST_IOSModelGroups = -2000095,
        OST_Views = -2000279,
        OST_Phases = -2000701,
        OST_ProjectInformation = -2003101,
        OST_PipingSystem = -2008043,
        OST_SketchLines = -2000045,
        OST_StructConnections = -2001330,
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_INSTANCE_COMMENTS = -1010106,
        ALL_MODEL_MARK = -1001203,
        /// <summary>Not a name Revit documents; the add-in writes the mark through it, so it is the mark.</summary>
        ELEM_MARK = ALL_MODEL_MARK,
        AUTO_PROJECT_APPROVED_BY_2 = -1006300,
        CURVE_ELEM_LENGTH = -1004005,
        FAMILY_LEVEL_PARAM = -1002063,
        FLOOR_PARAM_IS_STRUCTURAL = -1001070,
        LEVEL_ELEV = -1007200,
        PHASE_CREATED = -1012101,
        PHASE_DEMOLISHED = -1012102,
        PROJECT_NAME = -1006100,
        PROJECT_NUMBER = -1006101,
        START_END_PROFILE_OFFSET_AT_START = -1013460,
        START_END_PROFILE_OFFSET_AT_END = -1013461,
        STRUCTURAL_BEAM_END0_ELEVATION = -1013410,
        STRUCTURAL_BEAM_END1_ELEVATION = -1013411,
        STRUCTURAL_ELEVATION_AT_END = -1013420,
        STRUCTURAL_FRAME_CUT_LENGTH = -1013430,
        STRUCTURAL_REFERENCE_LEVEL_PARAM = -1013440,
        VIEW_PHASE = -1012001,
        WALL_BASE_CONSTRAINT = -1001107,
        WALL_BASE_OFFSET = -1001108,
        WALL_KEY_REF_PARAM = -1001109,
        WALL_USER_HEIGHT_PARAM = -1001110,
        Y_JUSTIFICATION = -1013449,
        Z_JUSTIFICATION = -1013450,
        /// <summary>Not a name Revit documents; the add-in sets it to 0, so beams carry it as an integer.</summary>
        Z_OFFSET_JUSTIFY = -1013451,
        Z_OFFSET_VALUE = -1013452,
        INSTANCE_ELEVATION_PARAM = -1001360,
        RBS_PIPE_DIAMETER_PARAM = -1140222,
        FLOOR_ATTR_THICKNESS_PARAM = -1001100,
    }

    public enum StorageType { None, Integer, Double, String, ElementId }

    public enum ParameterType { Invalid, Text, Integer, Number, Length, Area, Volume, Angle, URL, Material, YesNo }

    public enum BuiltInParameterGroup { INVALID = -1, PG_DATA = -5000100, PG_TEXT = -5000200, PG_GEOMETRY = -5000300 }

    public enum UnitSymbolType { UST_NONE, UST_MM, UST_M, UST_FEET_SINGLE_QUOTE, UST_INCH_DOUBLE_QUOTE }

    public enum ViewFamily { Invalid, FloorPlan, CeilingPlan, Elevation, Section, ThreeDimensional }

    public enum ViewDetailLevel { Undefined, Coarse, Medium, Fine }

    public enum WallFunction { Interior = 0, Exterior = 1, Foundation = 2, Retaining = 3, Soffit = 4, Coreshaft = 5 }

    public enum MaterialFunctionAssignment { None = 0, Structure = 1, Substrate = 2, Insulation = 3, Finish1 = 4, Finish2 = 5, Membrane = 100, StructuralDeck = 200 }

    public enum GraphicsStyleType { Projection, Cut }

    public enum MEPSystemClassification { UndefinedSystemClassification, DomesticColdWater, DomesticHotWater, Sanitary, Vent, OtherPipe }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public enum FailureSeverity { None, Warning, Error, DocumentCorruption }

    public enum FailureProcessingResult { Continue, ProceedWithCommit, WaitForUserInput, ProceedWithRollBack }

}
