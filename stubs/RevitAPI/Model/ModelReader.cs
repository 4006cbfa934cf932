// Stand-in for Revit's project file reading (stubs/RevitAPI): Application.OpenDocumentFile and
// UIApplication.OpenAndActivateDocument read a model file, plain XML of the stand-in's own design.
//
// Model file format (all lengths in feet, points "x,y,z", plan outlines "x,y x,y x,y ..." closed implicitly;
// elements are created in file order, so element ids and unique ids are the same on every open):
//
// <Model Guid="8b1f0e2c-...">                       Guid: optional; the first five parts of every UniqueId
//                                                   (default: derived from the file name).
//   <ProjectInformation Name="..." Number="..." Client="..." />
//   <Phase Name="Existing" />                       phases in order (default: Existing, New Construction)
//   <Level Name="Ground Floor" Elevation="0" />
//   <Material Name="Masonry - Brick" />
//   <WallType Name="..." Function="Exterior|Interior">
//     <Layer Function="Finish1|Finish2|Structure|Substrate|Insulation|Membrane" Width="0.041" Material="..." />
//   </WallType>                                     layers exterior -> interior (CompoundStructure.GetLayers order)
//   <FloorType Name="..."> <Layer .../> </FloorType>  layers top -> bottom; thickness = sum of widths
//   <Wall Type="..." Level="..." Start="x,y,z" End="x,y,z" BaseOffset="0" Height="9.19"
//         Flipped="false" LocationLine="0" />      LocationLine = WALL_KEY_REF_PARAM: 0 wall centreline,
//                                                   1 core centreline, 2/3 finish face ext/int, 4/5 core face
//                                                   ext/int. Exterior side: left of Start->End (right when
//                                                   flipped). The location line's Z is level + BaseOffset.
//   <Floor Type="..." Level="..." Structural="false" Thickness="0.8" Outline="x,y x,y ...">
//     <Opening Outline="x,y x,y ..." />            floor opening hosted by this floor (Rect="true": IsRectBoundary)
//   </Floor>                                        Thickness: optional; makes/uses a one-layer type "Type"
//                                                   when the named FloorType is not declared.
//   <Shaft BaseLevel="..." TopLevel="..." BaseOffset="0" TopOffset="0" Outline="..." />  (or Height= instead of TopLevel)
//   <Pipe Level="..." Start="x,y,z" End="x,y,z" Diameter="0.328" />
//   <ViewPlan Level="..." Name="..." Phase="New Construction" Active="true" />
//                                                   default: one plan per level, phase = last phase, the
//                                                   first plan active
//   <DesignOption Name="..." Primary="true" />      any element may say DesignOption="name" (declared earlier)
// </Model>
// Any element may hold <Parameter BuiltIn="BUILT_IN_NAME" Value="..." /> or
// <Parameter Name="..." Value="..." StorageType="Double|Integer|String" /> children.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.Model
{
    internal static class ModelReader
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static Document Read(Autodesk.Revit.ApplicationServices.Application app, string path)
        {
            string full = Path.GetFullPath(path);
            if (!File.Exists(full)) throw new FileNotFoundException("The model file does not exist.", full);
            XElement root;
            using (var stream = File.OpenRead(full)) root = XDocument.Load(stream).Root;
            string title = Path.GetFileNameWithoutExtension(full);
            // Unlike Revit, whose unique ids do not come from the file name, this takes an MD5
            // hash of the title when Guid is absent, so two files with the same name share the
            // prefix.
            Guid episode = root.Attribute("Guid") != null ? new Guid((string)root.Attribute("Guid"))
                : new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(title)));
            var doc = new Document(app, full, title, episode) { Loading = true };
            try { Populate(doc, root); }
            finally { doc.Loading = false; }
            return doc;
        }

        static void Populate(Document doc, XElement root)
        {
            // Types every project has.
            var planType = new ViewFamilyType { ViewFamily = ViewFamily.FloorPlan };
            planType.SetName("Floor Plan");
            doc.AddElement(planType);
            var pipeType = new PipeType();
            pipeType.SetName("Standard");
            doc.AddElement(pipeType);
            var system = new PipingSystemType { SystemClassification = MEPSystemClassification.DomesticColdWater };
            system.SetName("Domestic Cold Water");
            doc.AddElement(system);

            if (!root.Elements("Phase").Any())
                foreach (string name in new[] { "Existing", "New Construction" }) AddNamed(doc, new Phase(), name, BuiltInCategory.OST_Phases);

            foreach (XElement x in root.Elements())
            {
                Element e = null;
                switch (x.Name.LocalName)
                {
                    case "ProjectInformation":
                        var info = new ProjectInfo { ClientName = Str(x, "Client") };
                        e = AddNamed(doc, info, "Project Information", BuiltInCategory.OST_ProjectInformation);
                        info.AddParameter(BuiltInParameter.PROJECT_NAME, Str(x, "Name"));
                        info.AddParameter(BuiltInParameter.PROJECT_NUMBER, Str(x, "Number"));
                        info.AddParameter(BuiltInParameter.AUTO_PROJECT_APPROVED_BY_2, "");
                        break;
                    case "Phase": e = AddNamed(doc, new Phase(), Str(x, "Name"), BuiltInCategory.OST_Phases); break;
                    case "Level": e = Level.Make(doc, Str(x, "Name"), Num(x, "Elevation")); break;
                    case "Material": e = AddNamed(doc, new Material(), Str(x, "Name"), BuiltInCategory.OST_Materials); break;
                    case "DesignOption":
                        e = AddNamed(doc, new DesignOption { IsPrimary = Bool(x, "Primary") }, Str(x, "Name"), BuiltInCategory.OST_DesignOptions);
                        break;
                    case "WallType":
                        var wt = new WallType { Function = (WallFunction)Enum.Parse(typeof(WallFunction), Str(x, "Function", "Exterior")), Structure = Layers(doc, x) };
                        e = AddNamed(doc, wt, Str(x, "Name"), BuiltInCategory.OST_Walls);
                        break;
                    case "FloorType":
                        e = AddNamed(doc, new FloorType { Structure = Layers(doc, x) }, Str(x, "Name"), BuiltInCategory.OST_Floors);
                        break;
                    case "Wall":
                        e = MakeWall(doc, Find<WallType>(doc, Str(x, "Type")), LevelOf(doc, Str(x, "Level")), Pt(Str(x, "Start")), Pt(Str(x, "End")),
                            Num(x, "BaseOffset"), Num(x, "Height"), Bool(x, "Flipped"), (int)Num(x, "LocationLine"));
                        break;
                    case "Floor":
                        string typeName = Str(x, "Type", "Generic Floor");
                        FloorType ft = doc.Elements.OfType<FloorType>().FirstOrDefault(t => t.Name == typeName);
                        if (ft == null)
                        {
                            ft = new FloorType { Structure = CompoundStructure.CreateSimpleCompoundStructure(new[] {
                                new CompoundStructureLayer(Num(x, "Thickness", 1.0), MaterialFunctionAssignment.Structure, ElementId.InvalidElementId) }) };
                            AddNamed(doc, ft, typeName, BuiltInCategory.OST_Floors);
                        }
                        Floor floor = MakeFloor(doc, ft, LevelOf(doc, Str(x, "Level")), Outline(Str(x, "Outline")), Bool(x, "Structural"));
                        e = floor;
                        Common(doc, floor, x);
                        foreach (XElement o in x.Elements("Opening"))
                        {
                            Opening opening = MakeOpening(doc, floor, Outline(Str(o, "Outline")), false, null, 0, 0);
                            opening.IsRectBoundary = Bool(o, "Rect");
                            Common(doc, opening, o);
                        }
                        continue;
                    case "Shaft":
                        Level bottom = LevelOf(doc, Str(x, "BaseLevel"));
                        double baseOffset = Num(x, "BaseOffset");
                        double height = x.Attribute("TopLevel") != null
                            ? LevelOf(doc, Str(x, "TopLevel")).Elevation + Num(x, "TopOffset") - bottom.Elevation - baseOffset
                            : Num(x, "Height");
                        e = MakeOpening(doc, null, Outline(Str(x, "Outline")), true, bottom, baseOffset, height);
                        break;
                    case "Pipe":
                        e = Pipe.Make(doc, pipeType, LevelOf(doc, Str(x, "Level")), Pt(Str(x, "Start")), Pt(Str(x, "End")), Num(x, "Diameter", 100 / 304.8));
                        break;
                    case "ViewPlan":
                        Level vl = LevelOf(doc, Str(x, "Level"));
                        ElementId phase = x.Attribute("Phase") != null ? Find<Phase>(doc, Str(x, "Phase")).Id
                            : doc.Elements.OfType<Phase>().LastOrDefault()?.Id ?? ElementId.InvalidElementId;
                        ViewPlan view = ViewPlan.Make(doc, Str(x, "Name", vl.Name), vl, phase);
                        if (Bool(x, "Active") || doc.ActiveView == null) doc.ActiveView = view;
                        e = view;
                        break;
                    default:
                        throw new InvalidDataException("Model file: unknown element <" + x.Name.LocalName + ">.");
                }
                Common(doc, e, x);
            }

            if (doc.ProjectInformation == null)
            {
                var info = new ProjectInfo();
                AddNamed(doc, info, "Project Information", BuiltInCategory.OST_ProjectInformation);
                info.AddParameter(BuiltInParameter.PROJECT_NAME, "");
                info.AddParameter(BuiltInParameter.PROJECT_NUMBER, "");
                info.AddParameter(BuiltInParameter.AUTO_PROJECT_APPROVED_BY_2, "");
            }
            if (!root.Elements("ViewPlan").Any())
            {
                ElementId phase = doc.Elements.OfType<Phase>().LastOrDefault()?.Id ?? ElementId.InvalidElementId;
                foreach (Level l in doc.Elements.OfType<Level>().OrderBy(l => l.Elevation).ToList())
                {
                    ViewPlan view = ViewPlan.Make(doc, l.Name, l, phase);
                    if (doc.ActiveView == null) doc.ActiveView = view;
                }
            }
        }

        #region Element makers (shared with Creation.Document)
        internal static Wall MakeWall(Document doc, WallType type, Level level, XYZ start, XYZ end, double baseOffset, double height, bool flipped, int locationLine)
        {
            var wall = new Wall { WallType = type, Flipped = flipped, Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls) };
            wall.LevelId = level.Id;
            doc.AddElement(wall);
            double z = level.Elevation + baseOffset;
            wall.Location = new LocationCurve(wall, Line.CreateBound(new XYZ(start.X, start.Y, z), new XYZ(end.X, end.Y, z)));
            wall.AddComputed(BuiltInParameter.WALL_BASE_CONSTRAINT, () => wall.LevelId, v => wall.LevelId = (ElementId)v);
            wall.AddParameter(BuiltInParameter.WALL_BASE_OFFSET, baseOffset);
            wall.AddParameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM, height);
            wall.AddParameter(BuiltInParameter.WALL_KEY_REF_PARAM, locationLine);
            AddInstanceParameters(doc, wall);
            return wall;
        }

        internal static Floor MakeFloor(Document doc, FloorType type, Level level, List<XYZ> outline, bool structural)
        {
            if (level == null) throw new ArgumentException("The floor has no level.");
            var floor = new Floor { FloorType = type, Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors) };
            floor.Outline = outline.Select(p => new XYZ(p.X, p.Y, 0)).ToList();
            floor.LevelId = level.Id;
            doc.AddElement(floor);
            floor.Location = new Location(floor);
            floor.AddParameter(BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL, structural ? 1 : 0);
            floor.AddComputed(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM, () => floor.Thickness);
            AddInstanceParameters(doc, floor);
            return floor;
        }

        internal static Opening MakeOpening(Document doc, Element host, List<XYZ> outline, bool shaft, Level baseLevel, double baseOffset, double height)
        {
            var opening = new Opening
            {
                Host = host, IsShaft = shaft,
                Outline = outline.Select(p => new XYZ(p.X, p.Y, 0)).ToList(),
                Category = doc.Settings.Categories.get_Item(shaft ? BuiltInCategory.OST_ShaftOpening : BuiltInCategory.OST_FloorOpening),
            };
            opening.SetName(shaft ? "Shaft Opening" : "Floor Opening");
            if (shaft) opening.LevelId = baseLevel.Id;
            doc.AddElement(opening);
            if (shaft)
            {
                opening.AddParameter(BuiltInParameter.WALL_BASE_OFFSET, baseOffset);
                opening.AddParameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM, height);
            }
            AddInstanceParameters(doc, opening);
            return opening;
        }

        static void AddInstanceParameters(Document doc, Element e)
        {
            e.AddParameter(BuiltInParameter.PHASE_CREATED, doc.DefaultPhaseId());
            e.AddParameter(BuiltInParameter.PHASE_DEMOLISHED, ElementId.InvalidElementId);
            e.AddParameter(BuiltInParameter.ALL_MODEL_MARK, "");
            e.AddParameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, "");
        }
        #endregion

        static T AddNamed<T>(Document doc, T e, string name, BuiltInCategory category) where T : Element
        {
            e.SetName(name);
            e.Category = doc.Settings.Categories.get_Item(category);
            return doc.AddElement(e);
        }

        /// <summary>DesignOption attribute and Parameter children, allowed on every element.</summary>
        static void Common(Document doc, Element e, XElement x)
        {
            if (x.Attribute("DesignOption") != null) e.DesignOptionId = Find<DesignOption>(doc, Str(x, "DesignOption")).Id;
            foreach (XElement p in x.Elements("Parameter"))
            {
                string value = Str(p, "Value");
                if (p.Attribute("BuiltIn") != null)
                {
                    var bip = (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), Str(p, "BuiltIn"));
                    Parameter existing = e.get_Parameter(bip);
                    if (existing != null) existing.Assign(Parse(existing.StorageType, value));
                    else e.AddParameter(bip, Parse(BuiltInParameters.Storage(bip), value));
                }
                else
                {
                    var st = (StorageType)Enum.Parse(typeof(StorageType), Str(p, "StorageType", "Double"));
                    e.AddNamedParameter(Str(p, "Name"), st, Parse(st, value));
                }
            }
        }

        internal static object Parse(StorageType st, string value)
        {
            switch (st)
            {
                case StorageType.Double: return double.Parse(value, Inv);
                case StorageType.Integer: return value == "true" ? 1 : value == "false" ? 0 : int.Parse(value, Inv);
                case StorageType.ElementId: return new ElementId(int.Parse(value, Inv));
                default: return value;
            }
        }

        static CompoundStructure Layers(Document doc, XElement x) =>
            CompoundStructure.CreateSimpleCompoundStructure(x.Elements("Layer").Select(l => new CompoundStructureLayer(
                Num(l, "Width"),
                (MaterialFunctionAssignment)Enum.Parse(typeof(MaterialFunctionAssignment), Str(l, "Function", "Structure")),
                l.Attribute("Material") != null ? Find<Material>(doc, Str(l, "Material")).Id : ElementId.InvalidElementId)).ToList());

        static T Find<T>(Document doc, string name) where T : Element =>
            doc.Elements.OfType<T>().FirstOrDefault(e => e.Name == name)
            ?? throw new InvalidDataException("Model file: no " + typeof(T).Name + " named \"" + name + "\".");

        static Level LevelOf(Document doc, string name) => Find<Level>(doc, name);

        static string Str(XElement x, string name, string dflt = "") => (string)x.Attribute(name) ?? dflt;
        static double Num(XElement x, string name, double dflt = 0) => x.Attribute(name) == null ? dflt : double.Parse((string)x.Attribute(name), Inv);
        static bool Bool(XElement x, string name) => x.Attribute(name) != null && bool.Parse((string)x.Attribute(name));

        static XYZ Pt(string s)
        {
            double[] v = s.Split(',').Select(t => double.Parse(t.Trim(), Inv)).ToArray();
            return new XYZ(v[0], v[1], v.Length > 2 ? v[2] : 0);
        }

        static List<XYZ> Outline(string s) =>
            s.Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(Pt).ToList();
    }
}
