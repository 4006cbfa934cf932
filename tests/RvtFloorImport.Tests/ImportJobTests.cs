/*
 * Imports the sample data file into the sample house through the host, then checks what was
 * placed. This covers framing members with their family, type, level, ends, mark, phase and
 * justification, as well as hangers, web blocks, hole cutters and what they cut, the JOISTS and
 * FLOOR groups, and the active view's phase. Expectations are written in mm while Revit positions
 * are in feet, so Mm divides by 304.8 and values read back are multiplied by it.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RevitHost;
using Xunit;

namespace RvtFloorImport.Tests
{
    public class ImportJobTests
    {
        /// <summary>
        /// For example, Mm(4950, 1000, 2800) gives about 16.24, 3.28 and 9.19 ft.
        /// </summary>
        static XYZ Mm(double x, double y, double z) => new XYZ(x / 304.8, y / 304.8, z / 304.8);

        [Fact]
        public void ImportFloorPlacesTheDesignOnTheSampleHouse()
        {
            Host host = ImportRun.StartHost();
            Document doc = host.Doc();
            // The steps answer the file dialog and then close the error report, which lists the
            // unknown hanger.
            DialogDriver driver = host.Import(ImportRun.OpenFile(ImportRun.DataFile), ImportRun.Close("Error Report"));
            // Only each answered dialog's title, the text before the first colon, is compared.
            Assert.Equal(new[] { "Open", "Error Report" }, driver.Answered.Select(a => a.Split(':')[0]));

            var placed = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().ToList();
            Level first = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().Single(l => l.Name == "First Floor");
            ElementId floorPhase = new FilteredElementCollector(doc).OfClass(typeof(Phase)).Single(p => p.Name == "Floor installation").Id;

            // Members: family and type of the product, on First Floor, along the file's line, with mark, phase and
            // justification (the file's left, centre, right as Revit's 0, 1, 3).
            var members = placed.Where(f => f.StructuralType == StructuralType.Beam).ToList();
            // Finds a member by both mark and start point, because J2 has two plies with one mark,
            // at y 2000 and 1955. They are 45 mm apart, the width of an MJ 240 x 45.
            void Member(string mark, string family, string type, XYZ p1, XYZ p2, int justification)
            {
                FamilyInstance m = members.Single(f => f.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).AsString() == mark
                    && ((LocationCurve)f.Location).Curve.GetEndPoint(0).IsAlmostEqualTo(p1));
                Assert.Equal(BuiltInCategory.OST_StructuralFraming, (BuiltInCategory)m.Category.Id.IntegerValue);
                Assert.Equal((family, type), (m.Symbol.FamilyName, m.Symbol.Name));
                Assert.Equal(first.Id, m.LevelId);
                Assert.True(((LocationCurve)m.Location).Curve.GetEndPoint(1).IsAlmostEqualTo(p2));
                Assert.Equal(floorPhase, m.get_Parameter(BuiltInParameter.PHASE_CREATED).AsElementId());
                Assert.Equal(justification, m.get_Parameter(BuiltInParameter.Y_JUSTIFICATION).AsInteger());
            }
            // Every joist runs from x 157.5 to x 4950 mm at a height of 2800 mm.
            Member("J1", "Melnonia I-Joist", "MJ 240 x 45", Mm(157.5, 1000, 2800), Mm(4950, 1000, 2800), 1);
            Member("J2", "Melnonia I-Joist", "MJ 240 x 45", Mm(157.5, 2000, 2800), Mm(4950, 2000, 2800), 0);
            Member("J2", "Melnonia I-Joist", "MJ 240 x 45", Mm(157.5, 1955, 2800), Mm(4950, 1955, 2800), 0);
            Member("S3", "Melnonia I-Joist", "MJ 240 x 45", Mm(157.5, 3000, 2800), Mm(4950, 3000, 2800), 3);
            Member("R4", "Melnonia Rimboard", "MR 240 x 47", Mm(5050, 7819, 2800), Mm(9842.5, 7819, 2800), 0);
            // Four joist plies and one rimboard; no other beams are placed.
            Assert.Equal(5, members.Count);
            Assert.Equal("MJ240-45", members.First().LookupParameter("Product Code").AsString());

            // Hangers at the joist ends, one depth below the top (the unknown XH-99 is reported instead).
            var hangers = placed.Where(f => f.Symbol.FamilyName == "Face Fix Hanger").Select(f => ((LocationPoint)f.Location).Point).ToList();
            // Z 2560 is the 2800 top less the 240 mm joist depth. Distances are in feet, so 0.1 is
            // about 30 mm.
            Assert.Equal(4, hangers.Count);
            Assert.All(hangers, p => Assert.Equal(2560, p.Z * 304.8, 3));
            Assert.Contains(hangers, p => p.DistanceTo(Mm(157.5, 1000, 2560)) < 0.1);
            Assert.Contains(hangers, p => p.DistanceTo(Mm(4950, 2000, 2560)) < 0.2);

            // Web blocks beside joist J1, near its start, both sides of the web.
            var blocks = placed.Where(f => f.Symbol.FamilyName == "Generic Web Block").Select(f => ((LocationPoint)f.Location).Point).ToList();
            // The two blocks sit 12.5 mm either side of J1's line at y 1000, and 150 mm past its
            // start at x 157.5, which gives x 307.5.
            Assert.Equal(new[] { 987.5, 1012.5 }, blocks.Select(p => p.Y * 304.8).OrderBy(y => y).Select(y => System.Math.Round(y, 1)));
            Assert.All(blocks, p => Assert.Equal(307.5, p.X * 304.8, 3));

            // Cutters cut both plies of J2: a round one of the hole's radius and a rectangular one each.
            var cutters = placed.Where(f => f.Symbol.Family.Name.EndsWith("HoleCutter")).ToList();
            // Two plies of J2, each cut by one round and one rectangular cutter, make four
            // cutters.
            Assert.Equal(4, cutters.Count);
            // Each cutter must cut exactly one element, and that element's mark must be J2.
            Assert.All(cutters, c => Assert.Equal("J2", doc.GetElement(InstanceVoidCutUtils.GetElementsBeingCut(c).Single())
                .get_Parameter(BuiltInParameter.ALL_MODEL_MARK).AsString()));
            // The Radius parameter is in feet; 50 mm is the radius of a 100 mm hole.
            Assert.All(cutters.Where(c => c.Symbol.FamilyName == "RoundHoleCutter"), c => Assert.Equal(50, c.LookupParameter("Radius").AsDouble() * 304.8, 3));

            // Everything placed is in JOISTS, which sits in FLOOR; the view shows Floor installation.
            var groups = new FilteredElementCollector(doc).OfClass(typeof(Group)).Cast<Group>().ToList();
            Group joists = groups.Single(g => g.GroupType.Name == "JOISTS");
            // Both sides are sorted, so the order of placement and of group members does not
            // matter.
            Assert.Equal(placed.Select(f => f.Id).OrderBy(i => i.IntegerValue), joists.GetMemberIds().OrderBy(i => i.IntegerValue));
            // FLOOR's only member is the JOISTS group itself.
            Assert.Equal(new[] { joists.Id }, groups.Single(g => g.GroupType.Name == "FLOOR").GetMemberIds());
            Assert.Equal(floorPhase, doc.ActiveView.get_Parameter(BuiltInParameter.VIEW_PHASE).AsElementId());
            host.Shutdown();
        }
    }
}
