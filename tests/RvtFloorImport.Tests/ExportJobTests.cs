using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using RevitHost;
using Xunit;

namespace RvtFloorImport.Tests
{
    /// <summary>What the export tests share: the host, a fresh settings folder, the dialogs a user answers.</summary>
    static class ExportRun
    {
        /// <summary>Points ApplicationData (XDG_CONFIG_HOME under Mono) at an empty folder; returns the settings file.</summary>
        internal static string FreshSettings()
        {
            string config = Path.Combine(Path.GetTempPath(), "RvtFloorImport.Tests.config");
            if (Directory.Exists(config)) Directory.Delete(config, true);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            return Path.Combine(config, "Welvidex Ltd", "Daisy", "RevitDaisySettings.xml");
        }

        internal static T Named<T>(Control form, string name) where T : Control => DialogDriver.All<T>(form).First(c => c.Name == name);

        /// <summary>
        /// Clicks Export walls; in the settings dialog makes the change, shows the Levels tab (its list has
        /// no selection under Mono until shown) and presses Ok; types the file name and saves; closes the
        /// final message. Returns the file and the texts of the dialogs answered.
        /// </summary>
        internal static XElement Export(Host host, string xmlx, Action<Form> change, out List<string> answered)
        {
            File.Delete(xmlx);
            using (var driver = new DialogDriver(
                f =>
                {
                    if (f.Text != "Daisy Settings") return false;
                    change?.Invoke(f);
                    Named<TabControl>(f, "tabControl1").SelectedIndex = 3;
                    return true;
                },
                DialogDriver.Click("Daisy Settings", "Ok"),
                f =>
                {
                    if (f.Text != "Save XMLX") return false;
                    DialogDriver.All<ComboBox>(f).First(c => c.Text.EndsWith(".xmlx")).Text = xmlx;
                    DialogDriver.All<Button>(f).First(b => b.Text == "Save").PerformClick();
                    return true;
                },
                DialogDriver.Click("RvtFloorImport", "Close")))
            {
                host.Run(host.Buttons.First(b => b.ClassName == "RvtFloorImport.CmdExportWalls"));
                answered = driver.Answered;
                Assert.True(driver.Done, string.Join("\n", answered));
            }
            return XDocument.Load(xmlx).Root;
        }

        internal static decimal Num(XElement e, string attribute) => decimal.Parse((string)e.Attribute(attribute), CultureInfo.InvariantCulture);

        internal static string Corners(XElement opening) => string.Join(" ", opening.Element("Coordinates").Elements("Coordinate")
            .Select(c => Math.Round(Num(c, "X")) + "," + Math.Round(Num(c, "Y"))).Distinct().OrderBy(s => s));
    }

