/*
 * Maps four groups of XML attributes onto plain objects for XmlSerializer: per-level design loads
 * and durations, per-level deflection limits, per-level vibration build-up settings, and
 * project-wide design and hanger choices. Each class is a flat bag of get/set properties over
 * private backing fields, with no logic, validation or links between classes. On reading, every
 * XML attribute whose name matches a property exactly is parsed and stored; any property without a
 * matching attribute keeps its default, 0m for decimals and null for strings. On writing, the same
 * properties are emitted as attributes of whichever element a containing type maps these classes
 * to.
 */
using System.Xml.Serialization;

namespace RvtFloorImport.XMLObjects {
  /// <summary>
  /// AnonymousType=true gives this class no named XML schema type of its own, so it describes an
  /// element whose type is defined inline. It does not change any attribute names below, and the
  /// implicit public parameterless constructor is what XmlSerializer uses to create each instance.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class iProXMLDataLevelsLevelDesignLoads {
    
    /// <summary>
    /// Backing fields for the load values. They start at 0m, so a level element that omits an
    /// attribute yields zero for that load rather than an error or a missing marker; callers cannot
    /// tell an absent attribute from an explicit "0".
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
    /// The twelve duration fields run in the same order as the twelve load fields above. Nothing in
    /// this class pairs, checks or derives one from the other, so each attribute is read and
    /// written on its own.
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
    /// With no name argument, XmlAttribute binds to an attribute spelled exactly like the property,
    /// case-sensitively. Renaming any property in this file therefore changes which XML attribute
    /// it reads and writes, and existing files would quietly leave the renamed value at 0m.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal Deadload {
      get {
        return this.deadloadField;
      }
      set {
        this.deadloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal ReducedDeadload {
      get {
        return this.reducedDeadloadField;
      }
      set {
        this.reducedDeadloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal Partitionload {
      get {
        return this.partitionloadField;
      }
      set {
        this.partitionloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal FloorUDLload {
      get {
        return this.floorUDLloadField;
      }
      set {
        this.floorUDLloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal FloorConcload {
      get {
        return this.floorConcloadField;
      }
      set {
        this.floorConcloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal RoofUDLload {
      get {
        return this.roofUDLloadField;
      }
      set {
        this.roofUDLloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal RoofConcload {
      get {
        return this.roofConcloadField;
      }
      set {
        this.roofConcloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal Snowload {
      get {
        return this.snowloadField;
      }
      set {
        this.snowloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal SnowAccload {
      get {
        return this.snowAccloadField;
      }
      set {
        this.snowAccloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal Windload {
      get {
        return this.windloadField;
      }
      set {
        this.windloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal WindUpliftload {
      get {
        return this.windUpliftloadField;
      }
      set {
        this.windUpliftloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal AccSeismicload {
      get {
        return this.accSeismicloadField;
      }
      set {
        this.accSeismicloadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeadDuration {
      get {
        return this.deadDurationField;
      }
      set {
        this.deadDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal ReducedDuration {
      get {
        return this.reducedDurationField;
      }
      set {
        this.reducedDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal PartitionDuration {
      get {
        return this.partitionDurationField;
      }
      set {
        this.partitionDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal FloorUDLDuration {
      get {
        return this.floorUDLDurationField;
      }
      set {
        this.floorUDLDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal FloorConcDuration {
      get {
        return this.floorConcDurationField;
      }
      set {
        this.floorConcDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal RoofUDLDuration {
      get {
        return this.roofUDLDurationField;
      }
      set {
        this.roofUDLDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal RoofConcDuration {
      get {
        return this.roofConcDurationField;
      }
      set {
        this.roofConcDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal SnowDuration {
      get {
        return this.snowDurationField;
      }
      set {
        this.snowDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal SnowAccDuration {
      get {
        return this.snowAccDurationField;
      }
      set {
        this.snowAccDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal WindDuration {
      get {
        return this.windDurationField;
      }
      set {
        this.windDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal WindUpliftDuration {
      get {
        return this.windUpliftDurationField;
      }
      set {
        this.windUpliftDurationField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal AccSeismicDuration {
      get {
        return this.accSeismicDurationField;
      }
      set {
        this.accSeismicDurationField = value;
      }
    }
  }
  
  /// <summary>
  /// Same mapping pattern as the loads class: each property becomes an attribute of the deflection
  /// element, absent attributes leave 0m, and unparsable numbers abort the whole deserialization.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class iProXMLDataLevelsLevelDesignDeflections {
    
    /// <summary>
    /// Typed decimal even though the name reads like a switch, so the XML must carry a number: "1"
    /// or "0" parse, while "true" or "false" throw during Deserialize.
    /// </summary>
    private decimal designUseDefDefaultsField;
    
    /// <summary>
    /// Factor and amount values come in separate attributes for each case below. This class stores
    /// both as given and never computes one from the other or picks which one applies.
    /// </summary>
    private decimal designDefFactorLongTermField;
    
    private decimal designDefAmountLongTermField;
    
    private decimal designDefFactorPreCamberField;
    
    private decimal designDefAmountPreCamberField;
    
    private decimal designDefFactorLiveLoadField;
    
    private decimal designDefAmountLiveLoadField;
    
    private decimal designDefFactorAppearanceField;
    
    private decimal designDefAmountAppearanceField;
    
    /// <summary>
    /// The fields ending in 2 form a second, independent set with the same four cases. Nothing here
    /// copies, defaults or compares them against the first set.
    /// </summary>
    private decimal designDefFactorLongTerm2Field;
    
    private decimal designDefAmountLongTerm2Field;
    
    private decimal designDefFactorPreCamber2Field;
    
    private decimal designDefAmountPreCamber2Field;
    
    private decimal designDefFactorLiveLoad2Field;
    
    private decimal designDefAmountLiveLoad2Field;
    
    private decimal designDefFactorAppearance2Field;
    
    private decimal designDefAmountAppearance2Field;
    
    /// <summary>
    /// One DesignDefSet value per member kind. They are plain numbers here; how a caller interprets
    /// each is decided outside this class.
    /// </summary>
    private decimal designDefSetJoistField;
    
    private decimal designDefSetTrimmerField;
    
    private decimal designDefSetHeaderField;
    
    private decimal designDefSetBeamField;
    
    private decimal designDefSetPurlinField;
    
    private decimal designDefSetColumnField;
    
    private decimal designDefSetLintelField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignUseDefDefaults {
      get {
        return this.designUseDefDefaultsField;
      }
      set {
        this.designUseDefDefaultsField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorLongTerm {
      get {
        return this.designDefFactorLongTermField;
      }
      set {
        this.designDefFactorLongTermField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountLongTerm {
      get {
        return this.designDefAmountLongTermField;
      }
      set {
        this.designDefAmountLongTermField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorPreCamber {
      get {
        return this.designDefFactorPreCamberField;
      }
      set {
        this.designDefFactorPreCamberField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountPreCamber {
      get {
        return this.designDefAmountPreCamberField;
      }
      set {
        this.designDefAmountPreCamberField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorLiveLoad {
      get {
        return this.designDefFactorLiveLoadField;
      }
      set {
        this.designDefFactorLiveLoadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountLiveLoad {
      get {
        return this.designDefAmountLiveLoadField;
      }
      set {
        this.designDefAmountLiveLoadField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorAppearance {
      get {
        return this.designDefFactorAppearanceField;
      }
      set {
        this.designDefFactorAppearanceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountAppearance {
      get {
        return this.designDefAmountAppearanceField;
      }
      set {
        this.designDefAmountAppearanceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorLongTerm2 {
      get {
        return this.designDefFactorLongTerm2Field;
      }
      set {
        this.designDefFactorLongTerm2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountLongTerm2 {
      get {
        return this.designDefAmountLongTerm2Field;
      }
      set {
        this.designDefAmountLongTerm2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorPreCamber2 {
      get {
        return this.designDefFactorPreCamber2Field;
      }
      set {
        this.designDefFactorPreCamber2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountPreCamber2 {
      get {
        return this.designDefAmountPreCamber2Field;
      }
      set {
        this.designDefAmountPreCamber2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorLiveLoad2 {
      get {
        return this.designDefFactorLiveLoad2Field;
      }
      set {
        this.designDefFactorLiveLoad2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountLiveLoad2 {
      get {
        return this.designDefAmountLiveLoad2Field;
      }
      set {
        this.designDefAmountLiveLoad2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefFactorAppearance2 {
      get {
        return this.designDefFactorAppearance2Field;
      }
      set {
        this.designDefFactorAppearance2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefAmountAppearance2 {
      get {
        return this.designDefAmountAppearance2Field;
      }
      set {
        this.designDefAmountAppearance2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetJoist {
      get {
        return this.designDefSetJoistField;
      }
      set {
        this.designDefSetJoistField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetTrimmer {
      get {
        return this.designDefSetTrimmerField;
      }
      set {
        this.designDefSetTrimmerField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetHeader {
      get {
        return this.designDefSetHeaderField;
      }
      set {
        this.designDefSetHeaderField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetBeam {
      get {
        return this.designDefSetBeamField;
      }
      set {
        this.designDefSetBeamField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetPurlin {
      get {
        return this.designDefSetPurlinField;
      }
      set {
        this.designDefSetPurlinField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetColumn {
      get {
        return this.designDefSetColumnField;
      }
      set {
        this.designDefSetColumnField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignDefSetLintel {
      get {
        return this.designDefSetLintelField;
      }
      set {
        this.designDefSetLintelField = value;
      }
    }
  }
  
  /// <summary>
  /// Mixes string and decimal attributes for one level's vibration build-up. Strings and decimals
  /// behave differently on missing input: strings come back null, decimals come back 0m.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class iProXMLDataLevelsLevelVibrationSettings {
    
    /// <summary>
    /// String backing fields are null until their attribute is read. XmlSerializer writes no
    /// attribute for a null string but writes attr="" for an empty one, so a file round-trips
    /// absent versus empty faithfully.
    /// </summary>
    private string deckSubTypeStringField;
    
    private string deckManuafcturerField;
    
    private string deckStringField;
    
    /// <summary>
    /// ID-like values are decimals, so "0012" reads as 12m and is written back as "12", dropping
    /// leading zeros, and any non-numeric code throws on read.
    /// </summary>
    private decimal deckMaterialProdIDField;
    
    private decimal deckMaterialFactorIDField;
    
    /// <summary>
    /// The True* sizes and the plain DeckWidth and DeckLength are separate attributes; none is
    /// derived from another here, so a caller that changes one must update the others itself.
    /// </summary>
    private decimal deckTrueThicknessField;
    
    private decimal deckTrueWidthField;
    
    private decimal deckTrueLengthField;
    
    private decimal deckFixingField;
    
    private decimal deckIDField;
    
    private decimal deckDensityField;
    
    /// <summary>
    /// Stored as given; this class does not recompute it from density and board sizes, so an edited
    /// size leaves this value stale unless it is set too.
    /// </summary>
    private decimal deckWeightPerBoardField;
    
    private decimal deckWidthField;
    
    private decimal deckLengthField;
    
    /// <summary>
    /// Include flags are decimals like DesignUseDefDefaults, needing numeric text. The matching
    /// ceiling, strapping, blocking and screed values are stored whether the flag is zero or not.
    /// </summary>
    private decimal includeCeilingField;
    
    private string ceilingStringField;
    
    private decimal ceilingTrueThicknessField;
    
    private decimal ceilingTruewidthField;
    
    private decimal ceilingTruelengthField;
    
    private decimal ceilingIDField;
    
    /// <summary>
    /// Strapping size and rows are read independently of IncludeStrapping; a file can hold sizes
    /// for a part whose flag is zero.
    /// </summary>
    private decimal includeStrappingField;
    
    private string strappingStringField;
    
    private decimal strappingSizeField;
    
    private decimal strappingRowsField;
    
    private decimal includeBlockingField;
    
    private string blockingStringField;
    
    private decimal blockingSizeField;
    
    private decimal blockingRowsField;
    
    /// <summary>
    /// Screed thickness is kept even when IncludeScreed is 0m; nothing here clears or ignores it.
    /// </summary>
    private decimal includeScreedField;
    
    private decimal screedThicknessField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DeckSubTypeString {
      get {
        return this.deckSubTypeStringField;
      }
      set {
        this.deckSubTypeStringField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DeckManuafcturer {
      get {
        return this.deckManuafcturerField;
      }
      set {
        this.deckManuafcturerField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DeckString {
      get {
        return this.deckStringField;
      }
      set {
        this.deckStringField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckMaterialProdID {
      get {
        return this.deckMaterialProdIDField;
      }
      set {
        this.deckMaterialProdIDField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckMaterialFactorID {
      get {
        return this.deckMaterialFactorIDField;
      }
      set {
        this.deckMaterialFactorIDField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckTrueThickness {
      get {
        return this.deckTrueThicknessField;
      }
      set {
        this.deckTrueThicknessField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckTrueWidth {
      get {
        return this.deckTrueWidthField;
      }
      set {
        this.deckTrueWidthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckTrueLength {
      get {
        return this.deckTrueLengthField;
      }
      set {
        this.deckTrueLengthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckFixing {
      get {
        return this.deckFixingField;
      }
      set {
        this.deckFixingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckID {
      get {
        return this.deckIDField;
      }
      set {
        this.deckIDField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckDensity {
      get {
        return this.deckDensityField;
      }
      set {
        this.deckDensityField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckWeightPerBoard {
      get {
        return this.deckWeightPerBoardField;
      }
      set {
        this.deckWeightPerBoardField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckWidth {
      get {
        return this.deckWidthField;
      }
      set {
        this.deckWidthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeckLength {
      get {
        return this.deckLengthField;
      }
      set {
        this.deckLengthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal IncludeCeiling {
      get {
        return this.includeCeilingField;
      }
      set {
        this.includeCeilingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CeilingString {
      get {
        return this.ceilingStringField;
      }
      set {
        this.ceilingStringField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CeilingTrueThickness {
      get {
        return this.ceilingTrueThicknessField;
      }
      set {
        this.ceilingTrueThicknessField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CeilingTruewidth {
      get {
        return this.ceilingTruewidthField;
      }
      set {
        this.ceilingTruewidthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CeilingTruelength {
      get {
        return this.ceilingTruelengthField;
      }
      set {
        this.ceilingTruelengthField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal CeilingID {
      get {
        return this.ceilingIDField;
      }
      set {
        this.ceilingIDField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal IncludeStrapping {
      get {
        return this.includeStrappingField;
      }
      set {
        this.includeStrappingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string StrappingString {
      get {
        return this.strappingStringField;
      }
      set {
        this.strappingStringField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal StrappingSize {
      get {
        return this.strappingSizeField;
      }
      set {
        this.strappingSizeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal StrappingRows {
      get {
        return this.strappingRowsField;
      }
      set {
        this.strappingRowsField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal IncludeBlocking {
      get {
        return this.includeBlockingField;
      }
      set {
        this.includeBlockingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string BlockingString {
      get {
        return this.blockingStringField;
      }
      set {
        this.blockingStringField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal BlockingSize {
      get {
        return this.blockingSizeField;
      }
      set {
        this.blockingSizeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal BlockingRows {
      get {
        return this.blockingRowsField;
      }
      set {
        this.blockingRowsField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal IncludeScreed {
      get {
        return this.includeScreedField;
      }
      set {
        this.includeScreedField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal ScreedThickness {
      get {
        return this.screedThicknessField;
      }
      set {
        this.screedThicknessField = value;
      }
    }
  }
  
  /// <summary>
  /// Holds design-wide settings as one flat attribute set; like the level classes it only carries
  /// values, leaving ordering, defaults and meaning to its callers.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class iProXMLDataDesignData {
    
    /// <summary>
    /// Three priority slots for each of four hanger categories, all strings. The class does not
    /// order, fill gaps in or remove duplicates among them, so slot 2 may be set while slot 1 is
    /// null.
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
    /// Status, code and method selectors arrive as decimals, so their text must be numeric; which
    /// number means what is not defined here.
    /// </summary>
    private decimal designStatusField;
    
    /// <summary>
    /// DesignBeamManufacturer is a string while DesignManufacturer is a decimal; they are separate
    /// attributes and neither is filled from the other.
    /// </summary>
    private string designBeamManufacturerField;
    
    private decimal designManufacturerField;
    
    private decimal designImportanceField;
    
    private decimal designAltitudeField;
    
    private decimal designCodeIDField;
    
    /// <summary>
    /// Each tolerance has a separate Override attribute; this class keeps both and does not choose
    /// which one wins.
    /// </summary>
    private decimal deflectionToleranceField;
    
    private decimal vibrationToleranceField;
    
    private decimal strengthToleranceField;
    
    private decimal deflectionToleranceOverrideField;
    
    private decimal vibrationToleranceOverrideField;
    
    private decimal strengthToleranceOverrideField;
    
    /// <summary>
    /// Vibration method, damping ratio, width method and static limit are separate numbers with no
    /// range checks, so a zero or negative damping ratio is accepted as read.
    /// </summary>
    private decimal vibrationMethodField;
    
    private decimal vibDampingRatioField;
    
    private decimal vibFloorWidthMethodField;
    
    private decimal vibStaticCheckLimitField;
    
    private decimal hangerCountryField;
    
    private decimal designWebStiffField;
    
    private decimal designBracingField;
    
    /// <summary>
    /// Held as a string, so a product code keeps letters, leading zeros and formatting exactly,
    /// unlike the decimal ID fields, which reject letters and drop leading zeros.
    /// </summary>
    private string designBracingProductCodeField;
    
    private decimal designSolidJoistTimberField;
    
    /// <summary>
    /// Hanger manufacturer and type are numeric here, whereas the priority hanger types above are
    /// strings; the two are stored side by side with no link between them.
    /// </summary>
    private decimal designHangerManufacturerField;
    
    private decimal designHangerTypeField;
    
    private decimal designUseMiniHangersField;
    
    private decimal designMPlyFixingField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeIJoistPriority1 {
      get {
        return this.hangerTypeIJoistPriority1Field;
      }
      set {
        this.hangerTypeIJoistPriority1Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeIJoistPriority2 {
      get {
        return this.hangerTypeIJoistPriority2Field;
      }
      set {
        this.hangerTypeIJoistPriority2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeIJoistPriority3 {
      get {
        return this.hangerTypeIJoistPriority3Field;
      }
      set {
        this.hangerTypeIJoistPriority3Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeSolidBeamPriority1 {
      get {
        return this.hangerTypeSolidBeamPriority1Field;
      }
      set {
        this.hangerTypeSolidBeamPriority1Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeSolidBeamPriority2 {
      get {
        return this.hangerTypeSolidBeamPriority2Field;
      }
      set {
        this.hangerTypeSolidBeamPriority2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeSolidBeamPriority3 {
      get {
        return this.hangerTypeSolidBeamPriority3Field;
      }
      set {
        this.hangerTypeSolidBeamPriority3Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeMasonryPriority1 {
      get {
        return this.hangerTypeMasonryPriority1Field;
      }
      set {
        this.hangerTypeMasonryPriority1Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeMasonryPriority2 {
      get {
        return this.hangerTypeMasonryPriority2Field;
      }
      set {
        this.hangerTypeMasonryPriority2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeMasonryPriority3 {
      get {
        return this.hangerTypeMasonryPriority3Field;
      }
      set {
        this.hangerTypeMasonryPriority3Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeBBOPriority1 {
      get {
        return this.hangerTypeBBOPriority1Field;
      }
      set {
        this.hangerTypeBBOPriority1Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeBBOPriority2 {
      get {
        return this.hangerTypeBBOPriority2Field;
      }
      set {
        this.hangerTypeBBOPriority2Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string HangerTypeBBOPriority3 {
      get {
        return this.hangerTypeBBOPriority3Field;
      }
      set {
        this.hangerTypeBBOPriority3Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignStatus {
      get {
        return this.designStatusField;
      }
      set {
        this.designStatusField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DesignBeamManufacturer {
      get {
        return this.designBeamManufacturerField;
      }
      set {
        this.designBeamManufacturerField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignManufacturer {
      get {
        return this.designManufacturerField;
      }
      set {
        this.designManufacturerField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignImportance {
      get {
        return this.designImportanceField;
      }
      set {
        this.designImportanceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignAltitude {
      get {
        return this.designAltitudeField;
      }
      set {
        this.designAltitudeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignCodeID {
      get {
        return this.designCodeIDField;
      }
      set {
        this.designCodeIDField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeflectionTolerance {
      get {
        return this.deflectionToleranceField;
      }
      set {
        this.deflectionToleranceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibrationTolerance {
      get {
        return this.vibrationToleranceField;
      }
      set {
        this.vibrationToleranceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal StrengthTolerance {
      get {
        return this.strengthToleranceField;
      }
      set {
        this.strengthToleranceField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DeflectionToleranceOverride {
      get {
        return this.deflectionToleranceOverrideField;
      }
      set {
        this.deflectionToleranceOverrideField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibrationToleranceOverride {
      get {
        return this.vibrationToleranceOverrideField;
      }
      set {
        this.vibrationToleranceOverrideField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal StrengthToleranceOverride {
      get {
        return this.strengthToleranceOverrideField;
      }
      set {
        this.strengthToleranceOverrideField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibrationMethod {
      get {
        return this.vibrationMethodField;
      }
      set {
        this.vibrationMethodField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibDampingRatio {
      get {
        return this.vibDampingRatioField;
      }
      set {
        this.vibDampingRatioField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibFloorWidthMethod {
      get {
        return this.vibFloorWidthMethodField;
      }
      set {
        this.vibFloorWidthMethodField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal VibStaticCheckLimit {
      get {
        return this.vibStaticCheckLimitField;
      }
      set {
        this.vibStaticCheckLimitField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal HangerCountry {
      get {
        return this.hangerCountryField;
      }
      set {
        this.hangerCountryField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignWebStiff {
      get {
        return this.designWebStiffField;
      }
      set {
        this.designWebStiffField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignBracing {
      get {
        return this.designBracingField;
      }
      set {
        this.designBracingField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DesignBracingProductCode {
      get {
        return this.designBracingProductCodeField;
      }
      set {
        this.designBracingProductCodeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignSolidJoistTimber {
      get {
        return this.designSolidJoistTimberField;
      }
      set {
        this.designSolidJoistTimberField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignHangerManufacturer {
      get {
        return this.designHangerManufacturerField;
      }
      set {
        this.designHangerManufacturerField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignHangerType {
      get {
        return this.designHangerTypeField;
      }
      set {
        this.designHangerTypeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignUseMiniHangers {
      get {
        return this.designUseMiniHangersField;
      }
      set {
        this.designUseMiniHangersField = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DesignMPlyFixing {
      get {
        return this.designMPlyFixingField;
      }
      set {
        this.designMPlyFixingField = value;
      }
    }
  }
}
