/*
 * A modal WinForms dialog for editing Daisy floor-import settings: it fills cascading drop-downs
 * from product tables and the project's levels, then writes the choices back into a settings
 * object when Ok is pressed. On Load, every control is seeded from the stored settings while the
 * _updating flag is set, so the SelectedIndexChanged handlers stay silent. After that, each
 * handler sets the flag and rebuilds only the lists that depend on the control that changed. The
 * SetupDataSource_ methods read upstream selections such as region, joist depth or decking type
 * straight from the controls, so the order in which they are called matters. Lengths stay in
 * millimetres and are only turned into display text through FormatLength, using the unit code held
 * in _currUnits.
 */
namespace RvtFloorImport.DaisySettings
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using GalviNor;

    /// <summary>
    /// Owns the dialog itself. The caller passes in the product tables, the settings to edit and
    /// the level finder, then reads the outcome through DialogResult, which becomes OK only after a
    /// successful StoreSettings.
    /// </summary>
    public class DaisySettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Suffix that FormatLength appends to metric lengths; also the unit label text for the
        /// numeric boxes and the elevation column heading in metric mode.
        /// </summary>
        private const string _mm = "mm";
        /// <summary>
        /// Unit label for the numeric boxes in every imperial mode, and the elevation column
        /// heading for unit codes 3 and 4.
        /// </summary>
        private const string _inch = "inches";
        /// <summary>
        /// Compared with LevelInfo.dElevation, which PopulateLevels multiplies by 1000 to get
        /// millimetres, so both values are in metres. It picks the default level, and in
        /// SetupDataSource_FloorLevel it sets the ground/upper floor default.
        /// </summary>
        private const double _storeyHt = 3.0; // typical storey height (m) for setting default level on Daisy import
        /// <summary>
        /// Catalogue tables (members, decking, hangers, design codes, joist spacings) that every
        /// SetupDataSource_ method filters; the form only reads from them.
        /// </summary>
        private DaisyProductData _productData;
        /// <summary>
        /// Source of the initial selections on Load and target of StoreSettings. Nothing is written
        /// into it until Ok passes validation, so Cancel leaves it untouched.
        /// </summary>
        private DaisySettings _settings;
        /// <summary>
        /// Supplies the Revit levels shown on the Levels tab; the index into its Levels list is
        /// what each lv_levels item keeps in its Tag.
        /// </summary>
        private GalviNor.LevelFinder _levelFinder;
        /// <summary>
        /// Re-entrancy guard. Assigning DataSource or SelectedIndex raises SelectedIndexChanged, so
        /// while a cascade rebuilds controls this flag is true and every handler returns at once.
        /// Without it, each rebuild would start further rebuilds that overwrite the preferences
        /// being restored.
        /// </summary>
        private bool _updating;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFloorDesign;
        private System.Windows.Forms.TabPage tabPageFloorFraming;
        private System.Windows.Forms.TabPage tabPageFloorConstruction;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cb_country;
        private System.Windows.Forms.Label label_country;
        private System.Windows.Forms.ComboBox cb_region;
        private System.Windows.Forms.Label label_region;
        private System.Windows.Forms.ComboBox cb_units;
        private System.Windows.Forms.Label label_units;
        private System.Windows.Forms.ComboBox cb_language;
        private System.Windows.Forms.Label label_language;
        private System.Windows.Forms.Panel panelFloorDesign;
        private System.Windows.Forms.Label label_vol_def_lim_units;
        private System.Windows.Forms.ComboBox cb_floor_perf;
        private System.Windows.Forms.Label label_floor_perf;
        private System.Windows.Forms.ComboBox cb_design_std;
        private System.Windows.Forms.Label label_design_std;
        private System.Windows.Forms.Panel panelFloorFraming;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_rimboard_type;
        private System.Windows.Forms.Label label_rimboard_manuf;
        private System.Windows.Forms.ComboBox cb_rimboard_manuf;
        private System.Windows.Forms.Label label_rimboard_thk;
        private System.Windows.Forms.Label label_rimboard_type;
        private System.Windows.Forms.ComboBox cb_rimboard_thk;
        private System.Windows.Forms.ComboBox cb_beam_manuf;
        private System.Windows.Forms.Label label_joist_manuf;
        private System.Windows.Forms.Label label_beam_manuf;
        private System.Windows.Forms.ComboBox cb_joist_manuf;
        private System.Windows.Forms.ComboBox cb_beam_type;
        private System.Windows.Forms.Label label_beam_type;
        private System.Windows.Forms.ComboBox cb_hanger_manuf;
        private System.Windows.Forms.Label label_hanger_manuf;
        private System.Windows.Forms.Panel panelFloorConstruction;
        private System.Windows.Forms.ComboBox cb_stairwell_opening;
        private System.Windows.Forms.Label label_stairwell_opening;
        private System.Windows.Forms.Label label_hole_oversize_units;
        private System.Windows.Forms.Label label_hole_oversize;
        private System.Windows.Forms.ComboBox cb_ceiling_fixity;
        private System.Windows.Forms.Label label_ceiling_fixity;
        private System.Windows.Forms.ComboBox cb_ceiling_type_thk;
        private System.Windows.Forms.Label label_ceiling_type_thk;
        private System.Windows.Forms.ComboBox cb_decking_fixity;
        private System.Windows.Forms.Label label_decking_fixity;
        private System.Windows.Forms.ComboBox cb_decking_sht_sz;
        private System.Windows.Forms.ComboBox cb_decking_manuf;
        private System.Windows.Forms.Label label_decking_type_thk;
        private System.Windows.Forms.Label label_decking_manuf;
        private System.Windows.Forms.ComboBox cb_decking_type_thk;
        private System.Windows.Forms.ComboBox cb_decking_jnt_type;
        private System.Windows.Forms.Label label_decking_sht_sz;
        private System.Windows.Forms.Label label_decking_jnt_type;
        private System.Windows.Forms.NumericUpDown nud_screed_thk;
        private System.Windows.Forms.Label label_screed_thk_units;
        private System.Windows.Forms.Label label_screed_thk;
        private System.Windows.Forms.NumericUpDown nud_hole_oversize;
        private System.Windows.Forms.Label label_vol_def_lim;
        private System.Windows.Forms.NumericUpDown nud_vol_def_lim;
        private System.Windows.Forms.ComboBox cb_joist_support;
        private System.Windows.Forms.Label label_joist_support;
        private System.Windows.Forms.Button button_deck_jnt_type_help;
        /// <summary>
        /// Unit code of the current display: 0 is SI, and 3 to 6 are imperial variants (inches,
        /// inch fractions, feet/inches). Load copies the stored value in over the initial -1.
        /// FormatLength, PopulateLevels and the numeric boxes read it, and
        /// cb_units_SelectedIndexChanged compares against it to spot a real change.
        /// </summary>
        private int _currUnits = -1; // last selection
        private System.Windows.Forms.TabPage tabPageLevels;
        private System.Windows.Forms.Panel panelLevels;
        private System.Windows.Forms.Label label_levels;
        private System.Windows.Forms.ComboBox cb_floor_level;
        private System.Windows.Forms.Label label_floor_level;
        private System.Windows.Forms.ComboBox cb_building_app;
        private System.Windows.Forms.Label label_building_app;
        private System.Windows.Forms.ListView lv_levels;
        private System.Windows.Forms.ColumnHeader colHdrLevelName;
        private System.Windows.Forms.ColumnHeader colHdrLevelElevation;
        private System.Windows.Forms.ComboBox cb_joist_type;
        private System.Windows.Forms.Label label_joist_type;
        private GalviNor.CheckedComboBox ccb_joist_centres;
        private System.Windows.Forms.ComboBox cb_joist_depth;
        private System.Windows.Forms.Label label_joist_depth;
        private System.Windows.Forms.Label label_joist_centres;

        /// <summary>
        /// Exact millimetres per inch, used in both directions so a value converted, rounded and
        /// converted back lands where it started. For example, 100 mm becomes 3.94 in, and 3.94 ×
        /// 25.4 = 100.076 rounds back to 100 mm.
        /// </summary>
        private const decimal _mmPerInch = 25.4m;

        /// <summary>
        /// Only stores the collaborators and builds the controls. Loading data into them is left to
        /// DaisySettingsForm_Load, which InitializeComponent wires to the Load event.
        /// </summary>
        internal DaisySettingsForm(DaisyProductData productData, DaisySettings settings, GalviNor.LevelFinder levelFinder)
        {
            _productData = productData;
            _settings = settings;
            _levelFinder = levelFinder;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the joint-type explanation as a nested modal dialog and disposes of it once
        /// closed; no setting changes.
        /// </summary>
        private void button_deck_jnt_type_help_Click(object sender, EventArgs e)
        {
            using (TGJointTypeForm form = new TGJointTypeForm())
                form.ShowDialog();
        }

        /// <summary>
        /// When validation fails the dialog result stays unset, so the form remains open behind the
        /// error message. The Cancel button gets its result from the designer and never reaches
        /// StoreSettings.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (ValidateSettings())
            {
                StoreSettings();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Beam type affects only the beam manufacturer list, so only that list is rebuilt. Passing
        /// beamTypeChanged keeps the current manufacturer when the new type still offers it.
        /// </summary>
        private void cb_beam_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                // Every handler follows the same pattern: set the guard, rebuild the dependent
                // lists, clear the guard. This makes the rebuilds' own change events do nothing.
                _updating = true;
                SetupDataSource_BeamManuf(false, false, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Country narrows the design standards, and building applications depend on both country
        /// and standard. The standard list is therefore rebuilt first, so
        /// SetupDataSource_DesignApplication reads a current code.
        /// </summary>
        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_DesignStd(false, true);
                SetupDataSource_DesignApplication(true, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Only the manufacturer list depends on joint type. Choosing the Don't mind joint type
        /// (value 99) makes SetupDataSource_DeckingManuf ignore joint type entirely.
        /// </summary>
        private void cb_decking_jnt_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_DeckingManuf(false, false, false, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Sheet size is the second link in the decking chain (type/thickness, sheet size, joint
        /// type, manufacturer). Joint types are rebuilt before manufacturers because the
        /// manufacturer filter reads the joint type that has just been selected.
        /// </summary>
        private void cb_decking_sht_sz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_DeckingJointType(false, false, true);
                SetupDataSource_DeckingManuf(false, false, true, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole decking chain below type/thickness, in order, with each step reading
        /// the selection the previous step just made.
        /// </summary>
        private void cb_decking_type_thk_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_DeckingSheetSize(false, false, true);
                SetupDataSource_DeckingJointType(false, true, true);
                SetupDataSource_DeckingManuf(false, true, true, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Only building applications depend on the standard. With codeChanged set, the stored
        /// preference is dropped and the title currently shown is kept where it still exists.
        /// </summary>
        private void cb_design_std_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_DesignApplication(false, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Beam and rimboard lists are filtered to a ±5 mm window around the chosen depth, so every
        /// depth-dependent list is rebuilt. The rimboard chain runs type, thickness, manufacturer
        /// because each step reads the control before it.
        /// </summary>
        private void cb_joist_depth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_JoistManuf(false, true, true);
                SetupDataSource_BeamType(false, true);
                SetupDataSource_BeamManuf(false, true, true);
                SetupDataSource_RimboardType(false, true);
                SetupDataSource_RimboardThk(false, true, true, false);
                SetupDataSource_RimboardManuf(false, true, true, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Joist type narrows the available depths, so depth is rebuilt first; the remaining lists
        /// follow the same order as in the depth handler.
        /// </summary>
        private void cb_joist_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_JoistDepth(false, false, true);
                SetupDataSource_JoistManuf(false, false, true);
                SetupDataSource_BeamType(false, true);
                SetupDataSource_BeamManuf(false, true, true);
                SetupDataSource_RimboardType(false, true);
                SetupDataSource_RimboardThk(false, true, true, false);
                SetupDataSource_RimboardManuf(false, true, true, true);
                _updating = false;
            }
        }

        private void cb_language_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Region is the root of every cascade. It rebuilds country, standard and application, then
        /// the joist spacing captions, the framing chain from joist type down, hangers, the decking
        /// chain and the ceiling list. Each call passes regionChanged so current selections survive
        /// wherever the new region still offers them. The order follows the dependencies, since
        /// each method reads controls filled by earlier calls.
        /// </summary>
        private void cb_region_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_Country(true);
                SetupDataSource_DesignStd(true, true);
                SetupDataSource_DesignApplication(true, true);
                PopulateCheckedComboBoxes(true, false);
                SetupDataSource_JoistType(true);
                SetupDataSource_JoistDepth(true, false, true);
                SetupDataSource_JoistManuf(true, true, true);
                SetupDataSource_BeamType(true, false);
                SetupDataSource_BeamManuf(true, true, true);
                SetupDataSource_RimboardType(true, false);
                SetupDataSource_RimboardThk(true, false, true, false);
                SetupDataSource_RimboardManuf(true, true, true, true);
                SetupDataSource_HangerManuf(true);
                SetupDataSource_DeckingTypeThk(true, false);
                SetupDataSource_DeckingSheetSize(true, false, true);
                SetupDataSource_DeckingJointType(true, true, true);
                SetupDataSource_DeckingManuf(true, true, true, true);
                SetupDataSource_CeilingTypeThk(true, false);
                _updating = false;
            }
        }

        /// <summary>
        /// Rimboard thickness feeds only the manufacturer filter.
        /// </summary>
        private void cb_rimboard_thk_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_RimboardManuf(false, false, false, true);
                _updating = false;
            }
        }

        /// <summary>
        /// A new rimboard type changes the available widths, and the chosen width in turn filters
        /// the manufacturers.
        /// </summary>
        private void cb_rimboard_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                SetupDataSource_RimboardThk(false, false, true, false);
                SetupDataSource_RimboardManuf(false, false, true, true);
                _updating = false;
            }
        }

        /// <summary>
        /// Rebuilds only what shows a length: joist spacing captions, joist depths, rimboard
        /// thicknesses, decking and ceiling descriptions, sheet sizes and level elevations.
        /// Manufacturer, type and code lists do not depend on units and are left alone.
        /// </summary>
        private void cb_units_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                // SelectedValue is the unit ID bound in PopulateComboBoxesP1.
                int newUnits = (int)cb_units.SelectedValue;
                // Reselecting the code already in use changes nothing, so no value is converted
                // twice.
                if (newUnits != this._currUnits)
                {
                    _updating = true;
                    // The numeric boxes hold inches in every imperial form, so they convert only between mm and inches.
                    bool siChanged = (newUnits == 0) != (_currUnits == 0);
                    // Must be updated before the rebuilds below, because FormatLength and
                    // PopulateNumericUpDowns read it; siChanged was taken from the old value
                    // first. For example, 3 to 5 gives false (inches stay inches), while 0 to 4
                    // gives true.
                    _currUnits = newUnits;
                    PopulateCheckedComboBoxes(false, true);
                    if (siChanged) PopulateNumericUpDowns(true);
                    SetupDataSource_JoistDepth(false, true, false);
                    SetupDataSource_RimboardThk(false, false, false, true);
                    SetupDataSource_DeckingTypeThk(false, true);
                    SetupDataSource_DeckingSheetSize(false, true, false);
                    SetupDataSource_CeilingTypeThk(false, true);
                    PopulateLevels(true);
                    _updating = false;
                }
            }
        }

        /// <summary>
        /// Runs once, when the form is first shown. _updating stays true so filling each combo box
        /// does not start the cascades. The four PopulateComboBoxes passes run in order because
        /// later lists read selections made by earlier ones: region before country and standard,
        /// joist type before depth, decking type before sheet size, and country and standard before
        /// building application.
        /// </summary>
        private void DaisySettingsForm_Load(object sender, EventArgs e)
        {
            _updating = true;
            // Set before any population because cb_units is selected from it and FormatLength uses
            // it for every length caption.
            this._currUnits = _settings.Units;
            PopulateComboBoxesP1();
            PopulateComboBoxesP2();
            PopulateComboBoxesP3();
            PopulateComboBoxesP4();
            PopulateLevels(false);
            PopulateNumericUpDowns(false);
            PopulateCheckedComboBoxes(false, false);
            // Cleared before the window is repositioned; from here on, user selections run the
            // normal cascades.
            _updating = false;
            // restore form position and size from config file (after controls are populated with data)
            this.RestoreFormPosSize();
        }

        /// <summary>
        /// Snaps a decimal inch value to whole inches plus the fraction that
        /// GalviNor.ImperialHelpers.GetImperialFractions returns, with the numerator at [1] and the
        /// denominator at [2]. If either part is zero, only the whole inches remain; for example,
        /// parts {3, 3, 8} give 3.375.
        /// </summary>
        private decimal CorrectRoundingError(decimal inches, int fracBase = 16)
        {
            int[] imperialParts = GalviNor.ImperialHelpers.GetImperialFractions(inches, fracBase);
            inches = imperialParts[0];
            // Requiring both parts to be positive means a zero denominator is never divided by.
            if (imperialParts[1] > 0 && imperialParts[2] > 0)
                inches += (decimal)imperialParts[1] / (decimal)imperialParts[2];
            return inches;
        }

        /// <summary>
        /// Turns a millimetre length into display text for the current unit code; metric returns
        /// plain millimetres, so 240 gives 240mm. Imperial modes divide by 25.4. For codes 3 and 5
        /// in regions 2 and 3, the value is first snapped to the region's fraction base.
        /// </summary>
        private string FormatLength(decimal lengthMM)
        {
            int imperRegion = (int)cb_region.SelectedValue;
            // Read from the control rather than from settings, so a region change on the form
            // takes effect immediately.
            int imperFractBase = imperRegion == 0 || imperRegion == 1 ? 16 : 8; // European region => nearest 16th inch, other regions => nearest 8th inch

            string retStr;
            switch (_currUnits)
            {
                // For example, 25.4 mm gives 1.000 in, which #0.## shows as 1 followed by the inch
                // mark. Three decimals are kept by the rounding, but at most two are displayed.
                case 3: // Imperial (inches)
                    decimal inches = lengthMM / _mmPerInch;
                    if (imperRegion == 2 || imperRegion == 3)
                        inches = CorrectRoundingError(inches, imperFractBase);
                    inches = Math.Round(inches, 3);
                    retStr = inches.ToString("#0.##") + "\"";
                    break;
                case 4: // Imperial (inches fraction: 1/8", 3/32" etc)
                    retStr = GalviNor.ImperialHelpers.ToImperialString(lengthMM / _mmPerInch, imperFractBase, false);
                    break;
                case 5: // Imperial (feet/inches)
                    // 304.8 mm per foot. For example, 1000 mm gives 3.2808 ft: 3 whole feet, plus
                    // 0.2808 × 12 = 3.370 in, shown as 3' then two spaces then 3.37 with the inch
                    // mark.
                    decimal feet = lengthMM / 304.8m;
                    inches = (feet - Math.Truncate(feet)) * 12m;
                    if (imperRegion == 2 || imperRegion == 3)
                        inches = CorrectRoundingError(inches, imperFractBase);
                    inches = Math.Round(inches, 3);
                    feet = Math.Truncate(feet);
                    retStr = "";
                    // A zero foot part or a zero inch part is left out, so exactly 304.8 mm gives
                    // just 1', and a zero length gives an empty string.
                    if (feet > 0)
                        retStr = feet.ToString("N0") + "'"; // add foot symbol
                    if (inches > 0)
                    {
                        if (retStr.Length > 0)
                            retStr += "  "; // add space between foot and inch
                        retStr = retStr + inches.ToString("#0.##") + "\"";
                    }
                    break;
                case 6: // Imperial (inches fraction: 1/8", 3/32" etc)
                    retStr = GalviNor.ImperialHelpers.ToImperialString(lengthMM / _mmPerInch, imperFractBase, true);
                    break;
                default:
                    // Decimal formatting keeps the value's own scale and the current culture's
                    // decimal separator.
                    retStr = lengthMM.ToString() + _mm; // metric (mm)
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Returns true as soon as any screen's working area overlaps the rectangle by any amount,
        /// so a window that is mostly off-screen still counts as visible.
        /// </summary>
        private bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            bool isVisible = false;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    isVisible = true;
                    break;
                }
            }
            return isVisible;
        }

        /// <summary>
        /// Fills the joist-spacing check list. On first load, the check marks come from the stored
        /// JoistCentres. After a region or units change, the current marks are kept by position.
        /// This works because the item list is always JoistSpacings in the same order; only the
        /// caption field changes.
        /// </summary>
        private void PopulateCheckedComboBoxes(bool regionChanged = false, bool unitsChanged = false)
        {
            List<int> origCheckedIdxs = new List<int>(); // store currently-checked indices on form

            // Non-short-circuit OR on two bools, giving the same result as || here.
            if (regionChanged | unitsChanged)
            {
                // save currently-checked indices on form
                for (int i = 0; i < ccb_joist_centres.CheckedIndices.Count; i++)
                {
                    origCheckedIdxs.Add(ccb_joist_centres.CheckedIndices[i]);
                }
            }
            else
            {
                // get saved joist-spacing settings (using data source assigned earlier)
                for (int i = 0; i < _productData.JoistSpacings.Count; i++)
                {
                    // Regions 0 and 1 store spacings as Output_0, other regions as Output_1,
                    // matching the ValueMember chosen below and the values StoreSettings writes.
                    if (_settings.Region == 0 || _settings.Region == 1) // UK or Europe region
                    {
                        if (_settings.JoistCentres.Contains(_productData.JoistSpacings[i].Output_0)) // within jst CTCs list?
                        {
                            origCheckedIdxs.Add(i);
                        }
                    }
                    else // North America or Pacific Rim region
                    {
                        if (_settings.JoistCentres.Contains(_productData.JoistSpacings[i].Output_1)) // within jst CTCs list?
                        {
                            origCheckedIdxs.Add(i);
                        }
                    }
                }
            }

            ccb_joist_centres.Items.Clear();

            // The caption set follows the region selected on the form, while the stored spacings
            // above were matched using _settings.Region.
            int region = (int)cb_region.SelectedValue;
            if (region == 0 || region == 1) // UK or Europe region
            {
                // Captions come in metric (_M) and imperial (_I) variants; every non-zero unit
                // code uses the imperial one.
                if (_currUnits == 0) // (units) 0 = SI
                    ccb_joist_centres.DisplayMember = "Spacing_0_M"; // text in item (i.e. data source) to be displayed
                else // 3 = Imperial inch, 4 = Imperial fraction, 5 - Imperial foot/inch, 6 = Imperial fraction
                    ccb_joist_centres.DisplayMember = "Spacing_0_I"; // text in item (i.e. data source) to be displayed
                ccb_joist_centres.ValueMember = "Output_0"; // corresponding value in item (i.e. data source)
            }
            else // North America or Pacific Rim region
            {
                if (_currUnits == 0) // (units) 0 = SI
                    ccb_joist_centres.DisplayMember = "Spacing_1_M"; // text in item (i.e. data source) to be displayed
                else // 3 = Imperial inch, 4 = Imperial fraction, 5 - Imperial foot/inch, 6 = Imperial fraction
                    ccb_joist_centres.DisplayMember = "Spacing_1_I"; // text in item (i.e. data source) to be displayed
                ccb_joist_centres.ValueMember = "Output_1"; // corresponding value in item (i.e. data source)
            }

            // add items to CheckedComboBox, then check the relevant ones
            for (int i = 0; i < _productData.JoistSpacings.Count; i++)
            {
                // Items are added one by one, without binding, so SetItemChecked can use the same
                // index as JoistSpacings.
                ccb_joist_centres.Items.Add(_productData.JoistSpacings[i]); // add item to combobox
                if (origCheckedIdxs.Contains(i))
                    ccb_joist_centres.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// First pass: language, units and region, then the region-dependent country and design
        /// standard lists, plus floor performance and joist support. Region has to be selected
        /// before SetupDataSource_Country runs, because that method does nothing while cb_region
        /// has no value.
        /// </summary>
        private void PopulateComboBoxesP1()
        {
            // language
            cb_language.Items.Clear();
            cb_language.DisplayMember = "Name";
            cb_language.ValueMember = "Code";
            cb_language.DataSource = _productData.Languages;
            cb_language.SelectedValue = _settings.Language;

            // units
            cb_units.Items.Clear();
            cb_units.DisplayMember = "Name";
            cb_units.ValueMember = "ID";
            cb_units.DataSource = _productData.Units;
            cb_units.SelectedValue = _currUnits;

            // region
            cb_region.Items.Clear();
            cb_region.DisplayMember = "Name";
            cb_region.ValueMember = "Code";
            cb_region.DataSource = _productData.Regions;
            cb_region.SelectedValue = _settings.Region;

            // country
            cb_country.Items.Clear();
            cb_country.DisplayMember = "Country";
            cb_country.ValueMember = "Country";
            // Country is bound inside SetupDataSource_Country. DisplayMember and ValueMember are
            // set first so that SelectedValue yields the country string that
            // SetupDataSource_DesignStd compares against.
            SetupDataSource_Country();

            // design standard
            cb_design_std.Items.Clear();
            cb_design_std.DisplayMember = "CodeName";
            cb_design_std.ValueMember = "Value";
            SetupDataSource_DesignStd();

            // floor performance level
            cb_floor_perf.Items.Clear();
            cb_floor_perf.DisplayMember = "Key";
            cb_floor_perf.ValueMember = "Value";
            SetupDataSource_FloorPerf();
            // Selected after binding because SetupDataSource_FloorPerf only binds. The values are
            // percentages above the code minimum, from 0 to 25 in steps of 5.
            cb_floor_perf.SelectedValue = _settings.FloorPerfLevel;

            // joist support preference
            cb_joist_support.Items.Clear();
            cb_joist_support.DisplayMember = "Support";
            cb_joist_support.ValueMember = "Value";
            cb_joist_support.DataSource = _productData.JoistSupports;
            cb_joist_support.SelectedValue = _settings.JoistSupport;
        }

        /// <summary>
        /// Second pass: the framing chain. Each SetupDataSource_ call reads the previous control's
        /// selection, so the order matters: joist type, depth, joist manufacturer, beam type, beam
        /// manufacturer, rimboard type, thickness, rimboard manufacturer. Hangers depend only on
        /// region.
        /// </summary>
        private void PopulateComboBoxesP2()
        {
            // joist type preference
            cb_joist_type.Items.Clear();
            cb_joist_type.DisplayMember = "CombinedDescription";
            cb_joist_type.ValueMember = "SubType";
            SetupDataSource_JoistType();

            // joist depth preference
            cb_joist_depth.Items.Clear();
            cb_joist_depth.DisplayMember = "Key";
            cb_joist_depth.ValueMember = "Value";
            SetupDataSource_JoistDepth();

            // joist manufacturer preference
            cb_joist_manuf.Items.Clear();
            cb_joist_manuf.DisplayMember = "Manufacturer";
            cb_joist_manuf.ValueMember = "Manufacturer";
            SetupDataSource_JoistManuf();

            // beam type preference
            cb_beam_type.Items.Clear();
            cb_beam_type.DisplayMember = "CombinedDescription";
            cb_beam_type.ValueMember = "SubType";
            SetupDataSource_BeamType();

            // beam manufacturer preference
            cb_beam_manuf.Items.Clear();
            cb_beam_manuf.DisplayMember = "Manufacturer";
            cb_beam_manuf.ValueMember = "Manufacturer";
            SetupDataSource_BeamManuf();

            // rimboard type preference
            cb_rimboard_type.Items.Clear();
            cb_rimboard_type.DisplayMember = "CombinedDescription";
            cb_rimboard_type.ValueMember = "SubType";
            SetupDataSource_RimboardType();

            // rimboard thickness preference
            cb_rimboard_thk.Items.Clear(); // note: Remember to do this before modifying DisplayMember/ValueMember !!
            cb_rimboard_thk.DisplayMember = "Key";
            cb_rimboard_thk.ValueMember = "Value";
            SetupDataSource_RimboardThk();

            // rimboard manufacturer preference
            cb_rimboard_manuf.Items.Clear();
            cb_rimboard_manuf.DisplayMember = "Manufacturer";
            cb_rimboard_manuf.ValueMember = "Manufacturer";
            SetupDataSource_RimboardManuf();

            // hanger manufacturer preference
            cb_hanger_manuf.Items.Clear();
            cb_hanger_manuf.DisplayMember = "Manufacturer";
            cb_hanger_manuf.ValueMember = "ID";
            SetupDataSource_HangerManuf();
        }
        
        /// <summary>
        /// Third pass: the decking chain in dependency order (type/thickness, sheet size, joint
        /// type, manufacturer), then the fixed lists for fixings and stairwell type, and the
        /// ceiling type/thickness list filtered by region.
        /// </summary>
        private void PopulateComboBoxesP3()
        {
            // decking type/thickness preference
            cb_decking_type_thk.Items.Clear();
            cb_decking_type_thk.DisplayMember = "Description";
            cb_decking_type_thk.ValueMember = "Description";
            SetupDataSource_DeckingTypeThk();

            // decking sheet size preference
            cb_decking_sht_sz.Items.Clear();
            cb_decking_sht_sz.DisplayMember = "Description";
            cb_decking_sht_sz.ValueMember = "Description";
            SetupDataSource_DeckingSheetSize();

            // decking joint type preference
            cb_decking_jnt_type.Items.Clear();
            cb_decking_jnt_type.DisplayMember = "Description";
            cb_decking_jnt_type.ValueMember = "Value";
            SetupDataSource_DeckingJointType();

            // decking manufacturer preference
            cb_decking_manuf.Items.Clear();
            cb_decking_manuf.DisplayMember = "Manufacturer";
            cb_decking_manuf.ValueMember = "ID";
            SetupDataSource_DeckingManuf();

            // decking fixity type preference
            cb_decking_fixity.Items.Clear();
            cb_decking_fixity.DisplayMember = "Fixing";
            cb_decking_fixity.ValueMember = "Value";
            cb_decking_fixity.DataSource = _productData.DeckFixings;
            cb_decking_fixity.SelectedValue = _settings.DeckingFixity;

            // ceiling type/thickness preference
            cb_ceiling_type_thk.Items.Clear();
            cb_ceiling_type_thk.DisplayMember = "Description";
            cb_ceiling_type_thk.ValueMember = "Description";
            SetupDataSource_CeilingTypeThk();

            // ceiling fixity type preference
            cb_ceiling_fixity.Items.Clear();
            cb_ceiling_fixity.DisplayMember = "Fixing";
            cb_ceiling_fixity.ValueMember = "Value";
            cb_ceiling_fixity.DataSource = _productData.CeilingFixings;
            cb_ceiling_fixity.SelectedValue = _settings.CeilingFixity;

            // stairwell opening type preference
            cb_stairwell_opening.Items.Clear();
            cb_stairwell_opening.DisplayMember = "Type";
            cb_stairwell_opening.ValueMember = "Value";
            cb_stairwell_opening.DataSource = _productData.StairwellTypes;
            cb_stairwell_opening.SelectedValue = _settings.StairwellOpeningType;
        }

        /// <summary>
        /// Fourth pass: floor level and building application. The building application list needs
        /// the country and design standard picked in the first pass.
        /// </summary>
        private void PopulateComboBoxesP4()
        {
            // floor level
            cb_floor_level.Items.Clear();
            cb_floor_level.DisplayMember = "Key";
            cb_floor_level.ValueMember = "Value";
            SetupDataSource_FloorLevel();

            // building application
            cb_building_app.Items.Clear();
            cb_building_app.DisplayMember = "Title";
            cb_building_app.ValueMember = "Value";
            SetupDataSource_DesignApplication();
        }

        /// <summary>
        /// Lists the levels from last to first, stores each level's index in _levelFinder.Levels in
        /// the item's Tag, and selects one item. On load, the stored level unique ID wins; failing
        /// that, the level whose elevation is nearest 3.0 m is chosen. After a units change, the
        /// previously selected list position is reselected.
        /// </summary>
        private void PopulateLevels(bool unitsChanged = false)
        {
            int storedLvlIdx = 0; // stored/previously selected level index
            int closestLvlIdx = 0; // closest elevation to storey ht
            bool storedLvlFound = false;
            // if units changed and a level was selected, store index for later
            if (unitsChanged && lv_levels.SelectedIndices.Count > 0)
            {
                // The list is rebuilt in the same order, so this position still refers to the same
                // level. If nothing was selected, position 0 is used.
                storedLvlIdx = lv_levels.SelectedIndices[0];
                storedLvlFound = true;
            }

            lv_levels.Items.Clear();

            string units;
            switch (_currUnits)
            {
                case 3:
                case 4:
                    units = _inch;
                    break;
                case 5:
                case 6:
                    units = "feet/inches";
                    break;
                default:
                    units = _mm;
                    break;
            }

            // The column heading follows the current unit code: mm, inches or feet/inches.
            colHdrLevelElevation.Text = String.Format("Elevation ({0})", units);

            // set closest-elevation to storey-height, to max potential initial difference
            double closestEleDiff = Double.MaxValue;

            // The descending loop puts the last level first. Positions are converted with Count -
            // i - 1; for example, with 4 levels, i = 3 becomes position 0 and i = 0 becomes
            // position 3.
            for (int i = _levelFinder.Levels.Count - 1; i >= 0; i--)
            {
                GalviNor.LevelInfo li = _levelFinder.Levels[i];
                ListViewItem lvi = new ListViewItem(li.sName);
                lvi.Tag = i; // store level index inside item (for recovery on Ok button click)
                // Elevations are in metres; multiplying by 1000 gives millimetres for FormatLength
                // and the metric N0 display, so 2.7 shows as 2,700 with the culture's group
                // separator.
                decimal eleMM = (decimal)li.dElevation * 1000.0m;
                if (_currUnits == 0) // metric
                    lvi.SubItems.Add(eleMM.ToString("N0"));
                else // imperial
                    lvi.SubItems.Add(this.FormatLength(eleMM));
                lv_levels.Items.Add(lvi);
                // Only the initial load searches for a level; after a units change, the position
                // saved before the rebuild is used instead.
                if (unitsChanged == false)
                {
                    // stored level unique ID?
                    if (_settings.LevelUniqueId != null)
                    {
                        if (_settings.LevelUniqueId == li.sUniqueId)
                        {
                            storedLvlIdx = _levelFinder.Levels.Count - i - 1; // i-loop is descending, but storedLvlIdx needs to be ascending
                            storedLvlFound = true;
                        }
                    }
                    // no valid stored level by unique ID?
                    if (storedLvlFound == false)
                    {
                        // look for level closest in elevation to storey height 
                        double eleDiff = Math.Abs(_storeyHt - li.dElevation);
                        // Keeps the nearest level to storey height. With levels at 0.0, 2.8 and
                        // 5.6 m, the differences are 3.0, 0.2 and 2.6, so the 2.8 m level wins. On
                        // a tie, strict < keeps the level met first in the descending loop.
                        if (eleDiff < closestEleDiff)
                        {
                            closestEleDiff = eleDiff;
                            closestLvlIdx = _levelFinder.Levels.Count - i - 1; // i-loop is descending, but closestLvlIdx needs to be ascending
                        }
                    }
                }
            }

            // select the stored level, otherwise the level closest in elevation to storey height
            lv_levels.Items[(storedLvlFound ? storedLvlIdx : closestLvlIdx)].Selected = true;
        }

        /// <summary>
        /// Configures one numeric box for either unit system. On a units change, the box's own
        /// current value is converted: inches to whole millimetres, or millimetres to inches at the
        /// given number of decimals. Otherwise, defaultValue is taken as millimetres from settings
        /// and converted if imperial. The value is worked out before Minimum and Maximum change,
        /// because a lower Maximum would clip the value still to be converted.
        /// </summary>
        private void PopulateNumericUpDown(NumericUpDown nud, decimal min, decimal max, int decimalPlaces, decimal defaultValue, decimal increment, bool unitsChanged, bool si)
        {
            if (unitsChanged)
            {
                if (si) // metric ?
                    defaultValue = Math.Round(nud.Value * _mmPerInch);
                else
                    defaultValue = Math.Round(nud.Value / _mmPerInch, decimalPlaces);
            }
            else
            {
                if (!si) // imperial
                    defaultValue = Math.Round(defaultValue / _mmPerInch, decimalPlaces);
            }
            nud.Minimum = min;
            nud.Maximum = max;
            nud.DecimalPlaces = decimalPlaces;
            // Capped at the maximum. For example, a stored 200 mm screed shows as 150 in metric,
            // and as 6.00 in imperial (200 mm is 7.87 in).
            nud.Value = Math.Min(defaultValue, nud.Maximum);
            nud.Increment = increment;
        }

        /// <summary>
        /// Sets the range, precision, step and unit label of the three numeric boxes. Metric boxes
        /// take whole millimetres; imperial boxes allow two decimals and use smaller ranges, such
        /// as screed 0 to 150 mm versus 0 to 6 in.
        /// </summary>
        private void PopulateNumericUpDowns(bool unitsChanged = false)
        {
            // (metric)
            if (_currUnits == 0 || _currUnits == -1) // 0 = metric, _currUnits must be set for DaisySettingsForm Load
            {
                // voluntary design deflection limit (span/x)
                PopulateNumericUpDown(nud_vol_def_lim, 0.0m, 12.0m, 0, _settings.VoluntaryDefLimit, 1m, unitsChanged, true);

                // screed topping
                PopulateNumericUpDown(nud_screed_thk, 0.0m, 150.0m, 0, _settings.ScreedToppingThickness, 10m, unitsChanged, true);

                // hole oversize
                PopulateNumericUpDown(nud_hole_oversize, 0.0m, 100.0m, 0, _settings.HoleOversize, 1m, unitsChanged, true);

                label_vol_def_lim_units.Text = _mm;
                label_screed_thk_units.Text = _mm;
                label_hole_oversize_units.Text = _mm;
            }

            // (imperial)
            else // _currUnits = 3, 4, 5, or 6, so imperial must be used
            {
                // voluntary design deflection limit (span/x)
                PopulateNumericUpDown(nud_vol_def_lim, 0.0m, 0.5m, 2, _settings.VoluntaryDefLimit, 0.1m, unitsChanged, false);

                // screed topping
                PopulateNumericUpDown(nud_screed_thk, 0.0m, 6.0m, 2, _settings.ScreedToppingThickness, 0.5m, unitsChanged, false);

                // hole oversize
                PopulateNumericUpDown(nud_hole_oversize, 0.0m, 4.0m, 2, _settings.HoleOversize, 0.1m, unitsChanged, false);

                label_vol_def_lim_units.Text = _inch;
                label_screed_thk_units.Text = _inch;
                label_hole_oversize_units.Text = _inch;
            }
        }

        /// <summary>
        /// Lists manufacturers with a beam of the chosen beam sub-type in the region, within ±5 mm
        /// of the chosen joist depth, reduced by the keyed Distinct on manufacturer. The match is
        /// case-insensitive. If nothing matches, the control keeps whatever the binding selected.
        /// </summary>
        private void SetupDataSource_BeamManuf(bool regionChanged = false, bool joistDepthChanged = false, bool beamTypeChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_joist_depth.SelectedValue != null && cb_beam_type.SelectedValue != null)
            {
                // Preference: after a change on the form, the current manufacturer if one is
                // selected, otherwise the stored SolidBeamManufacturer; on load, always the stored
                // one.
                string prefVal = regionChanged | joistDepthChanged | beamTypeChanged ? (cb_beam_manuf.SelectedItem != null ? ((Member)cb_beam_manuf.SelectedItem).Manufacturer : _settings.SolidBeamManufacturer) : _settings.SolidBeamManufacturer;

                int region = (int)cb_region.SelectedValue;
                int beamType = (int)cb_beam_type.SelectedValue;
                // Joist depth values are millimetres, so ±5 gives an inclusive 10 mm window; 300
                // gives 295 to 305.
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;

                List<Member> ds = _productData.Members.Where(m => ((region == 0 && m.Region0) || (region == 1 && m.Region1) || (region == 2 && m.Region2) || (region == 3 && m.Region3)) && (m.Beam && (m.Depth >= minDepth && m.Depth <= maxDepth)) && (m.SubType == beamType)).OrderBy(m => m.Manufacturer).Distinct(m => m.Manufacturer).ToList();
                // An empty result gets one Member.None() entry, so the box never goes empty and
                // SelectedItem can still be cast in ValidateSettings.
                if (ds.Count == 0)
                {
                    ds.Add(Member.None());
                }
                cb_beam_manuf.DataSource = ds;

                // select a manufac option, either:
                // 1. pref manufac set in settings, or
                // 2. pref manufac after region, joist depth or beam type changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Manufacturer.Equals(prefVal, StringComparison.OrdinalIgnoreCase))
                    {
                        cb_beam_manuf.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists member types of beams in the region within ±5 mm of the joist depth, joined to
        /// MemberTypes on Type and SubType, ordered and reduced by description.
        /// </summary>
        private void SetupDataSource_BeamType(bool regionChanged = false, bool joistDepthChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_joist_depth.SelectedValue != null)
            {
                int prefVal = regionChanged | joistDepthChanged ? (cb_beam_type.SelectedItem != null ? ((MemberType)cb_beam_type.SelectedItem).SubType : _settings.SolidBeamSubType) : _settings.SolidBeamSubType;

                int region = (int)cb_region.SelectedValue;
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;

                List<MemberType> ds = _productData.Members.SelectMany(m => _productData.MemberTypes, (m, mt) => new { m, mt }).Where(a => ((region == 0 && a.m.Region0) || (region == 1 && a.m.Region1) || (region == 2 && a.m.Region2) || (region == 3 && a.m.Region3)) && (a.m.Beam && (a.m.Depth >= minDepth && a.m.Depth <= maxDepth)) && (a.mt.Type == a.m.Type) && (a.mt.SubType == a.m.SubType)).OrderBy(a => a.mt.CombinedDescription).Select(a => a.mt).Distinct(mt => mt.CombinedDescription).ToList();
                // Appended unconditionally, so the list always ends with the MemberType.None()
                // entry even when beams match.
                ds.Add(MemberType.None());
                cb_beam_type.DataSource = ds;

                // select beam type option, either:
                // 1. pref type set in settings, or
                // 2. pref type after region or joist depth changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].SubType == prefVal)
                    {
                        cb_beam_type.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the country list from the design codes of the selected region. The stored
        /// country is preferred unless the region has just been changed on the form; in that case a
        /// fixed default for that region is tried. If the preferred country is not listed, no index
        /// is set here.
        /// </summary>
        private void SetupDataSource_Country(bool regionChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                string prefVal = _settings.Country;

                // special case: region was changed on form (by user), use a default country
                if (regionChanged)
                {
                    // Region codes 0 to 3; any other code keeps the stored country as the
                    // preference.
                    switch ((int)cb_region.SelectedValue)
                    {
                        case 0: prefVal = "Europe (Default)"; break;
                        case 1: prefVal = "UK"; break;
                        case 2: prefVal = "USA"; break;
                        case 3: prefVal = "Canada"; break;
                    }
                }

                // SelectedValue is cast inside the lambda, so it is read for each design code
                // while the query runs.
                List<DesignCode> ds = _productData.DesignCodes.Where(dc => dc.RegionId == (int)cb_region.SelectedValue).OrderBy(dc => dc.Country).Distinct(dc => dc.Country).ToList();
                cb_country.DataSource = ds;

                // select a country option, either:
                // 1. pref country set in settings, or
                // 2. pref country after region changed on form
                if (prefVal != null)
                {
                    for (int i = 0; i < ds.Count; i++)
                    {
                        if (ds[i].Country == prefVal)
                        {
                            cb_country.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ceiling boards share the decking table: Type 0 rows are ceilings, Type 1 rows are
        /// decking. Matching uses Type, SubType and Thickness rather than Description. A units
        /// change rewrites the description text, so this keeps the same board selected.
        /// </summary>
        private void SetupDataSource_CeilingTypeThk(bool regionChanged = false, bool unitsChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                DeckingTypeThk prefVal;
                // After a change, the current item is the preference. Otherwise a probe is built
                // from the stored ceiling subtype and thickness, with Type 0 so it can match
                // ceiling rows.
                if (regionChanged | unitsChanged && cb_ceiling_type_thk.SelectedItem != null)
                    prefVal = (DeckingTypeThk)cb_ceiling_type_thk.SelectedItem;
                else
                    prefVal = new DeckingTypeThk(0, _settings.CeilingSubtype, _settings.CeilingThickness, "");

                int region = (int)cb_region.SelectedValue;

                // Description joins the type name, a dash and the thickness formatted for the
                // current units. Distinct on the description drops rows that repeat the same
                // combination.
                List<DeckingTypeThk> ds = _productData.Decking.SelectMany(d => _productData.DeckingTypes, (d, dt) => new { d, dt }).Where(a => ((region == 0 && a.d.Region0) || (region == 1 && a.d.Region1) || (region == 2 && a.d.Region2) || (region == 3 && a.d.Region3)) && (a.d.Type == 0) && (a.dt.Type == a.d.Type) && (a.dt.SubType == a.d.SubType)).OrderBy(a => a.d.SubType).ThenBy(a => a.d.Thickness).Select(a => new DeckingTypeThk() { Type = a.d.Type, SubType = a.d.SubType, Thickness = a.d.Thickness, Description = a.dt.Description + " - " + this.FormatLength((decimal)a.d.Thickness) }).Distinct(dtt => dtt.Description).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(DeckingTypeThk.None());
                }
                cb_ceiling_type_thk.DataSource = ds;

                // select a type/thickness option, either:
                // 1. pref type/thickness set in settings, or
                // 2. pref type/thickness after units changed on form
                if (prefVal != null)
                {
                    for (int i = 0; i < ds.Count; i++)
                    {
                        if (ds[i].Type == prefVal.Type && ds[i].SubType == prefVal.SubType && ds[i].Thickness == prefVal.Thickness)
                        {
                            cb_ceiling_type_thk.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the TGOrientation values offered for decking of the selected type, thickness and
        /// sheet size in the region, then appends Don't mind with value 99.
        /// </summary>
        private void SetupDataSource_DeckingJointType(bool regionChanged = false, bool typeThkChanged = false, bool sheetSzChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_decking_type_thk.SelectedItem != null && cb_decking_sht_sz.SelectedItem != null)
            {
                int prefVal = regionChanged | typeThkChanged | sheetSzChanged && cb_decking_jnt_type.SelectedItem != null ? ((TGOrientation)cb_decking_jnt_type.SelectedItem).Value : _settings.DeckingJointType;

                int region = (int)cb_region.SelectedValue;
                DeckingTypeThk deckingTypeThk = (DeckingTypeThk)cb_decking_type_thk.SelectedItem;
                DeckingSheetSize deckingShtSz = (DeckingSheetSize)cb_decking_sht_sz.SelectedItem;

                List<TGOrientation> ds = _productData.Decking.SelectMany(d => _productData.TGOrientations, (d, tgo) => new { d, tgo }).Where(a => ((region == 0 && a.d.Region0) || (region == 1 && a.d.Region1) || (region == 2 && a.d.Region2) || (region == 3 && a.d.Region3)) && (a.d.Type == 1) && (a.d.SubType == deckingTypeThk.SubType) && (a.d.Thickness == deckingTypeThk.Thickness) && (a.d.Length == deckingShtSz.Length) && (a.d.Width == deckingShtSz.Width) && (a.tgo.Value == a.d.TGOrientation)).OrderBy(a => a.d.TGOrientation).Select(a => a.tgo).Distinct(tgo => tgo.Value).ToList();
                // 99 is the value SetupDataSource_DeckingManuf reads as any joint type; it goes
                // last so the real orientations come first.
                ds.Add(new TGOrientation("Don't mind", 99));
                cb_decking_jnt_type.DataSource = ds;

                // select a joint type option, either:
                // 1. pref joint type set in settings, or
                // 2. pref joint type after sheet size changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Value == prefVal)
                    {
                        cb_decking_jnt_type.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists decking manufacturers for the selected type, thickness, sheet size and joint type.
        /// On first load, the stored manufacturer ID is matched. After any change on the form,
        /// prefVal becomes -1 and the current manufacturer name is matched instead, so the user's
        /// choice carries through the cascade whenever it is still offered.
        /// </summary>
        private void SetupDataSource_DeckingManuf(bool regionChanged = false, bool typeThkChanged = false, bool sheetSzChanged = false, bool tgOrientChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_decking_type_thk.SelectedItem != null && cb_decking_sht_sz.SelectedItem != null && cb_decking_jnt_type != null)
            {
                bool anyChanged = regionChanged | typeThkChanged | sheetSzChanged | tgOrientChanged; // any changes
                string curVal = anyChanged && cb_decking_manuf.SelectedItem != null ? ((DeckBoard)cb_decking_manuf.SelectedItem).Manufacturer : null;

                int prefVal = anyChanged ? -1 : _settings.DeckingManufacturer;

                int region = (int)cb_region.SelectedValue;
                DeckingTypeThk deckingTypeThk = (DeckingTypeThk)cb_decking_type_thk.SelectedItem;
                DeckingSheetSize deckingShtSz = (DeckingSheetSize)cb_decking_sht_sz.SelectedItem;
                TGOrientation tgOrient = (TGOrientation)cb_decking_jnt_type.SelectedItem;
                // With the Don't mind joint type, every orientation passes the filter below.
                bool anyJointType = tgOrient.Value == 99;

                List<DeckBoard> ds = _productData.Decking.Where(d => ((region == 0 && d.Region0) || (region == 1 && d.Region1) || (region == 2 && d.Region2) || (region == 3 && d.Region3)) && (d.Type == 1) && (d.SubType == deckingTypeThk.SubType) && (d.Thickness == deckingTypeThk.Thickness) && (d.Length == deckingShtSz.Length) && (d.Width == deckingShtSz.Width) && (anyJointType || d.TGOrientation == tgOrient.Value)).OrderBy(d => d.Manufacturer).Distinct(d => d.Manufacturer).ToList();
                // The Don't mind entry carries ID 9999, so StoreSettings saves 9999 when it is
                // chosen.
                ds.Add(new DeckBoard(9999, "Don't mind", "", "", true, true, true, true, 1, 0, 0d, 0, 0, 0d, 0, 0, 0, "", ""));
                cb_decking_manuf.DataSource = ds;

                // select a manufac option, either:
                // 1. pref manuf set in settings, or
                // 2. pref manuf after region, type/thickness, sheet size, or joint type changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    // On load curVal is null, so only the stored ID decides; after a change
                    // prefVal is -1, so the current name decides.
                    if (ds[i].ID == prefVal || ds[i].Manufacturer == curVal)
                    {
                        cb_decking_manuf.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists sheet sizes for the chosen decking type and thickness, ordered by length then
        /// width, with descriptions in the current units (for example, 2400mm x 600mm in metric).
        /// The preference is matched by length and width, so the choice survives a units change.
        /// </summary>
        private void SetupDataSource_DeckingSheetSize(bool regionChanged = false, bool unitsChanged = false, bool typeThkChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_decking_type_thk.SelectedItem != null)
            {
                DeckingSheetSize prefVal;
                if (regionChanged | unitsChanged | typeThkChanged && cb_decking_sht_sz.SelectedItem != null)
                    prefVal = (DeckingSheetSize)cb_decking_sht_sz.SelectedItem;
                else
                    prefVal = new DeckingSheetSize(_settings.DeckingSheetWidth, _settings.DeckingSheetLength, "");

                int region = (int)cb_region.SelectedValue;
                DeckingTypeThk deckingTypeThk = (DeckingTypeThk)cb_decking_type_thk.SelectedItem;

                List<DeckingSheetSize> ds = _productData.Decking.Where(d => ((region == 0 && d.Region0) || (region == 1 && d.Region1) || (region == 2 && d.Region2) || (region == 3 && d.Region3)) && (d.Type == 1) && (d.SubType == deckingTypeThk.SubType) && (d.Thickness == deckingTypeThk.Thickness)).OrderBy(d => d.Length).ThenBy(d => d.Width).Select(d => new DeckingSheetSize() { Length = d.Length, Width = d.Width, Description = this.FormatLength(d.Length) + " x " + this.FormatLength(d.Width) }).Distinct(dss => dss.Description).ToList();
                if (ds.Count == 0)
                {
                    // The placeholder keeps the box from going empty; ValidateSettings rejects any
                    // selected sheet whose Length is 0.
                    ds.Add(DeckingSheetSize.None());
                }
                cb_decking_sht_sz.DataSource = ds;

                // select a sheet size option, either:
                // 1. pref sheet size set in settings, or
                // 2. pref sheet size after region, units or type/thickness changed on form
                if (prefVal != null)
                {
                    for (int i = 0; i < ds.Count; i++)
                    {
                        if (ds[i].Length == prefVal.Length && ds[i].Width == prefVal.Width)
                        {
                            cb_decking_sht_sz.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the ceiling list, but for Type 1 decking; the stored preference comes from
        /// the decking subtype and thickness.
        /// </summary>
        private void SetupDataSource_DeckingTypeThk(bool regionChanged = false, bool unitsChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                DeckingTypeThk prefVal;
                if (regionChanged | unitsChanged && cb_decking_type_thk.SelectedItem != null)
                    prefVal = (DeckingTypeThk)cb_decking_type_thk.SelectedItem;
                else
                    prefVal = new DeckingTypeThk(1, _settings.DeckingSubtype, _settings.DeckingThickness, "");

                int region = (int)cb_region.SelectedValue;

                List<DeckingTypeThk> ds = _productData.Decking.SelectMany(d => _productData.DeckingTypes, (d, dt) => new { d, dt }).Where(a => ((region == 0 && a.d.Region0) || (region == 1 && a.d.Region1) || (region == 2 && a.d.Region2) || (region == 3 && a.d.Region3)) && (a.d.Type == 1) && (a.dt.Type == a.d.Type) && (a.dt.SubType == a.d.SubType)).OrderBy(a => a.d.SubType).ThenBy(a => a.d.Thickness).Select(a => new DeckingTypeThk() { Type = a.d.Type, SubType = a.d.SubType, Thickness = a.d.Thickness, Description = a.dt.Description + " - " + this.FormatLength((decimal)a.d.Thickness) }).Distinct(dtt => dtt.Description).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(DeckingTypeThk.None());
                }
                cb_decking_type_thk.DataSource = ds;

                // select a type/thickness option, either:
                // 1. pref type/thickness set in settings, or
                // 2. pref type/thickness after units changed on form
                if (prefVal != null)
                {
                    for (int i = 0; i < ds.Count; i++)
                    {
                        if (ds[i].Type == prefVal.Type && ds[i].SubType == prefVal.SubType && ds[i].Thickness == prefVal.Thickness)
                        {
                            cb_decking_type_thk.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters building applications by country and design code name. An application is kept if
        /// both of its include fields are *. It is also kept if it has no included country and the
        /// current country is not its excluded one. Finally, it is kept if its included codes
        /// contain the current code and its included country is the current one. Contains is a
        /// substring test, so a code name inside a longer code list also matches.
        /// </summary>
        private void SetupDataSource_DesignApplication(bool countryChanged = false, bool codeChanged = false)
        {
            if (cb_country.SelectedValue != null && cb_design_std.SelectedValue != null)
            {
                bool anyChanged = countryChanged | codeChanged; // any changes

                string country = (string)cb_country.SelectedValue;
                string code = ((DesignCode)cb_design_std.SelectedItem).CodeName;
                string curVal = cb_building_app.SelectedItem != null ? ((DesignApplication)cb_building_app.SelectedItem).Title : null;

                int prefVal = anyChanged ? -1 : _settings.BuildingApplication;
                int defaultIdx = -1;
                // Used only when no preference matches: USA gets value 6, every other country gets
                // 0.
                int defaultValue = country == "USA" ? 6 : 0; // default: US => residential use, UK => construction

                List<DesignApplication> ds = _productData.DesignApplications.Where(da => (((da.CodeInc == "*" && da.CountryInc == "*") || (da.CountryInc == "" && da.CountryExc != country)) || (da.CodeInc.Contains(code) && da.CountryInc == country))).OrderBy(da => da.Title).ToList();
                cb_building_app.DataSource = ds;

                // select a building application option, either:
                // 1. pref building application set in settings, or
                // 2. pref building application after country or code changed on form
                // 3. default building application based on country
                bool prefFound = false;
                // Matches the stored value (only on load, since prefVal is -1 after a change) or
                // the current title, case-insensitively. curVal is read even on load, so a title
                // already shown keeps its place.
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Value == prefVal || ds[i].Title.Equals(curVal, StringComparison.OrdinalIgnoreCase))
                    {
                        cb_building_app.SelectedIndex = i;
                        prefFound = true;
                        break;
                    }
                    // Only recorded while no preference has matched. The loop breaks on a match,
                    // so defaultIdx is used only after a full scan.
                    if (ds[i].Value == defaultValue)
                    {
                        defaultIdx = i;
                    }
                }
                // If no preference matched and no application has the default value, the binding's
                // own selection stays.
                if (!prefFound && defaultIdx > -1)
                {
                    cb_building_app.SelectedIndex = defaultIdx;
                }
            }
        }

        /// <summary>
        /// Lists design codes for the selected region and country, ordered by name. On load, the
        /// stored standard value is matched. After a region or country change, prefVal is -1 and
        /// the previous code name is matched instead, so a code that also exists for the new
        /// country stays selected. With neither available, the loop is skipped.
        /// </summary>
        private void SetupDataSource_DesignStd(bool regionChanged = false, bool countryChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_country.SelectedValue != null)
            {
                bool anyChanged = regionChanged | countryChanged; // any changes

                string curVal = cb_design_std.SelectedItem != null ? ((DesignCode)cb_design_std.SelectedItem).CodeName : null;

                int prefVal = anyChanged ? -1 : _settings.DesignStandard;

                List<DesignCode> ds = _productData.DesignCodes.Where((DesignCode dc) => dc.RegionId == (int)cb_region.SelectedValue && dc.Country == (string)cb_country.SelectedValue).OrderBy((DesignCode dc) => dc.CodeName).ToList();
                cb_design_std.DataSource = ds;

                // select a code option, either:
                // 1. pref code set in settings, or
                // 2. pref code after region or country changed on form
                if (curVal != null || prefVal > -1)
                {
                    for (int i = 0; i < ds.Count; i++)
                    {
                        if (ds[i].Value == prefVal || ds[i].CodeName.Equals(curVal, StringComparison.OrdinalIgnoreCase))
                        {
                            cb_design_std.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Offers Ground floor (0) and Upper floor (1), with the default taken from the last
        /// level's elevation in metres: storeyCount = round(elevation / 3.0, away from zero) + 1.
        /// For example, 6.0 m gives 3, so Upper floor; 1.4 m gives 1, so Ground floor; 1.5 m rounds
        /// up to 2 and selects Upper floor.
        /// </summary>
        private void SetupDataSource_FloorLevel()
        {
            List<KeyValuePair<string, int>> ds = new List<KeyValuePair<string, int>>();
            ds.Add(new KeyValuePair<string, int>("Ground floor", 0));
            ds.Add(new KeyValuePair<string, int>("Upper floor", 1));
            // get last level, which is expected to be roof or top floor
            int storeyCount = (int)Math.Round(_levelFinder.Levels.Last().dElevation / _storeyHt, MidpointRounding.AwayFromZero) + 1;

            cb_floor_level.DataSource = ds;
            // Index 1 is Upper floor, chosen whenever this estimate gives more than one storey.
            cb_floor_level.SelectedIndex = storeyCount > 1 ? 1 : 0;
        }

        /// <summary>
        /// Binds the six performance choices; PopulateComboBoxesP1 selects the stored value
        /// afterwards.
        /// </summary>
        private void SetupDataSource_FloorPerf()
        {
            List<KeyValuePair<string, int>> ds = new List<KeyValuePair<string, int>>();
            ds.Add(new KeyValuePair<string, int>("Code minimum", 0));
            ds.Add(new KeyValuePair<string, int>("Code + 5%", 5));
            ds.Add(new KeyValuePair<string, int>("Code + 10%", 10));
            ds.Add(new KeyValuePair<string, int>("Code + 15%", 15));
            ds.Add(new KeyValuePair<string, int>("Code + 20%", 20));
            ds.Add(new KeyValuePair<string, int>("Code + 25%", 25));

            cb_floor_perf.DataSource = ds;
        }

        /// <summary>
        /// Lists hanger manufacturers flagged for the region, ordered by name. Selection is by ID:
        /// the current one after a region change, otherwise the stored one.
        /// </summary>
        private void SetupDataSource_HangerManuf(bool regionChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                int prefVal = regionChanged && cb_hanger_manuf.SelectedItem != null ? ((Hanger)cb_hanger_manuf.SelectedItem).ID : _settings.HangerManufacturer;

                int region = (int)cb_region.SelectedValue;

                // No depth or type filter applies to hangers.
                List<Hanger> ds = _productData.Hangers.Where(h => (region == 0 && h.Region0) || (region == 1 && h.Region1) || (region == 2 && h.Region2) || (region == 3 && h.Region3)).OrderBy(h => h.Manufacturer).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(Hanger.None());
                }
                cb_hanger_manuf.DataSource = ds;

                // select hanger manufacturer option, either:
                // 1. pref manufacturer set in settings, or
                // 2. pref manufacturer after region changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].ID == prefVal)
                    {
                        cb_hanger_manuf.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the depth list from the distinct depths of Beam-flagged members with the selected
        /// joist sub-type in the region, captioned in current units, and picks the depth nearest
        /// the preference. It then rewrites the depth label's tolerance text to suit the units. If
        /// every depth is 1000 mm or more from the preference, index 0 is selected.
        /// </summary>
        private void SetupDataSource_JoistDepth(bool regionChanged = false, bool unitsChanged = false, bool joistTypeChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_units.SelectedValue != null && cb_joist_type.SelectedValue != null)
            {
                List<KeyValuePair<string, int>> ds = new List<KeyValuePair<string, int>>();

                // After a change, the current depth value is the preference. Depth values are
                // whole millimetres whatever the display units.
                int prefVal = regionChanged | unitsChanged | joistTypeChanged ? (int)cb_joist_depth.SelectedValue : _settings.JoistDepth;

                int region = (int)cb_region.SelectedValue;
                int joistType = (int)cb_joist_type.SelectedValue;

                List<int> depths = _productData.Members.Where(m => ((region == 0 && m.Region0) || (region == 1 && m.Region1) || (region == 2 && m.Region2) || (region == 3 && m.Region3)) && (m.Beam) && (m.SubType == joistType)).OrderBy(m => m.Depth).Select(m => m.Depth).Distinct().ToList();

                int leastDiff = 1000;
                int leastDiffIdx = 0;
                for (int i = 0; i < depths.Count; i++)
                {
                    string depthStr = this.FormatLength(depths[i]);
                    ds.Add(new KeyValuePair<string, int>(depthStr, depths[i]));
                    // For example, preference 245 against depths 220, 240 and 300 gives
                    // differences 25, 5 and 55, so 240 wins. On a tie, the smaller depth, met
                    // first in the sorted list, is kept.
                    int diff = Math.Abs(depths[i] - prefVal);
                    if (diff < leastDiff)
                    {
                        leastDiff = diff;
                        leastDiffIdx = i;
                    }
                }
                cb_joist_depth.DataSource = ds;
                cb_joist_depth.SelectedIndex = leastDiffIdx;

                //set tol text
                SetupJoistDepthTol();
            }
        }

        /// <summary>
        /// Follows the beam manufacturer pattern, but for the joist sub-type, again within ±5 mm of
        /// the chosen depth; the stored IJoistManufacturer is the fallback preference.
        /// </summary>
        private void SetupDataSource_JoistManuf(bool regionChanged = false, bool joistDepthChanged = false, bool joistTypeChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_joist_depth.SelectedValue != null && cb_joist_type.SelectedValue != null)
            {
                string prefVal = regionChanged | joistDepthChanged | joistTypeChanged ? (cb_joist_manuf.SelectedItem != null ? ((Member)cb_joist_manuf.SelectedItem).Manufacturer : _settings.IJoistManufacturer) : _settings.IJoistManufacturer;

                int region = (int)cb_region.SelectedValue;
                int joistType = (int)cb_joist_type.SelectedValue;
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;

                List<Member> ds = _productData.Members.Where(m => ((region == 0 && m.Region0) || (region == 1 && m.Region1) || (region == 2 && m.Region2) || (region == 3 && m.Region3)) && (m.Beam && (m.Depth >= minDepth && m.Depth <= maxDepth)) && (m.SubType == joistType)).OrderBy(m => m.Manufacturer).Distinct(m => m.Manufacturer).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(Member.None());
                }
                cb_joist_manuf.DataSource = ds;

                // select a manufac option, either:
                // 1. pref manufac set in settings, or
                // 2. pref manufac after region, joist depth or joist type changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Manufacturer.Equals(prefVal, StringComparison.OrdinalIgnoreCase))
                    {
                        cb_joist_manuf.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Joist types are the member types of Beam-flagged members in the region; a placeholder is
        /// added only when there are none.
        /// </summary>
        private void SetupDataSource_JoistType(bool regionChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                int prefVal = regionChanged ? (cb_joist_type.SelectedItem != null ? ((MemberType)cb_joist_type.SelectedItem).SubType : _settings.IJoistSubType) : _settings.IJoistSubType;

                int region = (int)cb_region.SelectedValue;

                List<MemberType> ds = _productData.Members.SelectMany(m => _productData.MemberTypes, (m, mt) => new { m, mt }).Where(a => ((region == 0 && a.m.Region0) || (region == 1 && a.m.Region1) || (region == 2 && a.m.Region2) || (region == 3 && a.m.Region3)) && (a.m.Beam) && (a.mt.Type == a.m.Type) && (a.mt.SubType == a.m.SubType)).OrderBy(a => a.mt.CombinedDescription).Select(a => a.mt).Distinct(mt => mt.CombinedDescription).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(MemberType.None());
                }
                cb_joist_type.DataSource = ds;

                // select joist type option, either:
                // 1. pref type set in settings, or
                // 2. pref type after region changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].SubType == prefVal)
                    {
                        cb_joist_type.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A rimboard manufacturer is listed only if it matches the region, the Rim flag, the ±5 mm
        /// depth window, the chosen type and sub-type, and a width equal to the chosen thickness
        /// value in millimetres.
        /// </summary>
        private void SetupDataSource_RimboardManuf(bool regionChanged = false, bool joistDepthChanged = false, bool typeChanged = false, bool thicknessChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_joist_depth.SelectedValue != null && cb_rimboard_type.SelectedValue != null && cb_rimboard_thk.SelectedValue != null)
            {
                string prefVal = regionChanged | joistDepthChanged | typeChanged | thicknessChanged ? (cb_rimboard_manuf.SelectedItem != null ? ((Member)cb_rimboard_manuf.SelectedItem).Manufacturer : _settings.RimboardManufacturer) : _settings.RimboardManufacturer;

                int region = (int)cb_region.SelectedValue;
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;
                MemberType memberType = (MemberType)cb_rimboard_type.SelectedItem;

                int thickness = (int)cb_rimboard_thk.SelectedValue;

                List<Member> ds = _productData.Members.Where(m => ((region == 0 && m.Region0) || (region == 1 && m.Region1) || (region == 2 && m.Region2) || (region == 3 && m.Region3)) && (m.Rim && (m.Depth >= minDepth && m.Depth <= maxDepth)) && (m.Type == memberType.Type) && (m.SubType == memberType.SubType) && (m.Width == thickness)).OrderBy(m => m.Manufacturer).Distinct(m => m.Manufacturer).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(Member.None());
                }
                cb_rimboard_manuf.DataSource = ds;

                // select a manufacturer option, either:
                // 1. pref manufacturer set in settings, or
                // 2. pref manufacturer after region, joist depth, type, or thickness changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Manufacturer.Equals(prefVal, StringComparison.OrdinalIgnoreCase))
                    {
                        cb_rimboard_manuf.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the distinct widths of rim members of the chosen type within the depth window,
        /// captioned in current units. It selects the width equal to the preference, or else the
        /// first one. After any change the current width is kept where it is still offered, so a
        /// units change reselects the same thickness under its new caption.
        /// </summary>
        private void SetupDataSource_RimboardThk(bool regionChanged = false, bool joistDepthChanged = false, bool typeChanged = false, bool unitsChanged = false)
        {
            if (cb_region.SelectedValue != null)
            {
                // After a change, the current thickness value; otherwise the stored
                // RimboardThickness.
                int prefVal = regionChanged | joistDepthChanged | typeChanged | unitsChanged && cb_rimboard_thk.SelectedItem != null ? (int)cb_rimboard_thk.SelectedValue : _settings.RimboardThickness;

                int region = (int)cb_region.SelectedValue;
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;
                MemberType memberType = (MemberType)cb_rimboard_type.SelectedItem;

                List<Member> ds = _productData.Members.Where(m => ((region == 0 && m.Region0) || (region == 1 && m.Region1) || (region == 2 && m.Region2) || (region == 3 && m.Region3)) && (m.Rim && (m.Depth >= minDepth && m.Depth <= maxDepth)) && (m.Type == memberType.Type) && (m.SubType == memberType.SubType)).OrderBy(m => m.Width).Distinct(m => m.Width).ToList();
                // With no match, the placeholder's width is listed; ValidateSettings rejects a
                // thickness value of 0.
                if (ds.Count == 0)
                {
                    ds.Add(Member.None());
                }

                int prefIdx = 0;
                List<KeyValuePair<string, int>> itemListRbThk = new List<KeyValuePair<string, int>>();
                for (int i = 0; i < ds.Count; i++)
                {
                    // The caption comes from FormatLength; the value is the width in millimetres.
                    itemListRbThk.Add(new KeyValuePair<string, int>(this.FormatLength(ds[i].Width), ds[i].Width));
                    if (ds[i].Width == prefVal)
                        prefIdx = i;
                }
                cb_rimboard_thk.DataSource = itemListRbThk;
                cb_rimboard_thk.SelectedIndex = prefIdx;
            }
        }

        /// <summary>
        /// Lists member types of rim members in the region and depth window. The preference is the
        /// Type and SubType pair, taken either from the current item or from the stored
        /// RimboardType and RimboardSubtype.
        /// </summary>
        private void SetupDataSource_RimboardType(bool regionChanged = false, bool joistDepthChanged = false)
        {
            if (cb_region.SelectedValue != null && cb_joist_depth.SelectedValue != null)
            {
                bool anyChanged = regionChanged | joistDepthChanged;

                // Both parts of the preference come from the same source, so type and sub-type
                // always describe one item.
                int prefType = regionChanged | joistDepthChanged && cb_rimboard_type.SelectedItem != null ? ((MemberType)cb_rimboard_type.SelectedItem).Type : _settings.RimboardType;
                int prefSubType = anyChanged && cb_rimboard_type.SelectedItem != null ? ((MemberType)cb_rimboard_type.SelectedItem).SubType : _settings.RimboardSubtype;

                int region = (int)cb_region.SelectedValue;
                int minDepth = (int)cb_joist_depth.SelectedValue - 5;
                int maxDepth = (int)cb_joist_depth.SelectedValue + 5;

                List<MemberType> ds = _productData.Members.SelectMany(m => _productData.MemberTypes, (m, mt) => new { m, mt }).Where(a => ((region == 0 && a.m.Region0) || (region == 1 && a.m.Region1) || (region == 2 && a.m.Region2) || (region == 3 && a.m.Region3)) && (a.m.Rim && (a.m.Depth >= minDepth && a.m.Depth <= maxDepth)) && (a.mt.Type == a.m.Type) && (a.mt.SubType == a.m.SubType)).OrderBy(a => a.mt.CombinedDescription).Select(a => a.mt).Distinct(mt => mt.CombinedDescription).ToList();
                if (ds.Count == 0)
                {
                    ds.Add(MemberType.None());
                }
                cb_rimboard_type.DataSource = ds;

                // select rimbard type option, either:
                // 1. pref type set in settings, or
                // 2. pref type after region or joist depth changed on form
                for (int i = 0; i < ds.Count; i++)
                {
                    if (ds[i].Type == prefType && ds[i].SubType == prefSubType)
                    {
                        cb_rimboard_type.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the tolerance note on the depth label only in SI. In SI, Preferred joist/beam
        /// depth (+/- 5mm) is cut just after +/- and a space, and 5mm) is added back. In imperial
        /// it is cut two characters before +/-, removing the space and bracket and leaving
        /// Preferred joist/beam depth. A label without the note gets one appended, in SI only.
        /// </summary>
        private void SetupJoistDepthTol()
        {
            // (if present) replace existing tolerance setting text with 'mm' or blank for imperial units
            string lbl = this.label_joist_depth.Text;
            // -1 counts as SI, as it does in PopulateNumericUpDowns.
            bool si = this._currUnits == -1 || this._currUnits == 0; // SI units

            var posn = lbl.IndexOf("+/-");
            // Testing > 0 rather than >= 0 means a note at the very start of the label counts as
            // absent.
            if (posn > 0)
            {
                if (si == true)
                {
                    lbl = lbl.Substring(0, posn + 4);
                    lbl += "5mm)";
                }
                else
                {
                    lbl = lbl.Substring(0, posn - 2);
                }
            }
            else
            {
                if (si == true)
                    lbl += " (+/- 5mm)";
            }

            label_joist_depth.Text = lbl;
        }

        /// <summary>
        /// Applies the saved bounds only when both coordinates are non-negative, the size is at
        /// least MinimumSize, and the rectangle overlaps some screen; otherwise the designer's
        /// CenterParent start position stays. It runs after population, once the controls hold
        /// their data.
        /// </summary>
        private void RestoreFormPosSize()
        {
            // restore most recent form position/size from config file

            if (this._settings.DaisySettingsForm.LocationX < 0)
                return;
            if (this._settings.DaisySettingsForm.LocationY < 0)
                return;

            if (this._settings.DaisySettingsForm.Height < this.MinimumSize.Height)
                return;
            if (this._settings.DaisySettingsForm.Width < this.MinimumSize.Width)
                return;

            Rectangle rect = new Rectangle(this._settings.DaisySettingsForm.LocationX, this._settings.DaisySettingsForm.LocationY, this._settings.DaisySettingsForm.Width, this._settings.DaisySettingsForm.Height);
            // Assigning DesktopBounds moves and resizes the window in one step.
            if (IsVisibleOnAnyScreen(rect))
                DesktopBounds = rect;
        }

        private void StoreFormPosSize()
        {
            Rectangle bounds;
            // When the form is minimised or maximised, RestoreBounds gives its normal-state
            // rectangle, so a maximised window saves its restored size rather than the screen
            // size.
            if (this.WindowState == FormWindowState.Normal)
                bounds = this.DesktopBounds;
            else
                bounds = this.RestoreBounds;

            this._settings.DaisySettingsForm.LocationX = bounds.Location.X;
            this._settings.DaisySettingsForm.LocationY = bounds.Location.Y;
            this._settings.DaisySettingsForm.Height = bounds.Height;
            this._settings.DaisySettingsForm.Width = bounds.Width;
        }

        /// <summary>
        /// Copies every selection into _settings. Lengths entered in imperial are multiplied by
        /// 25.4, so settings always hold millimetres. Joist centres come from the checked items'
        /// Output_0 or Output_1, according to the region just stored. The level is saved both as
        /// its index, taken from the item Tag, and as its unique ID, which PopulateLevels prefers
        /// on the next load.
        /// </summary>
        private void StoreSettings()
        {
            _settings.Language = (string)cb_language.SelectedValue;
            _settings.Units = _currUnits;
            _settings.Region = (int)cb_region.SelectedValue;
            _settings.Country = (string)cb_country.SelectedValue;
            _settings.BuildingApplication = (int)cb_building_app.SelectedValue;
            _settings.DesignStandard = (int)cb_design_std.SelectedValue;
            _settings.FloorPerfLevel = (int)cb_floor_perf.SelectedValue;
            // Only unit code 0 is stored as entered; for example, 0.47 in becomes 11.938 mm.
            _settings.VoluntaryDefLimit = this._currUnits == 0 ? nud_vol_def_lim.Value : nud_vol_def_lim.Value * _mmPerInch; // ALWAYS mm

            decimal[] joistCentres = new decimal[ccb_joist_centres.CheckedItems.Count];
            int joistCentreIdx = 0;
            // CheckedItems holds the JoistSpacing objects added in PopulateCheckedComboBoxes, in
            // list order.
            foreach (JoistSpacing js in ccb_joist_centres.CheckedItems)
            {
                if (_settings.Region == 0 || _settings.Region == 1) // UK or Europe region
                    joistCentres[joistCentreIdx] = js.Output_0;
                else // North America or Pacific Rim region
                    joistCentres[joistCentreIdx] = js.Output_1;
                joistCentreIdx += 1;
            }
            _settings.JoistCentres = joistCentres; // ALWAYS mm

            _settings.JoistDepth = (int)cb_joist_depth.SelectedValue;
            _settings.JoistSupport = (int)cb_joist_support.SelectedValue;
            _settings.IJoistManufacturer = (string)cb_joist_manuf.SelectedValue;
            // Type comes from the item and sub-type from the bound value, which is that same
            // item's SubType since ValueMember is SubType.
            _settings.IJoistType = ((MemberType)cb_joist_type.SelectedItem).Type;
            _settings.IJoistSubType = (int)cb_joist_type.SelectedValue;
            _settings.SolidBeamType = ((MemberType)cb_beam_type.SelectedItem).Type;
            _settings.SolidBeamSubType = (int)cb_beam_type.SelectedValue;
            _settings.SolidBeamManufacturer = (string)cb_beam_manuf.SelectedValue;
            _settings.RimboardType = ((MemberType)cb_rimboard_type.SelectedItem).Type;
            _settings.RimboardSubtype = ((MemberType)cb_rimboard_type.SelectedItem).SubType;
            _settings.RimboardThickness = (int)cb_rimboard_thk.SelectedValue;
            _settings.RimboardManufacturer = (string)cb_rimboard_manuf.SelectedValue;
            _settings.HangerManufacturer = (int)cb_hanger_manuf.SelectedValue;
            _settings.DeckingSubtype = ((DeckingTypeThk)cb_decking_type_thk.SelectedItem).SubType;
            _settings.DeckingThickness = ((DeckingTypeThk)cb_decking_type_thk.SelectedItem).Thickness;
            _settings.DeckingSheetLength = ((DeckingSheetSize)cb_decking_sht_sz.SelectedItem).Length;
            _settings.DeckingSheetWidth = ((DeckingSheetSize)cb_decking_sht_sz.SelectedItem).Width;
            _settings.DeckingJointType = (int)cb_decking_jnt_type.SelectedValue;
            _settings.DeckingManufacturer = (int)cb_decking_manuf.SelectedValue;
            _settings.DeckingFixity = (int)cb_decking_fixity.SelectedValue;
            _settings.ScreedToppingThickness = this._currUnits == 0 ? nud_screed_thk.Value : nud_screed_thk.Value * _mmPerInch; // ALWAYS mm
            _settings.CeilingSubtype = ((DeckingTypeThk)cb_ceiling_type_thk.SelectedItem).SubType;
            _settings.CeilingThickness = ((DeckingTypeThk)cb_ceiling_type_thk.SelectedItem).Thickness;
            _settings.CeilingFixity = (int)cb_ceiling_fixity.SelectedValue;
            _settings.StairwellOpeningType = (int)cb_stairwell_opening.SelectedValue;
            _settings.HoleOversize = this._currUnits == 0 ? nud_hole_oversize.Value : nud_hole_oversize.Value * _mmPerInch; // ALWAYS mm

            // Levels
            _settings.LevelIdx = (int)lv_levels.SelectedItems[0].Tag;
            // The Tag holds the index into _levelFinder.Levels, not the list position, so the
            // reversed list order does not matter here.
            _settings.LevelUniqueId = _levelFinder.Levels[_settings.LevelIdx].sUniqueId;
            _settings.FloorLevel = (int)cb_floor_level.SelectedValue;

            // Bounds are saved only on Ok; Cancel keeps the previous window position.
            this.StoreFormPosSize(); // store form position and size in config file
        }

        /// <summary>
        /// Collects every problem before showing a single message, and returns false if any were
        /// found. The joist/beam error appears only when both the joist pair and the beam pair are
        /// incomplete, so one complete pair is enough.
        /// </summary>
        private bool ValidateSettings()
        {
            bool rc = true; // start optimistic
            StringBuilder probs = new StringBuilder();
            if (ccb_joist_centres.CheckedItems.Count == 0)
                probs.AppendLine("At least 1 joist centre distance should be selected.");

            // A ProductCode of N, or a value of -1, is treated as no selection.
            if (((Member)cb_joist_manuf.SelectedItem).ProductCode == "N" || (int)cb_joist_type.SelectedValue == -1)
                if (((Member)cb_beam_manuf.SelectedItem).ProductCode == "N" || (int)cb_beam_type.SelectedValue == -1)
                    probs.AppendLine("Either a joist manufacturer and type OR a beam manufacturer and type should be selected.");

            // A rimboard needs all three: a type other than -1, a thickness other than 0, and a
            // manufacturer whose ProductCode is not N.
            if ((int)cb_rimboard_type.SelectedValue == -1 || (int)cb_rimboard_thk.SelectedValue == 0 || ((Member)cb_rimboard_manuf.SelectedItem).ProductCode == "N")
                probs.AppendLine("Rimboard manufacturer, type, and thickness should be selected.");

            if ((int)cb_hanger_manuf.SelectedValue == -1)
                probs.AppendLine("Hanger manufacturer should be selected.");

            if (((DeckingTypeThk)cb_decking_type_thk.SelectedItem).SubType == -1)
                probs.AppendLine("Decking type/thickness should be selected.");

            if (((DeckingSheetSize)cb_decking_sht_sz.SelectedItem).Length == 0)
                probs.AppendLine("Decking sheet size should be selected.");

            if (((DeckingTypeThk)cb_ceiling_type_thk.SelectedItem).SubType == -1)
                probs.AppendLine("Ceiling type/thickness should be selected.");

            if (lv_levels.SelectedIndices.Count == 0)
                probs.AppendLine("A level should be selected.");

            if (probs.Length > 0)
            {
                rc = false;
                // Utils.ErrorMsg receives a heading followed by one line per problem.
                Utils.ErrorMsg("Please correct the following error(s):\n" + probs.ToString());
            }

            return rc;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes of the designer-created components only on an explicit Dispose call, not
            // from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RvtFloorImport.DaisySettings.DaisySettingsForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFloorDesign = new System.Windows.Forms.TabPage();
            this.panelFloorDesign = new System.Windows.Forms.Panel();
            this.label_vol_def_lim = new System.Windows.Forms.Label();
            this.nud_vol_def_lim = new System.Windows.Forms.NumericUpDown();
            this.cb_joist_support = new System.Windows.Forms.ComboBox();
            this.label_joist_support = new System.Windows.Forms.Label();
            this.label_vol_def_lim_units = new System.Windows.Forms.Label();
            this.cb_floor_perf = new System.Windows.Forms.ComboBox();
            this.label_floor_perf = new System.Windows.Forms.Label();
            this.cb_design_std = new System.Windows.Forms.ComboBox();
            this.label_design_std = new System.Windows.Forms.Label();
            this.cb_units = new System.Windows.Forms.ComboBox();
            this.cb_country = new System.Windows.Forms.ComboBox();
            this.label_language = new System.Windows.Forms.Label();
            this.label_country = new System.Windows.Forms.Label();
            this.cb_language = new System.Windows.Forms.ComboBox();
            this.cb_region = new System.Windows.Forms.ComboBox();
            this.label_units = new System.Windows.Forms.Label();
            this.label_region = new System.Windows.Forms.Label();
            this.tabPageFloorFraming = new System.Windows.Forms.TabPage();
            this.panelFloorFraming = new System.Windows.Forms.Panel();
            this.cb_hanger_manuf = new System.Windows.Forms.ComboBox();
            this.label_hanger_manuf = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_rimboard_type = new System.Windows.Forms.ComboBox();
            this.label_rimboard_manuf = new System.Windows.Forms.Label();
            this.cb_rimboard_manuf = new System.Windows.Forms.ComboBox();
            this.label_rimboard_thk = new System.Windows.Forms.Label();
            this.label_rimboard_type = new System.Windows.Forms.Label();
            this.cb_rimboard_thk = new System.Windows.Forms.ComboBox();
            this.cb_beam_manuf = new System.Windows.Forms.ComboBox();
            this.label_joist_manuf = new System.Windows.Forms.Label();
            this.label_beam_manuf = new System.Windows.Forms.Label();
            this.cb_joist_manuf = new System.Windows.Forms.ComboBox();
            this.cb_beam_type = new System.Windows.Forms.ComboBox();
            this.label_beam_type = new System.Windows.Forms.Label();
            this.tabPageFloorConstruction = new System.Windows.Forms.TabPage();
            this.panelFloorConstruction = new System.Windows.Forms.Panel();
            this.button_deck_jnt_type_help = new System.Windows.Forms.Button();
            this.nud_screed_thk = new System.Windows.Forms.NumericUpDown();
            this.label_screed_thk_units = new System.Windows.Forms.Label();
            this.label_screed_thk = new System.Windows.Forms.Label();
            this.nud_hole_oversize = new System.Windows.Forms.NumericUpDown();
            this.cb_stairwell_opening = new System.Windows.Forms.ComboBox();
            this.label_stairwell_opening = new System.Windows.Forms.Label();
            this.label_hole_oversize_units = new System.Windows.Forms.Label();
            this.label_hole_oversize = new System.Windows.Forms.Label();
            this.cb_ceiling_fixity = new System.Windows.Forms.ComboBox();
            this.label_ceiling_fixity = new System.Windows.Forms.Label();
            this.cb_ceiling_type_thk = new System.Windows.Forms.ComboBox();
            this.label_ceiling_type_thk = new System.Windows.Forms.Label();
            this.cb_decking_fixity = new System.Windows.Forms.ComboBox();
            this.label_decking_fixity = new System.Windows.Forms.Label();
            this.cb_decking_sht_sz = new System.Windows.Forms.ComboBox();
            this.cb_decking_manuf = new System.Windows.Forms.ComboBox();
            this.label_decking_type_thk = new System.Windows.Forms.Label();
            this.label_decking_manuf = new System.Windows.Forms.Label();
            this.cb_decking_type_thk = new System.Windows.Forms.ComboBox();
            this.cb_decking_jnt_type = new System.Windows.Forms.ComboBox();
            this.label_decking_sht_sz = new System.Windows.Forms.Label();
            this.label_decking_jnt_type = new System.Windows.Forms.Label();
            this.tabPageLevels = new System.Windows.Forms.TabPage();
            this.panelLevels = new System.Windows.Forms.Panel();
            this.lv_levels = new System.Windows.Forms.ListView();
            this.colHdrLevelName = new System.Windows.Forms.ColumnHeader();
            this.colHdrLevelElevation = new System.Windows.Forms.ColumnHeader();
            this.cb_floor_level = new System.Windows.Forms.ComboBox();
            this.label_floor_level = new System.Windows.Forms.Label();
            this.cb_building_app = new System.Windows.Forms.ComboBox();
            this.label_building_app = new System.Windows.Forms.Label();
            this.label_levels = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cb_joist_type = new System.Windows.Forms.ComboBox();
            this.label_joist_type = new System.Windows.Forms.Label();
            this.ccb_joist_centres = new GalviNor.CheckedComboBox();
            this.cb_joist_depth = new System.Windows.Forms.ComboBox();
            this.label_joist_depth = new System.Windows.Forms.Label();
            this.label_joist_centres = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageFloorDesign.SuspendLayout();
            this.panelFloorDesign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_vol_def_lim)).BeginInit();
            this.tabPageFloorFraming.SuspendLayout();
            this.panelFloorFraming.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageFloorConstruction.SuspendLayout();
            this.panelFloorConstruction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_screed_thk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hole_oversize)).BeginInit();
            this.tabPageLevels.SuspendLayout();
            this.panelLevels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageFloorDesign);
            this.tabControl1.Controls.Add(this.tabPageFloorFraming);
            this.tabControl1.Controls.Add(this.tabPageFloorConstruction);
            this.tabControl1.Controls.Add(this.tabPageLevels);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(380, 411);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageFloorDesign
            // 
            this.tabPageFloorDesign.Controls.Add(this.panelFloorDesign);
            this.tabPageFloorDesign.Location = new System.Drawing.Point(4, 40);
            this.tabPageFloorDesign.Name = "tabPageFloorDesign";
            this.tabPageFloorDesign.Size = new System.Drawing.Size(372, 367);
            this.tabPageFloorDesign.TabIndex = 0;
            this.tabPageFloorDesign.Text = "General/floor design";
            this.tabPageFloorDesign.ToolTipText = "General/floor design parameters";
            this.tabPageFloorDesign.UseVisualStyleBackColor = true;
            // 
            // panelFloorDesign
            // 
            this.panelFloorDesign.AutoScroll = true;
            this.panelFloorDesign.Controls.Add(this.label_vol_def_lim);
            this.panelFloorDesign.Controls.Add(this.nud_vol_def_lim);
            this.panelFloorDesign.Controls.Add(this.cb_joist_support);
            this.panelFloorDesign.Controls.Add(this.label_joist_support);
            this.panelFloorDesign.Controls.Add(this.label_vol_def_lim_units);
            this.panelFloorDesign.Controls.Add(this.cb_floor_perf);
            this.panelFloorDesign.Controls.Add(this.label_floor_perf);
            this.panelFloorDesign.Controls.Add(this.cb_design_std);
            this.panelFloorDesign.Controls.Add(this.label_design_std);
            this.panelFloorDesign.Controls.Add(this.cb_units);
            this.panelFloorDesign.Controls.Add(this.cb_country);
            this.panelFloorDesign.Controls.Add(this.label_language);
            this.panelFloorDesign.Controls.Add(this.label_country);
            this.panelFloorDesign.Controls.Add(this.cb_language);
            this.panelFloorDesign.Controls.Add(this.cb_region);
            this.panelFloorDesign.Controls.Add(this.label_units);
            this.panelFloorDesign.Controls.Add(this.label_region);
            this.panelFloorDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFloorDesign.Location = new System.Drawing.Point(0, 0);
            this.panelFloorDesign.Margin = new System.Windows.Forms.Padding(0);
            this.panelFloorDesign.Name = "panelFloorDesign";
            this.panelFloorDesign.Size = new System.Drawing.Size(372, 367);
            this.panelFloorDesign.TabIndex = 8;
            // 
            // label_vol_def_lim
            // 
            this.label_vol_def_lim.Location = new System.Drawing.Point(2, 195);
            this.label_vol_def_lim.Name = "label_vol_def_lim";
            this.label_vol_def_lim.Size = new System.Drawing.Size(144, 26);
            this.label_vol_def_lim.TabIndex = 28;
            this.label_vol_def_lim.Text = "Voluntary deflection limit";
            this.label_vol_def_lim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud_vol_def_lim
            // 
            this.nud_vol_def_lim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_vol_def_lim.Location = new System.Drawing.Point(155, 200);
            this.nud_vol_def_lim.Name = "nud_vol_def_lim";
            this.nud_vol_def_lim.Size = new System.Drawing.Size(173, 20);
            this.nud_vol_def_lim.TabIndex = 27;
            // 
            // cb_joist_support
            // 
            this.cb_joist_support.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_joist_support.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_joist_support.FormattingEnabled = true;
            this.cb_joist_support.Items.AddRange(new object[] {
            "Built in",
            "On hangers"});
            this.cb_joist_support.Location = new System.Drawing.Point(155, 232);
            this.cb_joist_support.Name = "cb_joist_support";
            this.cb_joist_support.Size = new System.Drawing.Size(213, 21);
            this.cb_joist_support.TabIndex = 26;
            // 
            // label_joist_support
            // 
            this.label_joist_support.Location = new System.Drawing.Point(2, 228);
            this.label_joist_support.Name = "label_joist_support";
            this.label_joist_support.Size = new System.Drawing.Size(144, 26);
            this.label_joist_support.TabIndex = 25;
            this.label_joist_support.Text = "Joist support preference on external walls";
            this.label_joist_support.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_vol_def_lim_units
            // 
            this.label_vol_def_lim_units.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_vol_def_lim_units.AutoSize = true;
            this.label_vol_def_lim_units.Location = new System.Drawing.Point(332, 202);
            this.label_vol_def_lim_units.Name = "label_vol_def_lim_units";
            this.label_vol_def_lim_units.Size = new System.Drawing.Size(23, 13);
            this.label_vol_def_lim_units.TabIndex = 16;
            this.label_vol_def_lim_units.Text = "mm";
            // 
            // cb_floor_perf
            // 
            this.cb_floor_perf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_floor_perf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_floor_perf.FormattingEnabled = true;
            this.cb_floor_perf.Items.AddRange(new object[] {
            "Code minimum",
            "Code + 5%",
            "Code + 10%",
            "Code + 15%",
            "Code + 20%",
            "Code + 25%"});
            this.cb_floor_perf.Location = new System.Drawing.Point(155, 168);
            this.cb_floor_perf.Name = "cb_floor_perf";
            this.cb_floor_perf.Size = new System.Drawing.Size(213, 21);
            this.cb_floor_perf.TabIndex = 13;
            // 
            // label_floor_perf
            // 
            this.label_floor_perf.Location = new System.Drawing.Point(3, 165);
            this.label_floor_perf.Name = "label_floor_perf";
            this.label_floor_perf.Size = new System.Drawing.Size(144, 26);
            this.label_floor_perf.TabIndex = 12;
            this.label_floor_perf.Text = "Floor performance level";
            this.label_floor_perf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_design_std
            // 
            this.cb_design_std.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_design_std.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_design_std.FormattingEnabled = true;
            this.cb_design_std.Items.AddRange(new object[] {
            "EC5",
            "BS5268",
            "EWPC_COP"});
            this.cb_design_std.Location = new System.Drawing.Point(155, 136);
            this.cb_design_std.Name = "cb_design_std";
            this.cb_design_std.Size = new System.Drawing.Size(213, 21);
            this.cb_design_std.TabIndex = 11;
            this.cb_design_std.SelectedIndexChanged += new System.EventHandler(this.cb_design_std_SelectedIndexChanged);
            // 
            // label_design_std
            // 
            this.label_design_std.Location = new System.Drawing.Point(2, 133);
            this.label_design_std.Name = "label_design_std";
            this.label_design_std.Size = new System.Drawing.Size(144, 26);
            this.label_design_std.TabIndex = 10;
            this.label_design_std.Text = "Design standard";
            this.label_design_std.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_units
            // 
            this.cb_units.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_units.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_units.FormattingEnabled = true;
            this.cb_units.Items.AddRange(new object[] {
            "SI",
            "Imperial"});
            this.cb_units.Location = new System.Drawing.Point(155, 40);
            this.cb_units.Name = "cb_units";
            this.cb_units.Size = new System.Drawing.Size(213, 21);
            this.cb_units.TabIndex = 3;
            this.cb_units.SelectedIndexChanged += new System.EventHandler(this.cb_units_SelectedIndexChanged);
            // 
            // cb_country
            // 
            this.cb_country.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Items.AddRange(new object[] {
            "UK",
            "Austria",
            "Belgium",
            "Czech Republic"});
            this.cb_country.Location = new System.Drawing.Point(155, 104);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(213, 21);
            this.cb_country.TabIndex = 7;
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // label_language
            // 
            this.label_language.Location = new System.Drawing.Point(2, 5);
            this.label_language.Name = "label_language";
            this.label_language.Size = new System.Drawing.Size(144, 26);
            this.label_language.TabIndex = 0;
            this.label_language.Text = "Language/Langue/Idioma";
            this.label_language.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_country
            // 
            this.label_country.Location = new System.Drawing.Point(2, 100);
            this.label_country.Name = "label_country";
            this.label_country.Size = new System.Drawing.Size(144, 26);
            this.label_country.TabIndex = 6;
            this.label_country.Text = "Country";
            this.label_country.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_language
            // 
            this.cb_language.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_language.FormattingEnabled = true;
            this.cb_language.Items.AddRange(new object[] {
            "English",
            "Français",
            "Español"});
            this.cb_language.Location = new System.Drawing.Point(155, 8);
            this.cb_language.Name = "cb_language";
            this.cb_language.Size = new System.Drawing.Size(213, 21);
            this.cb_language.TabIndex = 1;
            this.cb_language.SelectedIndexChanged += new System.EventHandler(this.cb_language_SelectedIndexChanged);
            // 
            // cb_region
            // 
            this.cb_region.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_region.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_region.FormattingEnabled = true;
            this.cb_region.Items.AddRange(new object[] {
            "Europe",
            "North America",
            "Pacific Rim"});
            this.cb_region.Location = new System.Drawing.Point(155, 72);
            this.cb_region.Name = "cb_region";
            this.cb_region.Size = new System.Drawing.Size(213, 21);
            this.cb_region.TabIndex = 5;
            this.cb_region.SelectedIndexChanged += new System.EventHandler(this.cb_region_SelectedIndexChanged);
            // 
            // label_units
            // 
            this.label_units.Location = new System.Drawing.Point(2, 37);
            this.label_units.Name = "label_units";
            this.label_units.Size = new System.Drawing.Size(144, 26);
            this.label_units.TabIndex = 2;
            this.label_units.Text = "Units";
            this.label_units.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_region
            // 
            this.label_region.Location = new System.Drawing.Point(2, 69);
            this.label_region.Name = "label_region";
            this.label_region.Size = new System.Drawing.Size(144, 26);
            this.label_region.TabIndex = 4;
            this.label_region.Text = "Region";
            this.label_region.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageFloorFraming
            // 
            this.tabPageFloorFraming.Controls.Add(this.panelFloorFraming);
            this.tabPageFloorFraming.Location = new System.Drawing.Point(4, 40);
            this.tabPageFloorFraming.Name = "tabPageFloorFraming";
            this.tabPageFloorFraming.Size = new System.Drawing.Size(372, 367);
            this.tabPageFloorFraming.TabIndex = 2;
            this.tabPageFloorFraming.Text = "Primary floor framing";
            this.tabPageFloorFraming.ToolTipText = "Floor framing preferences";
            this.tabPageFloorFraming.UseVisualStyleBackColor = true;
            // 
            // panelFloorFraming
            // 
            this.panelFloorFraming.AutoScroll = true;
            this.panelFloorFraming.Controls.Add(this.cb_joist_type);
            this.panelFloorFraming.Controls.Add(this.label_joist_type);
            this.panelFloorFraming.Controls.Add(this.ccb_joist_centres);
            this.panelFloorFraming.Controls.Add(this.cb_joist_depth);
            this.panelFloorFraming.Controls.Add(this.label_joist_depth);
            this.panelFloorFraming.Controls.Add(this.label_joist_centres);
            this.panelFloorFraming.Controls.Add(this.cb_hanger_manuf);
            this.panelFloorFraming.Controls.Add(this.label_hanger_manuf);
            this.panelFloorFraming.Controls.Add(this.groupBox1);
            this.panelFloorFraming.Controls.Add(this.cb_beam_manuf);
            this.panelFloorFraming.Controls.Add(this.label_joist_manuf);
            this.panelFloorFraming.Controls.Add(this.label_beam_manuf);
            this.panelFloorFraming.Controls.Add(this.cb_joist_manuf);
            this.panelFloorFraming.Controls.Add(this.cb_beam_type);
            this.panelFloorFraming.Controls.Add(this.label_beam_type);
            this.panelFloorFraming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFloorFraming.Location = new System.Drawing.Point(0, 0);
            this.panelFloorFraming.Margin = new System.Windows.Forms.Padding(0);
            this.panelFloorFraming.Name = "panelFloorFraming";
            this.panelFloorFraming.Size = new System.Drawing.Size(372, 367);
            this.panelFloorFraming.TabIndex = 9;
            // 
            // cb_hanger_manuf
            // 
            this.cb_hanger_manuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_hanger_manuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_hanger_manuf.FormattingEnabled = true;
            this.cb_hanger_manuf.Items.AddRange(new object[] {
            "Simpson",
            "Cullen",
            "Simpson + Teco",
            "Cullen + Teco",
            "Simpson + Cullen",
            "Simpson + Cullen + Teco"});
            this.cb_hanger_manuf.Location = new System.Drawing.Point(156, 325);
            this.cb_hanger_manuf.Name = "cb_hanger_manuf";
            this.cb_hanger_manuf.Size = new System.Drawing.Size(212, 21);
            this.cb_hanger_manuf.TabIndex = 16;
            // 
            // label_hanger_manuf
            // 
            this.label_hanger_manuf.Location = new System.Drawing.Point(2, 322);
            this.label_hanger_manuf.Name = "label_hanger_manuf";
            this.label_hanger_manuf.Size = new System.Drawing.Size(145, 26);
            this.label_hanger_manuf.TabIndex = 15;
            this.label_hanger_manuf.Text = "Preferred Hanger Manufacturer";
            this.label_hanger_manuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cb_rimboard_type);
            this.groupBox1.Controls.Add(this.label_rimboard_manuf);
            this.groupBox1.Controls.Add(this.cb_rimboard_manuf);
            this.groupBox1.Controls.Add(this.label_rimboard_thk);
            this.groupBox1.Controls.Add(this.label_rimboard_type);
            this.groupBox1.Controls.Add(this.cb_rimboard_thk);
            this.groupBox1.Location = new System.Drawing.Point(6, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 114);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "For timber frame walls";
            // 
            // cb_rimboard_type
            // 
            this.cb_rimboard_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_rimboard_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rimboard_type.FormattingEnabled = true;
            this.cb_rimboard_type.Items.AddRange(new object[] {
            "Solid timber",
            "LVL",
            "Glulam",
            "I-joist"});
            this.cb_rimboard_type.Location = new System.Drawing.Point(150, 19);
            this.cb_rimboard_type.Name = "cb_rimboard_type";
            this.cb_rimboard_type.Size = new System.Drawing.Size(210, 21);
            this.cb_rimboard_type.TabIndex = 9;
            this.cb_rimboard_type.SelectedIndexChanged += new System.EventHandler(this.cb_rimboard_type_SelectedIndexChanged);
            // 
            // label_rimboard_manuf
            // 
            this.label_rimboard_manuf.Location = new System.Drawing.Point(5, 79);
            this.label_rimboard_manuf.Name = "label_rimboard_manuf";
            this.label_rimboard_manuf.Size = new System.Drawing.Size(138, 26);
            this.label_rimboard_manuf.TabIndex = 12;
            this.label_rimboard_manuf.Text = "Preferred rimboard manufacturer";
            this.label_rimboard_manuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_rimboard_manuf
            // 
            this.cb_rimboard_manuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_rimboard_manuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rimboard_manuf.FormattingEnabled = true;
            this.cb_rimboard_manuf.Items.AddRange(new object[] {
            "Sodra",
            "Binder",
            "Pollmeier"});
            this.cb_rimboard_manuf.Location = new System.Drawing.Point(150, 83);
            this.cb_rimboard_manuf.Name = "cb_rimboard_manuf";
            this.cb_rimboard_manuf.Size = new System.Drawing.Size(210, 21);
            this.cb_rimboard_manuf.TabIndex = 13;
            // 
            // label_rimboard_thk
            // 
            this.label_rimboard_thk.Location = new System.Drawing.Point(5, 48);
            this.label_rimboard_thk.Name = "label_rimboard_thk";
            this.label_rimboard_thk.Size = new System.Drawing.Size(138, 26);
            this.label_rimboard_thk.TabIndex = 10;
            this.label_rimboard_thk.Text = "Preferred rimboard thickness";
            this.label_rimboard_thk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_rimboard_type
            // 
            this.label_rimboard_type.Location = new System.Drawing.Point(5, 16);
            this.label_rimboard_type.Name = "label_rimboard_type";
            this.label_rimboard_type.Size = new System.Drawing.Size(138, 26);
            this.label_rimboard_type.TabIndex = 8;
            this.label_rimboard_type.Text = "Preferred rimboard type";
            this.label_rimboard_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_rimboard_thk
            // 
            this.cb_rimboard_thk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_rimboard_thk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_rimboard_thk.FormattingEnabled = true;
            this.cb_rimboard_thk.Items.AddRange(new object[] {
            "45mm",
            "47mm",
            "48mm"});
            this.cb_rimboard_thk.Location = new System.Drawing.Point(150, 51);
            this.cb_rimboard_thk.Name = "cb_rimboard_thk";
            this.cb_rimboard_thk.Size = new System.Drawing.Size(210, 21);
            this.cb_rimboard_thk.TabIndex = 11;
            this.cb_rimboard_thk.SelectedIndexChanged += new System.EventHandler(this.cb_rimboard_thk_SelectedIndexChanged);
            // 
            // cb_beam_manuf
            // 
            this.cb_beam_manuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_beam_manuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_beam_manuf.FormattingEnabled = true;
            this.cb_beam_manuf.Items.AddRange(new object[] {
            "Sodra",
            "Binder",
            "Pollmeier"});
            this.cb_beam_manuf.Location = new System.Drawing.Point(156, 168);
            this.cb_beam_manuf.Name = "cb_beam_manuf";
            this.cb_beam_manuf.Size = new System.Drawing.Size(212, 21);
            this.cb_beam_manuf.TabIndex = 7;
            // 
            // label_joist_manuf
            // 
            this.label_joist_manuf.Location = new System.Drawing.Point(2, 101);
            this.label_joist_manuf.Name = "label_joist_manuf";
            this.label_joist_manuf.Size = new System.Drawing.Size(145, 26);
            this.label_joist_manuf.TabIndex = 0;
            this.label_joist_manuf.Text = "Preferred joist manufacturer";
            this.label_joist_manuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_beam_manuf
            // 
            this.label_beam_manuf.Location = new System.Drawing.Point(2, 165);
            this.label_beam_manuf.Name = "label_beam_manuf";
            this.label_beam_manuf.Size = new System.Drawing.Size(145, 26);
            this.label_beam_manuf.TabIndex = 6;
            this.label_beam_manuf.Text = "Preferred beam manufacturer";
            this.label_beam_manuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_joist_manuf
            // 
            this.cb_joist_manuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_joist_manuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_joist_manuf.FormattingEnabled = true;
            this.cb_joist_manuf.Items.AddRange(new object[] {
            "Staircraft",
            "Boise Cascade",
            "James Jones"});
            this.cb_joist_manuf.Location = new System.Drawing.Point(156, 104);
            this.cb_joist_manuf.Name = "cb_joist_manuf";
            this.cb_joist_manuf.Size = new System.Drawing.Size(212, 21);
            this.cb_joist_manuf.TabIndex = 1;
            // 
            // cb_beam_type
            // 
            this.cb_beam_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_beam_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_beam_type.FormattingEnabled = true;
            this.cb_beam_type.Items.AddRange(new object[] {
            "Solid timber",
            "LVL",
            "Glulam",
            "None"});
            this.cb_beam_type.Location = new System.Drawing.Point(156, 136);
            this.cb_beam_type.Name = "cb_beam_type";
            this.cb_beam_type.Size = new System.Drawing.Size(212, 21);
            this.cb_beam_type.TabIndex = 5;
            this.cb_beam_type.SelectedIndexChanged += new System.EventHandler(this.cb_beam_type_SelectedIndexChanged);
            // 
            // label_beam_type
            // 
            this.label_beam_type.Location = new System.Drawing.Point(2, 133);
            this.label_beam_type.Name = "label_beam_type";
            this.label_beam_type.Size = new System.Drawing.Size(145, 26);
            this.label_beam_type.TabIndex = 4;
            this.label_beam_type.Text = "Preferred beam type";
            this.label_beam_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageFloorConstruction
            // 
            this.tabPageFloorConstruction.Controls.Add(this.panelFloorConstruction);
            this.tabPageFloorConstruction.Location = new System.Drawing.Point(4, 40);
            this.tabPageFloorConstruction.Name = "tabPageFloorConstruction";
            this.tabPageFloorConstruction.Size = new System.Drawing.Size(372, 367);
            this.tabPageFloorConstruction.TabIndex = 3;
            this.tabPageFloorConstruction.Text = "Secondary floor construction";
            this.tabPageFloorConstruction.ToolTipText = "Floor build-up/construction preferences";
            this.tabPageFloorConstruction.UseVisualStyleBackColor = true;
            // 
            // panelFloorConstruction
            // 
            this.panelFloorConstruction.AutoScroll = true;
            this.panelFloorConstruction.Controls.Add(this.button_deck_jnt_type_help);
            this.panelFloorConstruction.Controls.Add(this.nud_screed_thk);
            this.panelFloorConstruction.Controls.Add(this.label_screed_thk_units);
            this.panelFloorConstruction.Controls.Add(this.label_screed_thk);
            this.panelFloorConstruction.Controls.Add(this.nud_hole_oversize);
            this.panelFloorConstruction.Controls.Add(this.cb_stairwell_opening);
            this.panelFloorConstruction.Controls.Add(this.label_stairwell_opening);
            this.panelFloorConstruction.Controls.Add(this.label_hole_oversize_units);
            this.panelFloorConstruction.Controls.Add(this.label_hole_oversize);
            this.panelFloorConstruction.Controls.Add(this.cb_ceiling_fixity);
            this.panelFloorConstruction.Controls.Add(this.label_ceiling_fixity);
            this.panelFloorConstruction.Controls.Add(this.cb_ceiling_type_thk);
            this.panelFloorConstruction.Controls.Add(this.label_ceiling_type_thk);
            this.panelFloorConstruction.Controls.Add(this.cb_decking_fixity);
            this.panelFloorConstruction.Controls.Add(this.label_decking_fixity);
            this.panelFloorConstruction.Controls.Add(this.cb_decking_sht_sz);
            this.panelFloorConstruction.Controls.Add(this.cb_decking_manuf);
            this.panelFloorConstruction.Controls.Add(this.label_decking_type_thk);
            this.panelFloorConstruction.Controls.Add(this.label_decking_manuf);
            this.panelFloorConstruction.Controls.Add(this.cb_decking_type_thk);
            this.panelFloorConstruction.Controls.Add(this.cb_decking_jnt_type);
            this.panelFloorConstruction.Controls.Add(this.label_decking_sht_sz);
            this.panelFloorConstruction.Controls.Add(this.label_decking_jnt_type);
            this.panelFloorConstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFloorConstruction.Location = new System.Drawing.Point(0, 0);
            this.panelFloorConstruction.Margin = new System.Windows.Forms.Padding(0);
            this.panelFloorConstruction.Name = "panelFloorConstruction";
            this.panelFloorConstruction.Size = new System.Drawing.Size(372, 367);
            this.panelFloorConstruction.TabIndex = 9;
            // 
            // button_deck_jnt_type_help
            // 
            this.button_deck_jnt_type_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_deck_jnt_type_help.Location = new System.Drawing.Point(346, 71);
            this.button_deck_jnt_type_help.Name = "button_deck_jnt_type_help";
            this.button_deck_jnt_type_help.Size = new System.Drawing.Size(23, 23);
            this.button_deck_jnt_type_help.TabIndex = 23;
            this.button_deck_jnt_type_help.Text = "?";
            this.button_deck_jnt_type_help.UseVisualStyleBackColor = true;
            this.button_deck_jnt_type_help.Click += new System.EventHandler(this.button_deck_jnt_type_help_Click);
            // 
            // nud_screed_thk
            // 
            this.nud_screed_thk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_screed_thk.Location = new System.Drawing.Point(155, 168);
            this.nud_screed_thk.Name = "nud_screed_thk";
            this.nud_screed_thk.Size = new System.Drawing.Size(173, 20);
            this.nud_screed_thk.TabIndex = 22;
            // 
            // label_screed_thk_units
            // 
            this.label_screed_thk_units.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_screed_thk_units.AutoSize = true;
            this.label_screed_thk_units.Location = new System.Drawing.Point(332, 170);
            this.label_screed_thk_units.Name = "label_screed_thk_units";
            this.label_screed_thk_units.Size = new System.Drawing.Size(23, 13);
            this.label_screed_thk_units.TabIndex = 21;
            this.label_screed_thk_units.Text = "mm";
            // 
            // label_screed_thk
            // 
            this.label_screed_thk.Location = new System.Drawing.Point(2, 163);
            this.label_screed_thk.Name = "label_screed_thk";
            this.label_screed_thk.Size = new System.Drawing.Size(144, 26);
            this.label_screed_thk.TabIndex = 20;
            this.label_screed_thk.Text = "Screed topping thickness";
            this.label_screed_thk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nud_hole_oversize
            // 
            this.nud_hole_oversize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_hole_oversize.Location = new System.Drawing.Point(155, 296);
            this.nud_hole_oversize.Name = "nud_hole_oversize";
            this.nud_hole_oversize.Size = new System.Drawing.Size(173, 20);
            this.nud_hole_oversize.TabIndex = 19;
            // 
            // cb_stairwell_opening
            // 
            this.cb_stairwell_opening.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_stairwell_opening.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_stairwell_opening.FormattingEnabled = true;
            this.cb_stairwell_opening.Items.AddRange(new object[] {
            "Leave open",
            "Include (sacrificial) joists/decking"});
            this.cb_stairwell_opening.Location = new System.Drawing.Point(155, 264);
            this.cb_stairwell_opening.Name = "cb_stairwell_opening";
            this.cb_stairwell_opening.Size = new System.Drawing.Size(213, 21);
            this.cb_stairwell_opening.TabIndex = 18;
            // 
            // label_stairwell_opening
            // 
            this.label_stairwell_opening.Location = new System.Drawing.Point(2, 260);
            this.label_stairwell_opening.Name = "label_stairwell_opening";
            this.label_stairwell_opening.Size = new System.Drawing.Size(144, 26);
            this.label_stairwell_opening.TabIndex = 17;
            this.label_stairwell_opening.Text = "Stairwell opening type";
            this.label_stairwell_opening.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_hole_oversize_units
            // 
            this.label_hole_oversize_units.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_hole_oversize_units.AutoSize = true;
            this.label_hole_oversize_units.Location = new System.Drawing.Point(332, 298);
            this.label_hole_oversize_units.Name = "label_hole_oversize_units";
            this.label_hole_oversize_units.Size = new System.Drawing.Size(23, 13);
            this.label_hole_oversize_units.TabIndex = 16;
            this.label_hole_oversize_units.Text = "mm";
            // 
            // label_hole_oversize
            // 
            this.label_hole_oversize.Location = new System.Drawing.Point(2, 291);
            this.label_hole_oversize.Name = "label_hole_oversize";
            this.label_hole_oversize.Size = new System.Drawing.Size(144, 26);
            this.label_hole_oversize.TabIndex = 14;
            this.label_hole_oversize.Text = "Preferred hole oversize allowance for pipes/ducts";
            this.label_hole_oversize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ceiling_fixity
            // 
            this.cb_ceiling_fixity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_ceiling_fixity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ceiling_fixity.FormattingEnabled = true;
            this.cb_ceiling_fixity.Items.AddRange(new object[] {
            "Directly fixed",
            "Suspended"});
            this.cb_ceiling_fixity.Location = new System.Drawing.Point(155, 232);
            this.cb_ceiling_fixity.Name = "cb_ceiling_fixity";
            this.cb_ceiling_fixity.Size = new System.Drawing.Size(213, 21);
            this.cb_ceiling_fixity.TabIndex = 13;
            // 
            // label_ceiling_fixity
            // 
            this.label_ceiling_fixity.Location = new System.Drawing.Point(2, 228);
            this.label_ceiling_fixity.Name = "label_ceiling_fixity";
            this.label_ceiling_fixity.Size = new System.Drawing.Size(144, 26);
            this.label_ceiling_fixity.TabIndex = 12;
            this.label_ceiling_fixity.Text = "Ceiling fixity";
            this.label_ceiling_fixity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_ceiling_type_thk
            // 
            this.cb_ceiling_type_thk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_ceiling_type_thk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ceiling_type_thk.FormattingEnabled = true;
            this.cb_ceiling_type_thk.Items.AddRange(new object[] {
            "12.5mm Ceiling (Gypsum Board)",
            "15mm Ceiling (Gypsum Board)",
            "18mm Ceiling (Gypsum Board)"});
            this.cb_ceiling_type_thk.Location = new System.Drawing.Point(155, 200);
            this.cb_ceiling_type_thk.Name = "cb_ceiling_type_thk";
            this.cb_ceiling_type_thk.Size = new System.Drawing.Size(213, 21);
            this.cb_ceiling_type_thk.TabIndex = 11;
            // 
            // label_ceiling_type_thk
            // 
            this.label_ceiling_type_thk.Location = new System.Drawing.Point(2, 196);
            this.label_ceiling_type_thk.Name = "label_ceiling_type_thk";
            this.label_ceiling_type_thk.Size = new System.Drawing.Size(144, 26);
            this.label_ceiling_type_thk.TabIndex = 10;
            this.label_ceiling_type_thk.Text = "Ceiling type/thickness";
            this.label_ceiling_type_thk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_decking_fixity
            // 
            this.cb_decking_fixity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_decking_fixity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_decking_fixity.FormattingEnabled = true;
            this.cb_decking_fixity.Items.AddRange(new object[] {
            "Nailed",
            "Glued + nailed"});
            this.cb_decking_fixity.Location = new System.Drawing.Point(155, 136);
            this.cb_decking_fixity.Name = "cb_decking_fixity";
            this.cb_decking_fixity.Size = new System.Drawing.Size(213, 21);
            this.cb_decking_fixity.TabIndex = 9;
            // 
            // label_decking_fixity
            // 
            this.label_decking_fixity.Location = new System.Drawing.Point(2, 133);
            this.label_decking_fixity.Name = "label_decking_fixity";
            this.label_decking_fixity.Size = new System.Drawing.Size(144, 26);
            this.label_decking_fixity.TabIndex = 8;
            this.label_decking_fixity.Text = "Decking fixity";
            this.label_decking_fixity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_decking_sht_sz
            // 
            this.cb_decking_sht_sz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_decking_sht_sz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_decking_sht_sz.FormattingEnabled = true;
            this.cb_decking_sht_sz.Items.AddRange(new object[] {
            "2400 x 600"});
            this.cb_decking_sht_sz.Location = new System.Drawing.Point(155, 40);
            this.cb_decking_sht_sz.Name = "cb_decking_sht_sz";
            this.cb_decking_sht_sz.Size = new System.Drawing.Size(213, 21);
            this.cb_decking_sht_sz.TabIndex = 3;
            this.cb_decking_sht_sz.SelectedIndexChanged += new System.EventHandler(this.cb_decking_sht_sz_SelectedIndexChanged);
            // 
            // cb_decking_manuf
            // 
            this.cb_decking_manuf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_decking_manuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_decking_manuf.FormattingEnabled = true;
            this.cb_decking_manuf.Items.AddRange(new object[] {
            "Egger"});
            this.cb_decking_manuf.Location = new System.Drawing.Point(155, 104);
            this.cb_decking_manuf.Name = "cb_decking_manuf";
            this.cb_decking_manuf.Size = new System.Drawing.Size(213, 21);
            this.cb_decking_manuf.TabIndex = 7;
            // 
            // label_decking_type_thk
            // 
            this.label_decking_type_thk.Location = new System.Drawing.Point(2, 5);
            this.label_decking_type_thk.Name = "label_decking_type_thk";
            this.label_decking_type_thk.Size = new System.Drawing.Size(144, 26);
            this.label_decking_type_thk.TabIndex = 0;
            this.label_decking_type_thk.Text = "Decking type/thickness";
            this.label_decking_type_thk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_decking_manuf
            // 
            this.label_decking_manuf.Location = new System.Drawing.Point(2, 101);
            this.label_decking_manuf.Name = "label_decking_manuf";
            this.label_decking_manuf.Size = new System.Drawing.Size(144, 26);
            this.label_decking_manuf.TabIndex = 6;
            this.label_decking_manuf.Text = "Decking manufacturer";
            this.label_decking_manuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_decking_type_thk
            // 
            this.cb_decking_type_thk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_decking_type_thk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_decking_type_thk.FormattingEnabled = true;
            this.cb_decking_type_thk.Items.AddRange(new object[] {
            "16mm - OSB3",
            "18mm - OSB3",
            "22mm - OSB3",
            "16mm - OSB4",
            "18mm - OSB4",
            "22mm - OSB4",
            "18mm - P5 Chipboard",
            "22mm - P5 Chipboard",
            "25mm - P5 Chipboard",
            "18mm - P7 Chipboard",
            "22mm - P7 Chipboard",
            "25mm - P7 Chipboard"});
            this.cb_decking_type_thk.Location = new System.Drawing.Point(155, 8);
            this.cb_decking_type_thk.Name = "cb_decking_type_thk";
            this.cb_decking_type_thk.Size = new System.Drawing.Size(213, 21);
            this.cb_decking_type_thk.TabIndex = 1;
            this.cb_decking_type_thk.SelectedIndexChanged += new System.EventHandler(this.cb_decking_type_thk_SelectedIndexChanged);
            // 
            // cb_decking_jnt_type
            // 
            this.cb_decking_jnt_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_decking_jnt_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_decking_jnt_type.FormattingEnabled = true;
            this.cb_decking_jnt_type.Items.AddRange(new object[] {
            "All edges square"});
            this.cb_decking_jnt_type.Location = new System.Drawing.Point(155, 72);
            this.cb_decking_jnt_type.Name = "cb_decking_jnt_type";
            this.cb_decking_jnt_type.Size = new System.Drawing.Size(185, 21);
            this.cb_decking_jnt_type.TabIndex = 5;
            this.cb_decking_jnt_type.SelectedIndexChanged += new System.EventHandler(this.cb_decking_jnt_type_SelectedIndexChanged);
            // 
            // label_decking_sht_sz
            // 
            this.label_decking_sht_sz.Location = new System.Drawing.Point(2, 37);
            this.label_decking_sht_sz.Name = "label_decking_sht_sz";
            this.label_decking_sht_sz.Size = new System.Drawing.Size(144, 26);
            this.label_decking_sht_sz.TabIndex = 2;
            this.label_decking_sht_sz.Text = "Decking sheet size";
            this.label_decking_sht_sz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_decking_jnt_type
            // 
            this.label_decking_jnt_type.Location = new System.Drawing.Point(2, 69);
            this.label_decking_jnt_type.Name = "label_decking_jnt_type";
            this.label_decking_jnt_type.Size = new System.Drawing.Size(144, 26);
            this.label_decking_jnt_type.TabIndex = 4;
            this.label_decking_jnt_type.Text = "Decking joint type";
            this.label_decking_jnt_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageLevels
            // 
            this.tabPageLevels.Controls.Add(this.panelLevels);
            this.tabPageLevels.Location = new System.Drawing.Point(4, 40);
            this.tabPageLevels.Name = "tabPageLevels";
            this.tabPageLevels.Size = new System.Drawing.Size(372, 367);
            this.tabPageLevels.TabIndex = 4;
            this.tabPageLevels.Text = "Levels";
            this.tabPageLevels.ToolTipText = "Revit level preferences";
            this.tabPageLevels.UseVisualStyleBackColor = true;
            // 
            // panelLevels
            // 
            this.panelLevels.AutoScroll = true;
            this.panelLevels.Controls.Add(this.lv_levels);
            this.panelLevels.Controls.Add(this.cb_floor_level);
            this.panelLevels.Controls.Add(this.label_floor_level);
            this.panelLevels.Controls.Add(this.cb_building_app);
            this.panelLevels.Controls.Add(this.label_building_app);
            this.panelLevels.Controls.Add(this.label_levels);
            this.panelLevels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLevels.Location = new System.Drawing.Point(0, 0);
            this.panelLevels.Name = "panelLevels";
            this.panelLevels.Size = new System.Drawing.Size(372, 367);
            this.panelLevels.TabIndex = 0;
            // 
            // lv_levels
            // 
            this.lv_levels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_levels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHdrLevelName,
            this.colHdrLevelElevation});
            this.lv_levels.FullRowSelect = true;
            this.lv_levels.HideSelection = false;
            this.lv_levels.Location = new System.Drawing.Point(5, 22);
            this.lv_levels.MultiSelect = false;
            this.lv_levels.Name = "lv_levels";
            this.lv_levels.ShowItemToolTips = true;
            this.lv_levels.Size = new System.Drawing.Size(363, 267);
            this.lv_levels.TabIndex = 14;
            this.lv_levels.UseCompatibleStateImageBehavior = false;
            this.lv_levels.View = System.Windows.Forms.View.Details;
            // 
            // colHdrLevelName
            // 
            this.colHdrLevelName.Text = "Name";
            this.colHdrLevelName.Width = 260;
            // 
            // colHdrLevelElevation
            // 
            this.colHdrLevelElevation.Text = "Elevation (m)";
            this.colHdrLevelElevation.Width = 100;
            // 
            // cb_floor_level
            // 
            this.cb_floor_level.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_floor_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_floor_level.FormattingEnabled = true;
            this.cb_floor_level.Items.AddRange(new object[] {
            "Ground"});
            this.cb_floor_level.Location = new System.Drawing.Point(155, 296);
            this.cb_floor_level.Name = "cb_floor_level";
            this.cb_floor_level.Size = new System.Drawing.Size(213, 21);
            this.cb_floor_level.TabIndex = 13;
            // 
            // label_floor_level
            // 
            this.label_floor_level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_floor_level.Location = new System.Drawing.Point(2, 292);
            this.label_floor_level.Name = "label_floor_level";
            this.label_floor_level.Size = new System.Drawing.Size(144, 26);
            this.label_floor_level.TabIndex = 12;
            this.label_floor_level.Text = "Floor level";
            this.label_floor_level.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_building_app
            // 
            this.cb_building_app.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_building_app.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_building_app.FormattingEnabled = true;
            this.cb_building_app.Items.AddRange(new object[] {
            "Residential ground floor",
            "Residential upper floor",
            "Apartment"});
            this.cb_building_app.Location = new System.Drawing.Point(155, 328);
            this.cb_building_app.Name = "cb_building_app";
            this.cb_building_app.Size = new System.Drawing.Size(213, 21);
            this.cb_building_app.TabIndex = 11;
            // 
            // label_building_app
            // 
            this.label_building_app.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_building_app.Location = new System.Drawing.Point(2, 324);
            this.label_building_app.Name = "label_building_app";
            this.label_building_app.Size = new System.Drawing.Size(144, 26);
            this.label_building_app.TabIndex = 10;
            this.label_building_app.Text = "Building application";
            this.label_building_app.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_levels
            // 
            this.label_levels.AutoSize = true;
            this.label_levels.Location = new System.Drawing.Point(3, 6);
            this.label_levels.Name = "label_levels";
            this.label_levels.Size = new System.Drawing.Size(97, 13);
            this.label_levels.TabIndex = 0;
            this.label_levels.Text = "Finished floor level:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(314, 429);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(233, 429);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::RvtFloorImport.Properties.Resources.Daisy_logo_190x34;
            this.pictureBox1.Location = new System.Drawing.Point(16, 425);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // cb_joist_type
            // 
            this.cb_joist_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_joist_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_joist_type.FormattingEnabled = true;
            this.cb_joist_type.Items.AddRange(new object[] {
            "TFSi 47 Plus",
            "TFSi 72 Plus",
            "TFSi 97 Plus"});
            this.cb_joist_type.Location = new System.Drawing.Point(156, 7);
            this.cb_joist_type.Name = "cb_joist_type";
            this.cb_joist_type.Size = new System.Drawing.Size(213, 21);
            this.cb_joist_type.TabIndex = 36;
            this.cb_joist_type.SelectedIndexChanged += new System.EventHandler(this.cb_joist_type_SelectedIndexChanged);
            // 
            // label_joist_type
            // 
            this.label_joist_type.Location = new System.Drawing.Point(3, 3);
            this.label_joist_type.Name = "label_joist_type";
            this.label_joist_type.Size = new System.Drawing.Size(145, 26);
            this.label_joist_type.TabIndex = 35;
            this.label_joist_type.Text = "Preferred joist type";
            this.label_joist_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ccb_joist_centres
            // 
            this.ccb_joist_centres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ccb_joist_centres.CheckOnClick = true;
            this.ccb_joist_centres.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ccb_joist_centres.DropDownHeight = 1;
            this.ccb_joist_centres.FormattingEnabled = true;
            this.ccb_joist_centres.IntegralHeight = false;
            this.ccb_joist_centres.Location = new System.Drawing.Point(156, 40);
            this.ccb_joist_centres.Name = "ccb_joist_centres";
            this.ccb_joist_centres.Size = new System.Drawing.Size(213, 21);
            this.ccb_joist_centres.TabIndex = 34;
            this.ccb_joist_centres.ValueSeparator = ", ";
            // 
            // cb_joist_depth
            // 
            this.cb_joist_depth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_joist_depth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_joist_depth.FormattingEnabled = true;
            this.cb_joist_depth.Items.AddRange(new object[] {
            "220mm",
            "240mm",
            "300mm"});
            this.cb_joist_depth.Location = new System.Drawing.Point(156, 72);
            this.cb_joist_depth.Name = "cb_joist_depth";
            this.cb_joist_depth.Size = new System.Drawing.Size(213, 21);
            this.cb_joist_depth.TabIndex = 33;
            this.cb_joist_depth.SelectedIndexChanged += new System.EventHandler(this.cb_joist_depth_SelectedIndexChanged);
            // 
            // label_joist_depth
            // 
            this.label_joist_depth.Location = new System.Drawing.Point(3, 68);
            this.label_joist_depth.Name = "label_joist_depth";
            this.label_joist_depth.Size = new System.Drawing.Size(144, 26);
            this.label_joist_depth.TabIndex = 32;
            this.label_joist_depth.Text = "Preferred joist/beam depth (+/- 5mm)";
            this.label_joist_depth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_joist_centres
            // 
            this.label_joist_centres.Location = new System.Drawing.Point(3, 37);
            this.label_joist_centres.Name = "label_joist_centres";
            this.label_joist_centres.Size = new System.Drawing.Size(144, 26);
            this.label_joist_centres.TabIndex = 31;
            this.label_joist_centres.Text = "Joist centres to be tried";
            this.label_joist_centres.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DaisySettingsForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 461);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "DaisySettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Daisy Settings";
            this.Load += new System.EventHandler(this.DaisySettingsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageFloorDesign.ResumeLayout(false);
            this.panelFloorDesign.ResumeLayout(false);
            this.panelFloorDesign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_vol_def_lim)).EndInit();
            this.tabPageFloorFraming.ResumeLayout(false);
            this.panelFloorFraming.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageFloorConstruction.ResumeLayout(false);
            this.panelFloorConstruction.ResumeLayout(false);
            this.panelFloorConstruction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_screed_thk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_hole_oversize)).EndInit();
            this.tabPageLevels.ResumeLayout(false);
            this.panelLevels.ResumeLayout(false);
            this.panelLevels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