    public class ExportJobTests
    {
        [Fact]
        public void ExportWallsButtonWritesTheModelAndTheSettingsComeBackNextTime()
        {
            string settingsFile = ExportRun.FreshSettings();
            Host host = ImportRun.StartHost();
            Document doc = host.UIApplication.ActiveUIDocument.Document;
            string xmlx = Path.Combine(Path.GetTempPath(), "SampleHouse.xmlx");

            // The user leaves out the 300 mm joist centre.
            XElement root = ExportRun.Export(host, xmlx,
                f => ExportRun.Named<GalviNor.CheckedComboBox>(f, "ccb_joist_centres").SetItemChecked(3, false), out List<string> answered);
            Assert.Equal("RvtFloorImport: Exported 3 levels, 5 walls, 2 floor openings, and 1 pipe.", answered.Last());

            // Levels: every model level, ascending, elevations in mm; First Floor (nearest 3 m) is the floor designed.
            List<Level> levels = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(l => l.Elevation).ToList();
            List<XElement> xLevels = root.Element("Levels").Elements("Level").ToList();
            Assert.Equal(levels.Select(l => l.Name + " " + Math.Round(l.Elevation * 304.8) + " " + l.UniqueId),
                xLevels.Select(l => (string)l.Attribute("LevelTitle") + " " + Math.Round(ExportRun.Num(l, "BaseHeight")) + " " + (string)l.Attribute("adf_RevitUniqueId")));
            Assert.Equal(new[] { "1", "0", "1" }, xLevels.Select(l => (string)l.Attribute("LevelVoid")));

            // Walls: end points in mm, top and height from level and height, thickness, unique id.
            List<Wall> walls = new FilteredElementCollector(doc).OfClass(typeof(Wall)).Cast<Wall>().ToList();
            List<XElement> xWalls = root.Element("Entities").Element("Walls").Elements("Wall").ToList();
            Assert.Equal(walls.Count, xWalls.Count);
            foreach (Wall wall in walls)
            {
                XElement x = xWalls.Single(w => (string)w.Attribute("adf_RevitUniqueId") == wall.UniqueId);
                Line line = (Line)((LocationCurve)wall.Location).Curve;
                Assert.Equal(new[] { line.GetEndPoint(0).X, line.GetEndPoint(0).Y, line.GetEndPoint(1).X, line.GetEndPoint(1).Y }.Select(v => Math.Round(v * 304.8, 1)),
                    new[] { "Point1_x", "Point1_y", "Point2_x", "Point2_y" }.Select(a => Math.Round((double)ExportRun.Num(x, a), 1)));
                Assert.Equal(new[] { 2800m, 2800m, 0m, Math.Round((decimal)(wall.Width * 304.8), 1) },
                    new[] { "Point1_z", "Height", "BaseHeight", "OverallThickness" }.Select(a => ExportRun.Num(x, a)));
            }

            // Openings: the floor's stair opening (1.0-3.4 m x 6.5-7.5 m) and the shaft (8.5-9.1 m x 1.0-1.6 m), closed outlines.
            List<XElement> openings = root.Element("Entities").Element("FloorOpenings").Elements("FloorOpening").ToList();
            Assert.Equal(new[] { "1000,6500 1000,7500 3400,6500 3400,7500", "8500,1000 8500,1600 9100,1000 9100,1600" }, openings.Select(ExportRun.Corners));
            Assert.Equal(new[] { "1 0", "0 4" }, openings.Select(o => (string)o.Attribute("adf_RevitType") + " " + (string)o.Attribute("Type")));
            foreach (XElement o in openings)
            {
                List<XElement> c = o.Element("Coordinates").Elements("Coordinate").ToList();
                Assert.Equal(5, c.Count);
                Assert.Equal(c.First().ToString(), c.Last().ToString());
            }

            // The pipe: 110 mm, from the ground up to the roof at x 6 m, y 4 m.
            XElement pipe = root.Element("Entities").Element("Pipes").Elements("Pipe").Single();
            Assert.Equal(new[] { 6000m, 4000m, 0m, 6000m, 4000m, 5600m, 110m },
                new[] { "Point1_x", "Point1_y", "Point1_z", "Point2_x", "Point2_y", "Point2_z", "Width" }.Select(a => ExportRun.Num(pipe, a)));

            // The chosen settings: in the file and saved.
            Assert.Equal(new[] { "600", "480", "400" }, root.Element("DesignData").Element("Spacings").Attributes().Select(a => a.Value));
            Assert.Equal(new[] { "600", "480", "400" }, XDocument.Load(settingsFile).Root.Element("JoistCentres").Elements().Select(e => e.Value));

            // The next export opens with them; cancelling it writes nothing.
            File.Delete(xmlx);
            string saved = File.ReadAllText(settingsFile), shown = null;
            using (var driver = new DialogDriver(
                f => { shown = ExportRun.Named<GalviNor.CheckedComboBox>(f, "ccb_joist_centres").Text; return true; },
                DialogDriver.Click("Daisy Settings", "Cancel")))
            {
                host.Run(host.Buttons.First(b => b.ClassName == "RvtFloorImport.CmdExportWalls"));
                Assert.True(driver.Done);
            }
            Assert.Equal("600 mm, 480 mm, 400 mm", shown);
            Assert.False(File.Exists(xmlx));
            Assert.Equal(saved, File.ReadAllText(settingsFile));
            host.Shutdown();
        }
    }
}
