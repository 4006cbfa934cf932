// Stand-in for Autodesk.Revit.Creation of the Revit API (stubs/RevitAPI): the factories reached through
// Document.Create (instances, model curves, floors, openings, groups) and Application.Create (category
// sets and bindings).
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        readonly Autodesk.Revit.DB.Document _doc;
        internal Document(Autodesk.Revit.DB.Document doc) { _doc = doc; }

        /// <summary>A point-based instance; location's Z is taken relative to the level.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            _doc.CheckModifiable();
            return FamilyInstance.Place(_doc, symbol, level, structuralType, location, null);
        }

        /// <summary>A line-based instance (beam, brace) along the curve, in absolute coordinates.</summary>
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            _doc.CheckModifiable();
            if (symbol?.Family != null && symbol.Family.Placement != "Curve")
                throw new System.ArgumentException("The family of the symbol is not line-based.");
            return FamilyInstance.Place(_doc, symbol, level, structuralType, null, curve);
        }

        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane)
        {
            _doc.CheckModifiable();
            var mc = new ModelCurve { Category = _doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines) };
            mc.LevelId = sketchPlane?.LevelId ?? ElementId.InvalidElementId;
            _doc.AddElement(mc);
            mc.Location = new LocationCurve(mc, geometryCurve);
            return mc;
        }

        public Floor NewFloor(CurveArray profile, FloorType floorType, Level level, bool structural, XYZ normal)
        {
            _doc.CheckModifiable();
            return Model.ModelReader.MakeFloor(_doc, floorType, level, Points(profile), structural);
        }

        /// <summary>A floor of the first floor type on the level nearest below the profile.</summary>
        public Floor NewFloor(CurveArray profile, bool structural)
        {
            _doc.CheckModifiable();
            List<XYZ> pts = Points(profile);
            double z = pts.Count > 0 ? pts[0].Z : 0;
            Level level = _doc.Elements.OfType<Level>().Where(l => l.Elevation <= z + 1e-6).OrderByDescending(l => l.Elevation).FirstOrDefault()
                ?? _doc.Elements.OfType<Level>().OrderBy(l => l.Elevation).FirstOrDefault();
            FloorType type = _doc.Elements.OfType<FloorType>().FirstOrDefault();
            return Model.ModelReader.MakeFloor(_doc, type, level, pts, structural);
        }

        /// <summary>An opening cut through a floor along the profile.</summary>
        public Opening NewOpening(Element hostElement, CurveArray profile, bool bPerpendicularFace)
        {
            _doc.CheckModifiable();
            if (!(hostElement is Floor)) throw new System.ArgumentException("The host element must be a floor.");
            return Model.ModelReader.MakeOpening(_doc, hostElement, Points(profile), false, null, 0, 0);
        }

        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            _doc.CheckModifiable();
            List<Element> members = elementIds.Select(_doc.GetElement).ToList();
            if (members.Count == 0 || members.Any(e => e == null)) throw new System.ArgumentException("The elements cannot be grouped.");
            int n = 1;
            while (_doc.Elements.OfType<GroupType>().Any(t => t.Name == "Group " + n)) n++;
            var type = new GroupType();
            type.SetName("Group " + n);
            _doc.AddElement(type);
            var group = new Group { GroupType = type, Category = _doc.Settings.Categories.get_Item(BuiltInCategory.OST_IOSModelGroups) };
            group.MemberIds.AddRange(members.Select(e => e.Id));
            group.LevelId = members.Select(e => e.LevelId).FirstOrDefault(id => id != ElementId.InvalidElementId) ?? ElementId.InvalidElementId;
            _doc.AddElement(group);
            List<XYZ> pts = members.SelectMany(e => e.ExtentPoints()).ToList();
            group.Location = new LocationPoint(group, pts.Count == 0 ? XYZ.Zero
                : new XYZ((pts.Min(p => p.X) + pts.Max(p => p.X)) / 2, (pts.Min(p => p.Y) + pts.Max(p => p.Y)) / 2, pts.Min(p => p.Z)));
            return group;
        }

        static List<XYZ> Points(CurveArray profile)
        {
            var pts = new List<XYZ>();
            for (int i = 0; i < profile.Size; i++) pts.Add(profile[i].GetEndPoint(0));
            return pts;
        }
    }

    public class Application
    {
        internal Application() { }
        public CategorySet NewCategorySet() => new CategorySet();
        public InstanceBinding NewInstanceBinding(CategorySet categorySet) => new InstanceBinding(categorySet);
    }
}
