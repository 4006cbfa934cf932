// Stand-in for Autodesk.Revit.DB host objects of the Revit API (stubs/RevitAPI): walls, floors and their
// types with compound structures, openings (floor and shaft), and HostObjectUtils. Walls and floors have
// prism geometry built from their plan outline (Solid.CreatePrism).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class HostObject : Element
    {
        internal HostObject() { }
    }

    public class HostObjAttributes : ElementType
    {
        CompoundStructure _structure;
        internal HostObjAttributes() { }

        public CompoundStructure GetCompoundStructure() => _structure?.Copy();

        public void SetCompoundStructure(CompoundStructure structure)
        {
            Document?.CheckModifiable();
            CompoundStructure old = _structure;
            _structure = structure?.Copy();
            Document?.RecordUndo(() => _structure = old);
        }

        internal CompoundStructure Structure { get => _structure; set => _structure = value; }

        internal override Element CopyInto(Document destination)
        {
            var copy = (HostObjAttributes)base.CopyInto(destination);
            copy._structure = _structure?.Copy();
            return copy;
        }
        internal double StructureWidth => _structure?.GetWidth() ?? 0;
    }

    public class WallType : HostObjAttributes
    {
        internal WallType() { }
        public WallFunction Function { get; set; } = WallFunction.Exterior;
        public double Width => StructureWidth;
        /// <summary>
        /// Every wall type reports Basic Wall here, whereas Revit also gives Curtain Wall or
        /// Stacked Wall for those kinds of type.
        /// </summary>
        public override string FamilyName => "Basic Wall";
    }

    public class FloorType : HostObjAttributes
    {
        internal FloorType() { }
        public override string FamilyName => "Floor";
    }

    public class CompoundStructureLayer
    {
        public CompoundStructureLayer(double width, MaterialFunctionAssignment function, ElementId materialId)
        {
            Width = width; Function = function; MaterialId = materialId ?? ElementId.InvalidElementId;
        }
        public double Width { get; set; }
        public MaterialFunctionAssignment Function { get; set; }
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
        public int LayerId { get; internal set; }
        internal CompoundStructureLayer Copy() => new CompoundStructureLayer(Width, Function, MaterialId) { LayerId = LayerId };
    }

    /// <summary>Layers of a wall or floor type, exterior (top) to interior (bottom).</summary>
    public class CompoundStructure
    {
        List<CompoundStructureLayer> _layers = new List<CompoundStructureLayer>();
        internal CompoundStructure() { }

        public static CompoundStructure CreateSimpleCompoundStructure(IList<CompoundStructureLayer> layers)
        {
            var cs = new CompoundStructure();
            cs.SetLayers(layers);
            return cs;
        }

        public IList<CompoundStructureLayer> GetLayers() => _layers.Select(l => l.Copy()).ToList();

        public void SetLayers(IList<CompoundStructureLayer> layers)
        {
            _layers = layers.Select(l => l.Copy()).ToList();
            for (int i = 0; i < _layers.Count; i++) _layers[i].LayerId = i;
        }

        public double GetWidth() => _layers.Sum(l => l.Width);
        public void SetLayerWidth(int layerIdx, double width) => _layers[layerIdx].Width = width;

        internal CompoundStructure Copy() => CreateSimpleCompoundStructure(_layers);

        /// <summary>Distances from the exterior face to the core's two faces (core = first to last structure layer).</summary>
        internal void CoreBounds(out double exteriorSide, out double interiorSide)
        {
            // The core here runs from the first to the last layer whose function is Structure,
            // whereas Revit bounds the core with explicit shell-layer counts that do not depend on
            // layer functions.
            int first = _layers.FindIndex(l => l.Function == MaterialFunctionAssignment.Structure);
            int last = _layers.FindLastIndex(l => l.Function == MaterialFunctionAssignment.Structure);
            if (first < 0) { exteriorSide = 0; interiorSide = GetWidth(); return; }
            exteriorSide = _layers.Take(first).Sum(l => l.Width);
            interiorSide = _layers.Take(last + 1).Sum(l => l.Width);
        }
    }

    public class Wall : HostObject
    {
        internal Wall() { }
        public WallType WallType { get; internal set; }
        public double Width => WallType?.Width ?? 0;
        public bool Flipped { get; internal set; }
        public override string Name { get => WallType?.Name ?? ""; set => base.Name = value; }

        /// <summary>The exterior direction: left of the location line, right when flipped (walls drawn clockwise face out).</summary>
        public XYZ Orientation
        {
            get
            {
                Curve c = ((LocationCurve)Location).Curve;
                XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1);
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                return Flipped ? new XYZ(dy / len, -dx / len, 0) : new XYZ(-dy / len, dx / len, 0);
            }
        }

        double BaseZ => ((Document.GetElement(LevelId) as Level)?.Elevation ?? 0) + get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble();
        double Height => get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble();

        /// <summary>The plan footprint: the location line offset to the exterior and interior faces per the location line (key reference) setting.</summary>
        internal List<XYZ> Footprint()
        {
            Curve c = ((LocationCurve)Location).Curve;
            XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1), n = Orientation;
            double w = Width, ext;
            CompoundStructure cs = WallType?.Structure ?? new CompoundStructure();
            cs.CoreBounds(out double coreExt, out double coreInt);
            switch (get_Parameter(BuiltInParameter.WALL_KEY_REF_PARAM).AsInteger())
            {
                case 1: ext = (coreExt + coreInt) / 2; break;   // core centreline
                case 2: ext = 0; break;                         // finish face: exterior
                case 3: ext = w; break;                         // finish face: interior
                case 4: ext = coreExt; break;                   // core face: exterior
                case 5: ext = coreInt; break;                   // core face: interior
                default: ext = w / 2; break;                    // wall centreline
            }
            double inn = ext - w;
            return new List<XYZ>
            {
                new XYZ(a.X + n.X * ext, a.Y + n.Y * ext, 0), new XYZ(b.X + n.X * ext, b.Y + n.Y * ext, 0),
                new XYZ(b.X + n.X * inn, b.Y + n.Y * inn, 0), new XYZ(a.X + n.X * inn, a.Y + n.Y * inn, 0),
            };
        }

        /// <summary>
        /// The geometry is one prism built from the straight footprint between the end points, so a
        /// curved wall comes out straight and joins are ignored, unlike Revit's computed wall
        /// geometry.
        /// </summary>
        internal override IEnumerable<GeometryObject> GeometryObjects() =>
            new GeometryObject[] { Solid.CreatePrism(new List<IList<XYZ>> { Footprint() }, BaseZ, BaseZ + Height) };

        internal override IEnumerable<XYZ> ExtentPoints() =>
            Footprint().SelectMany(p => new[] { new XYZ(p.X, p.Y, BaseZ), new XYZ(p.X, p.Y, BaseZ + Height) });
    }

    public class Floor : HostObject
    {
        internal List<XYZ> Outline = new List<XYZ>();
        internal Floor() { }

        public FloorType FloorType { get; internal set; }
        public override string Name { get => FloorType?.Name ?? ""; set => base.Name = value; }
        internal double Thickness => FloorType?.StructureWidth ?? 0;
        /// <summary>
        /// The top is the level's elevation with no height offset applied, unlike Revit, where a
        /// floor's offset from its level raises or lowers it.
        /// </summary>
        internal double TopZ => (Document.GetElement(LevelId) as Level)?.Elevation ?? 0;

        /// <summary>Plan loops cutting the floor: its hosted openings and the shafts passing its top.</summary>
        internal IEnumerable<IList<XYZ>> Holes() => Document.Elements.OfType<Opening>()
            .Where(o => o.Host == this || (o.Host == null && o.IsShaft && o.BottomZ <= TopZ && TopZ <= o.TopZ))
            .Select(o => (IList<XYZ>)o.Outline);

        internal override IEnumerable<GeometryObject> GeometryObjects()
        {
            var loops = new List<IList<XYZ>> { Outline };
            loops.AddRange(Holes());
            return new GeometryObject[] { Solid.CreatePrism(loops, TopZ - Thickness, TopZ) };
        }

        internal override IEnumerable<XYZ> ExtentPoints() =>
            Outline.SelectMany(p => new[] { new XYZ(p.X, p.Y, TopZ - Thickness), new XYZ(p.X, p.Y, TopZ) });

        internal override void Translate(XYZ t)
        {
            List<XYZ> old = Outline;
            Outline = Outline.Select(p => new XYZ(p.X + t.X, p.Y + t.Y, p.Z)).ToList();
            Document.RecordUndo(() => Outline = old);
        }

        internal override void RotateAbout(XYZ origin, XYZ axis, double angle)
        {
            List<XYZ> old = Outline;
            Outline = Outline.Select(p => Location.RotatePoint(p, origin, axis, angle)).ToList();
            Document.RecordUndo(() => Outline = old);
        }
    }

    public class Opening : Element
    {
        internal List<XYZ> Outline = new List<XYZ>();
        internal bool IsShaft;
        internal Opening() { }

        public Element Host { get; internal set; }
        public bool IsRectBoundary { get; internal set; }

        /// <summary>Two opposite corners of the outline's box (meaningful when IsRectBoundary).</summary>
        public IList<XYZ> BoundaryRect => new List<XYZ>
        {
            new XYZ(Outline.Min(p => p.X), Outline.Min(p => p.Y), BottomZ),
            new XYZ(Outline.Max(p => p.X), Outline.Max(p => p.Y), BottomZ),
        };

        public CurveArray BoundaryCurves
        {
            get
            {
                var array = new CurveArray();
                double z = BottomZ;
                for (int i = 0; i < Outline.Count; i++)
                {
                    XYZ a = Outline[i], b = Outline[(i + 1) % Outline.Count];
                    array.Append(Line.CreateBound(new XYZ(a.X, a.Y, z), new XYZ(b.X, b.Y, z)));
                }
                return array;
            }
        }

        internal double BottomZ => IsShaft
            ? ((Document.GetElement(LevelId) as Level)?.Elevation ?? 0) + get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble()
            : (Host as Floor)?.TopZ ?? 0;

        internal double TopZ => IsShaft ? BottomZ + get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble() : BottomZ;

        internal override IEnumerable<XYZ> ExtentPoints() =>
            Outline.SelectMany(p => new[] { new XYZ(p.X, p.Y, BottomZ), new XYZ(p.X, p.Y, TopZ) });
    }

    public static class HostObjectUtils
    {
        /// <summary>References to the upward-facing planar faces of the host's geometry.</summary>
        public static IList<Reference> GetTopFaces(HostObject hostObject) => FacesWhere(hostObject, z => z > 0.999);

        /// <summary>
        /// Only planar faces whose normal has a Z above 0.999 count, so a sloped or curved top
        /// yields no reference, whereas Revit returns such top faces too.
        /// </summary>
        static IList<Reference> FacesWhere(HostObject host, Func<double, bool> normalZ)
        {
            var refs = new List<Reference>();
            foreach (GeometryObject g in host.GeometryObjects() ?? Enumerable.Empty<GeometryObject>())
            {
                if (!(g is Solid solid)) continue;
                foreach (Face f in solid.Faces)
                {
                    if (f is PlanarFace pf && normalZ(pf.FaceNormal.Z))
                    {
                        Reference r = pf.Reference;
                        r.ElementId = host.Id;
                        refs.Add(r);
                    }
                }
            }
            return refs;
        }
    }
}
