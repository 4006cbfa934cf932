/*
 * Tests the settings dialog on its own and the export rules on one generated model. SettingsTests
 * builds a DaisySettingsForm outside any command and drives its modal loop with DialogDriver
 * steps. One test clears the joist centres and expects a validation message that keeps the dialog
 * open; the other writes user settings, reads them back and checks how the form shows them.
 * GapHouseExport exports an inline model once per test class, and ExportRulesTests reads its
 * Entities element. FreshSettings changes a process-wide environment variable, so each test that
 * calls it starts from an empty settings folder.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using RevitHost;
using RvtFloorImport.DaisySettings;
using Xunit;
using RevitApp = Autodesk.Revit.ApplicationServices.Application;

namespace RvtFloorImport.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads the product data first and fails with its error text if that read fails, then
        /// collects the sample house's levels from a separately opened document. The form is
        /// returned unshown, and the caller's ShowDialog gives DialogDriver's timer the message
        /// loop it ticks in.
        /// </summary>
        static DaisySettingsForm OpenForm(DaisySettings.DaisySettings settings)
        {
            var data = new DaisyProductData();
            Assert.True(data.ReadAll(out string error), error);
            var levels = new GalviNor.LevelFinder();
            levels.GetLevels(new RevitApp().OpenDocumentFile(ImportRun.SampleHouse), true);
            return new DaisySettingsForm(data, settings, levels);
        }

        [Fact]
        public void MissingJoistCentreShowsTheMessageAndKeepsTheDialogOpen()
        {
            // The steps run in order: clear the centres and show the Levels tab, press Ok, close
            // the error box that Ok raises, then cancel the settings dialog, which the error left
            // open.
            using (DaisySettingsForm form = OpenForm(DaisySettings.DaisySettings.Default()))
            using (var driver = new DialogDriver(
                f =>
                {
                    var centres = ExportRun.Named<GalviNor.CheckedComboBox>(f, "ccb_joist_centres");
                    // The checked indices are copied with ToList first, so the loop does not
                    // enumerate the collection it is changing.
                    foreach (int i in centres.CheckedIndices.Cast<int>().ToList()) centres.SetItemChecked(i, false);
                    // As in ExportRun.Export, the Levels tab is shown before Ok is pressed.
                    ExportRun.Named<TabControl>(f, "tabControl1").SelectedIndex = 3;
                    return true;
                },
                DialogDriver.Click("Daisy Settings", "Ok"),
                DialogDriver.Click("RvtFloorImport - Error", "Close"),
                DialogDriver.Click("Daisy Settings", "Cancel")))
            {
                // Cancel comes back, not OK: the Ok press was refused, so only the final step
                // closed the dialog.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                Assert.True(driver.Done);
                // Index 2 is the third answered step, the error box; its entry is its title, a
                // colon and the texts of its labels.
                string message = driver.Answered[2];
                Assert.Contains("At least 1 joist centre distance should be selected.", message);
                // A single match means the message holds no other "should be selected" complaint,
                // so the default settings otherwise pass.
                Assert.Single(Regex.Matches(message, "should be selected"));
            }
        }

        [Fact]
        public void SavedSettingsAreReadBackAndShownInTheirUnits()
        {
            // The settings folder is emptied, so the first read starts from what ReadUserSettings
            // gives when no file exists.
            ExportRun.FreshSettings();
            var io = new DaisySettingsIO();
            Assert.True(io.ReadUserSettings(out string error), error);
            io.Settings.Units = 4;
            io.Settings.JoistCentres = new[] { 400m };
            io.Settings.HoleOversize = 25.4m;
            // Matched against the sample house's levels; after Ok this selection gives LevelIdx 0.
            io.Settings.LevelUniqueId = "5d2f3a9e-7c41-4b8e-9f06-2a1c3e4b5d60-000003f0"; // Ground Floor
            // The values are written and then read back through a second instance, so they come
            // from the file and not from memory.
            Assert.True(io.WriteUserSettings(out error), error);

            var back = new DaisySettingsIO();
            Assert.True(back.ReadUserSettings(out error), error);
            Assert.Equal(new[] { 400m }, back.Settings.JoistCentres);

            string shown = null, decimalInches = null;
            // back.Settings is handed to the form, and the asserts after this block read it again
            // once Ok has been pressed.
            using (DaisySettingsForm form = OpenForm(back.Settings))
            using (var driver = new DialogDriver(
                f =>
                {
                    // This step only shows the Levels tab. The next step runs on a later tick,
                    // after the tab has been shown and the list has a selection.
                    ExportRun.Named<TabControl>(f, "tabControl1").SelectedIndex = 3;
                    return true;
                },
                f =>
                {
                    // Reads the units, centres, depth, hole oversize and selected level as one
                    // string. SelectedItems[0] needs the selection that the shown tab gives.
                    string Show() => string.Join(" | ", new[] { "cb_units", "ccb_joist_centres", "cb_joist_depth" }.Select(n => ExportRun.Named<Control>(f, n).Text))
                        + " | " + ExportRun.Named<NumericUpDown>(f, "nud_hole_oversize").Text + " | " + ExportRun.Named<ListView>(f, "lv_levels").SelectedItems[0].Text;
                    shown = Show();
                    // Index 1 switches to decimal inches, so the second reading shows the same
                    // settings in the other unit.
                    ExportRun.Named<ComboBox>(f, "cb_units").SelectedIndex = 1;
                    decimalInches = Show();
                    return true;
                },
                DialogDriver.Click("Daisy Settings", "Ok")))
            {
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            // 400 mm is 15.748 in, or 251.97 sixteenths, so it shows as 15 3/4". 240 mm is 9.4488
            // in, which gives 9 7/16" or 9.45". The 25.4 mm oversize is 1.00 in.
            Assert.Equal("Imperial (fractional inches) | 15 3/4\" | 9 7/16\" | 1.00 | Ground Floor", shown);
            // Only the depth changes form after the switch; the centres still read 15 3/4".
            Assert.Equal("Imperial (decimal inches) | 15 3/4\" | 9.45\" | 1.00 | Ground Floor", decimalInches);
            // Lengths go back in mm.
            Assert.Equal(new[] { 400m }, back.Settings.JoistCentres);
            // Boxed values compare with Equals, so the depth and the level index must be ints.
            // JoistDepth was never set in this test, so its 240 is the value the read from the
            // empty folder gave.
            Assert.Equal(new object[] { 25.4m, 240, 0 }, new object[] { back.Settings.HoleOversize, back.Settings.JoistDepth, back.Settings.LevelIdx });
        }
    }

    /// <summary>
    /// One export of a small house: 6 m x 4 m of rendered timber-frame walls, a flipped stud partition
    /// (x 3 m, y 0-2 m),
    /// and two floors on First Floor that leave a 1 m gap between y 2.5 and 3.5 m, covered only by a structural
    /// floor with an opening (x 1-1.5 m, y 2.8-3.2 m).
    /// </summary>
    public class GapHouseExport
    {
        /// <summary>
        /// Lengths are in feet: 9.186351706 is 2800 mm, 13.123359580 is 4000, 19.685039370 is 6000,
        /// 8.202099738 is 2500 and 11.482939633 is 3500. The exterior layers add up to 15 + 100 +
        /// 50 + 89 + 12.5 = 266.5 mm, and the partition's to 12.5 + 75 + 15 = 102.5 mm.
        /// </summary>
        const string Model = @"<Model>
  <Level Name='Ground Floor' Elevation='0' /> <Level Name='First Floor' Elevation='9.186351706' />
  <Material Name='Render' /> <Material Name='Masonry - Block' /> <Material Name='Insulation' /> <Material Name='Timber - Stud' /> <Material Name='Plasterboard' />
  <WallType Name='Rendered Frame' Function='Exterior'>
    <Layer Function='Finish1' Width='0.049212598' Material='Render' />           <!-- 15 -->
    <Layer Function='Structure' Width='0.328083990' Material='Masonry - Block' /> <!-- 100 -->
    <Layer Function='Insulation' Width='0.164041995' Material='Insulation' />     <!-- 50 -->
    <Layer Function='Structure' Width='0.291994751' Material='Timber - Stud' />   <!-- 89 -->
    <Layer Function='Finish2' Width='0.041010499' Material='Plasterboard' />      <!-- 12.5 -->
  </WallType>
  <WallType Name='Stud Partition' Function='Interior'>
    <Layer Function='Finish1' Width='0.041010499' Material='Plasterboard' />      <!-- 12.5 -->
    <Layer Function='Structure' Width='0.246062992' Material='Timber - Stud' />   <!-- 75 -->
    <Layer Function='Finish2' Width='0.049212598' Material='Plasterboard' />      <!-- 15 -->
  </WallType>
  <Wall Type='Rendered Frame' Level='Ground Floor' Start='0,0,0' End='0,13.123359580,0' Height='9.186351706' />
  <Wall Type='Rendered Frame' Level='Ground Floor' Start='0,13.123359580,0' End='19.685039370,13.123359580,0' Height='9.186351706' />
  <Wall Type='Rendered Frame' Level='Ground Floor' Start='19.685039370,13.123359580,0' End='19.685039370,0,0' Height='9.186351706' />
  <Wall Type='Rendered Frame' Level='Ground Floor' Start='19.685039370,0,0' End='0,0,0' Height='9.186351706' />
  <Wall Type='Stud Partition' Level='Ground Floor' Start='9.842519685,0,0' End='9.842519685,6.561679790,0' Height='9.186351706' Flipped='true' />
  <Floor Type='Deck' Thickness='0.86' Level='First Floor' Structural='false' Outline='0,0 0,8.202099738 19.685039370,8.202099738 19.685039370,0' />
  <Floor Type='Deck' Thickness='0.86' Level='First Floor' Structural='false' Outline='0,11.482939633 0,13.123359580 19.685039370,13.123359580 19.685039370,11.482939633' />
  <Floor Type='Deck' Thickness='0.86' Level='First Floor' Structural='true' Outline='0,8.202099738 0,11.482939633 19.685039370,11.482939633 19.685039370,8.202099738'>
    <Opening Outline='3.280839895,9.186351706 4.921259843,9.186351706 4.921259843,10.498687664 3.280839895,10.498687664' /> </Floor>
</Model>";

        /// <summary>
        /// Root of the exported file, read by every fact of ExportRulesTests.
        /// </summary>
        public XElement Root { get; }

        /// <summary>
        /// The whole export runs in this constructor; xUnit builds the fixture once, before the
        /// first fact of the class that uses it.
        /// </summary>
        public GapHouseExport()
        {
            // Empties the settings folder, so the export takes the default settings rather than
            // ones saved by an earlier test.
            ExportRun.FreshSettings();
            string model = Path.Combine(Path.GetTempPath(), "GapHouse.xml");
            // The model is written to a file because the host opens documents by path.
            File.WriteAllText(model, Model);
            Host host = ImportRun.StartHost(model);
            // A null change leaves the settings dialog as it opened; the texts of the answered
            // dialogs are discarded.
            Root = ExportRun.Export(host, Path.Combine(Path.GetTempPath(), "GapHouse.xmlx"), null, out _);
            host.Shutdown();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit pass the single GapHouseExport instance to each test instance.
    /// </summary>
    public class ExportRulesTests : IClassFixture<GapHouseExport>
    {
        readonly XElement _entities;
        public ExportRulesTests(GapHouseExport export) { _entities = export.Root.Element("Entities"); }

        /// <summary>
        /// A missing attribute casts to a null string, which string.Join writes as nothing. It
        /// therefore shows as an empty field, as in the trailing space expected for the opening's
        /// unique id.
        /// </summary>
        static string Attributes(XElement e, params string[] names) => string.Join(" ", names.Select(n => (string)e.Attribute(n)));

        [Fact]
        public void WallSkinsSplitAtTheInsulationAndFinishesComeFromTheirFaces()
        {
            // The indices follow the file's wall order, which here matches the model: walls[0] is
            // the first exterior wall and walls[4] is the partition.
            XElement[] walls = _entities.Element("Walls").Elements("Wall").ToArray();
            // Outer skin 115.0 is render 15 plus block 100, inner skin 101.5 is studs 89 plus
            // board 12.5, and overall is 266.5. The partition has no outer skin, so its inner skin
            // is the whole 102.5 mm.
            const string skins = "OuterSkinThickness InnerSkinThickness OverallThickness WallConstruction WallConstructionType ExternalSide";
            // Exterior: render + block outside the insulation, studs + plasterboard inside; timber frame; the render is the finish.
            Assert.Equal("115.0 101.5 266.5 1 0 0 15.0", Attributes(walls[0], (skins + " ExtFinishThickness").Split(' ')));
            // Flipped partition: its last layer (15 mm board) faces left.
            Assert.Equal("0 102.5 102.5 1 2 2 15.0 12.5", Attributes(walls[4], (skins + " IntFinishThicknessLeft IntFinishThicknessRight").Split(' ')));
        }

        [Fact]
        public void AGapBetweenFloorsAndWallsBecomesAnOpening()
        {
            // The structural floor over the gap and its opening are left out.
            XElement opening = _entities.Element("FloorOpenings").Elements("FloorOpening").Single();
            // The opening carries no unique id, which shows as the trailing space. Its corners lie
            // 266.5 / 2 = 133.25 mm in from each exterior centre line: x 133 and 6000 − 133.25 =
            // 5866.75, rounded to 5867, with y at the floor edges 2500 and 3500.
            Assert.Equal("2 0 2 ", Attributes(opening, "LevelNumber", "Type", "adf_RevitType", "adf_RevitUniqueId"));
            // Between the floors' edges and the exterior walls' inner faces (133.25 mm in from the centre lines).
            Assert.Equal("133,2500 133,3500 5867,2500 5867,3500", ExportRun.Corners(opening));
        }
    }
}
