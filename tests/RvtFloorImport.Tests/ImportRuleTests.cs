/*
 * Imports altered copies of the data file into the sample house and checks how the add-in refuses,
 * reports or repeats the work. Most tests make a copy with Variant, editing the file as XML, start
 * a new host with StartHost, and answer the dialogs with the ImportRun steps brought in through
 * using static. The floor zone test imports three times into one host, so each import sees the
 * members of the one before. Files moved into or written to the add-in folder are restored in
 * finally blocks, so later tests see the usual set.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using RevitHost;
using Xunit;
using static RvtFloorImport.Tests.ImportRun;

namespace RvtFloorImport.Tests
{
    public class ProjectMatchTests
    {
        [Fact]
        public void FileOfAnotherProjectIsRefusedAndChangesNothing()
        {
            Host host = StartHost();
            // Takes a snapshot of the document's element list, the same text the host window
            // shows, to compare after each refused import.
            var before = ElementList.Describe(host.Doc()).ToList();
            // Each copy breaks one tie to this project: the creator in Details, the base height of
            // level 2, or the last wall's unique id.
            foreach (string file in new[]
            {
                Variant(x => x.Root.Element("Details").SetAttributeValue("CreatedBy", "2")),
                Variant(x => x.Descendants("Level").Single(l => (string)l.Attribute("LevelNumber") == "2").SetAttributeValue("BaseHeight", "2900")),
                Variant(x => x.Descendants("Wall").Last().SetAttributeValue("adf_RevitUniqueId", "5d2f3a9e-7c41-4b8e-9f06-2a1c3e4b5d60-000003aa")),
            })
            {
                DialogDriver driver = host.Import(OpenFile(file));
                // The last dialog answered is the error box, recorded as its title, a colon and
                // its text.
                Assert.Equal("RvtFloorImport - Error: Daisy output xmlx files must be imported back into their original Revit project.", driver.Answered.Last());
                // Nothing may be added, changed or removed, even though the file was opened.
                Assert.Equal(before, ElementList.Describe(host.Doc()));
            }
        }
    }

    public class ErrorReportTests
    {
        [Fact]
        public void MissingProductsAndFamilyFilesAreListedByKindAndCountAndCopied()
        {
            // Both joists get the same unknown product, so the report gives that issue once with a
            // count of 2.
            string file = Variant(x => { x.Joist("1").SetAttributeValue("ProductID", "MJ999-45"); x.Joist("2").SetAttributeValue("ProductID", "MJ999-45"); });
            // The rimboard family file is moved away to raise a missing family issue, and moved
            // back in finally even if the import throws.
            string rfa = Path.Combine(AddInFolder, "Resources", "2018", "Beams", "Melnonia Rimboard.rfa");
            string[] listed = null;
            string copied = null;
            File.Move(rfa, rfa + ".away");
            try
            {
                // The step reads the list, presses Copy and reads the clipboard within one tick,
                // then closes the report itself.
                StartHost().Import(OpenFile(file), form =>
                {
                    if (form.Text != "Error Report") return false;
                    listed = DialogDriver.All<ListBox>(form).Single().Items.Cast<string>().ToArray();
                    DialogDriver.All<Button>(form).Single(b => b.Text == "Copy To Clipboard").PerformClick();
                    copied = Clipboard.GetText();
                    form.Close();
                    return true;
                });
            }
            finally { File.Move(rfa + ".away", rfa); }

            // Only headings and "count | text" lines are kept. Joist 1's two web blocks each get
            // their own line.
            Assert.Equal(new[]
            {
                "MISSING FAMILY PATH ISSUE", "1 | Melnonia Rimboard",
                "PRODUCTCODES XML ISSUE", "2 | Issue: Joist | The Product Code: MJ999-45 could not be found in the ProductCodes.XML",
                "1 | Issue: Hanger | The Product Code: XH-99 could not be found in the ProductCodes.XML",
                "OTHER ISSUE", "1 | Could not find joist DesignID '1' referenced by web block.", "1 | Could not find joist DesignID '1' referenced by web block.",
            }, listed.Where(l => l.Contains(" | ") || l.EndsWith("ISSUE")));
            Assert.Contains("1 | Melnonia Rimboard", copied);
            Assert.Contains("2 | Issue: Joist | The Product Code: MJ999-45", copied);
        }
    }

    public class FailedMemberTests
    {
        /// <summary>
        /// Returns the distinct non-empty marks of all placed instances, sorted; the ?. skips
        /// instances that have no mark parameter.
        /// </summary>
        static string[] Marks(Document doc) => new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
            .Select(f => f.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString()).Where(m => !string.IsNullOrEmpty(m)).Distinct().OrderBy(m => m).ToArray();

        [Fact]
        public void MembersThatCannotBePlacedAreReportedAndNotRecorded()
        {
            // J1, S3 and R4 end where they start.
            string file = Variant(x =>
            {
                // Setting the second point equal to the first gives each of these three members
                // zero length.
                foreach (string id in new[] { "1", "3", "4" })
                {
                    XElement member = x.Joist(id);
                    member.SetAttributeValue("Point2_x", (string)member.Attribute("Point1_x"));
                    member.SetAttributeValue("Point2_y", (string)member.Attribute("Point1_y"));
                }
            });
            Host host = StartHost();
            string[] listed = null;
            // This step closes every modal form it meets, but counts as done only once the error
            // report has been read. Any earlier box is therefore closed without using the step up.
            host.Import(OpenFile(file), form =>
            {
                if (form.Text == "Error Report") listed = DialogDriver.All<ListBox>(form).Single().Items.Cast<string>().ToArray();
                form.Close();
                return listed != null;
            });
            // J2 alone keeps its length, so its mark is the only one left.
            Assert.Equal(new[] { "J2" }, Marks(host.Doc()));
            // One "Curve length is too small" line appears for each of the three failed members.
            Assert.Equal(3, listed.Count(l => l.Contains("Curve length is too small")));
            // J1 is not recorded, so its web blocks cannot find it.
            Assert.Equal(2, listed.Count(l => l == "1 | Could not find joist DesignID '1' referenced by web block."));
        }

        [Fact]
        public void AFileWithoutJoistsStillPlacesTheOtherMembers()
        {
            // Removes only the Joists element directly under Entities; Single fails unless there
            // is exactly one.
            string file = Variant(x => x.Descendants("Joists").Single(j => j.Parent.Name == "Entities").Remove());
            Host host = StartHost();
            DialogDriver driver = host.Import(OpenFile(file));
            Assert.Equal(new[] { "Open", "Error Report" }, driver.Answered.Select(a => a.Split(':')[0]));
            // S3 and R4 sit outside the removed element, so they are still placed, and the error
            // report is still shown.
            Assert.Equal(new[] { "R4", "S3" }, Marks(host.Doc()));
        }
    }

    public class FloorZoneDeleteTests
    {
        /// <summary>
        /// Ids of the placed structural framing instances, which are the beams the import makes.
        /// </summary>
        static ElementId[] Beams(Document doc) => new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
            .OfCategory(BuiltInCategory.OST_StructuralFraming).ToElementIds().ToArray();

        [Fact]
        public void ImportingAgainAsksToDeleteTheJoistsInTheFloorZone()
        {
            Host host = StartHost();
            // The first import places the five members that the later imports find in the floor
            // zone.
            host.Import(OpenFile(DataFile), Close("Error Report"));
            ElementId[] first = Beams(host.Doc());
            bool progressOpen = false;
            // Before answering, the step records whether the progress window is open while the
            // question is shown.
            DialogDriver yes = host.Import(OpenFile(DataFile), form =>
            {
                progressOpen = Application.OpenForms.Cast<Form>().Any(f => f.Text == "Floor Import Progress");
                return DialogDriver.Click("RvtFloorImport", "Yes")(form);
            }, Close("Error Report"));
            // Index 1 is the question; the file dialog is at index 0.
            Assert.Equal("RvtFloorImport: Found 5 existing joists in the floor zone. Delete them?", yes.Answered[1]);
            Assert.True(progressOpen);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "Floor Import Progress");
            ElementId[] second = Beams(host.Doc());
            Assert.Equal(5, second.Length);
            // After Yes, none of the first import's ids remain: the old members are deleted and
            // new ones are placed.
            Assert.Empty(second.Intersect(first));

            // No skips the deletion. Three dialogs appear: the file dialog, the question and the
            // report. The 5 kept members plus 5 new ones make 10, and all of the second import's
            // ids are among them.
            DialogDriver no = host.Import(OpenFile(DataFile), DialogDriver.Click("RvtFloorImport", "No"), Close("Error Report"));
            Assert.Equal(3, no.Answered.Count);
            Assert.Equal(10, Beams(host.Doc()).Length);
            Assert.Subset(Beams(host.Doc()).ToHashSet(), second.ToHashSet());
        }
    }

    public class DaisyFallbackTests
    {
        [Fact]
        public void WithDaisyXmlAnUnknownHangerFallsBackToGeneric()
        {
            // A Daisy.xml with an empty root is written into the add-in folder, and deleted in
            // finally so other tests do not see it.
            string daisyXml = Path.Combine(AddInFolder, "Daisy.xml");
            File.WriteAllText(daisyXml, "<Daisy/>");
            try
            {
                Host host = StartHost();
                DialogDriver driver = host.Import(OpenFile(DataFile));
                // Only the file dialog is answered: with the fallback, no error report appears.
                Assert.Single(driver.Answered);
                FamilyInstance generic = new FilteredElementCollector(host.Doc()).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                    .Single(f => f.Symbol.FamilyName == "Generic Hanger");
                // Multiplying the position in feet by 304.8 gives it in mm.
                XYZ at = ((LocationPoint)generic.Location).Point * 304.8;   // J1's end, one depth down, within half its width
                // Expects J1's end at x 4950 and z 2560, which is 2800 less the 240 depth. Y may
                // lie anywhere within 1000 ± 22.5, half of the 45 mm width.
                Assert.Equal((4950, 2560), (System.Math.Round(at.X, 6), System.Math.Round(at.Z, 6)));
                Assert.InRange(at.Y, 977.5 - 1e-6, 1022.5 + 1e-6);
                Assert.Equal(3.6, generic.LookupParameter("RequiredHangerCapacity").AsDouble(), 6);
            }
            finally { File.Delete(daisyXml); }
        }
    }
}
