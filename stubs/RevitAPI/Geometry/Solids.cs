// Stand-in for the Revit API (stubs/RevitAPI): element geometry, solids (vertical prisms), faces, edges and references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
        internal GeometryObject() { }
    }

    /// <summary>The geometry of an element (<c>Element.get_Geometry</c>).</summary>
    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        readonly List<GeometryObject> _objects;

        internal GeometryElement(IEnumerable<GeometryObject> objects) { _objects = objects.ToList(); }

        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Options { }

    /// <summary>Points at a geometry object of an element. The model part of the stand-in adds
    /// <c>ElementId</c> in its own part of this class.</summary>
    public partial class Reference
    {
        internal Reference(GeometryObject target) { Target = target; }

        internal GeometryObject Target { get; }
    }

    public class SolidCurveIntersectionOptions { }

    public class SolidCurveIntersection
    {
        internal SolidCurveIntersection(int segmentCount) { SegmentCount = segmentCount; }

        /// <summary>The number of pieces of the curve that lie inside the solid.</summary>
        public int SegmentCount { get; }
    }

    /// <summary>A vertical prism: plan loops (outer boundary counterclockwise, holes clockwise)
    /// extruded from bottom to top.</summary>
    public class Solid : GeometryObject
    {
        readonly List<List<XYZ>> _loops;
        readonly double _bottom, _top;

        Solid(List<List<XYZ>> loops, double bottom, double top) { _loops = loops; _bottom = bottom; _top = top; }

        public FaceArray Faces { get; } = new FaceArray();

        /// <summary>Builds a prism from plan polygons: the first loop is the outer boundary, the
        /// others holes; Z values are ignored and either orientation is accepted. The top face has
        /// normal +Z and lists the outer loop first. Every edge has face 0 and face 1; its curve
        /// runs counterclockwise around face 0 (seen against that face's normal).</summary>
        internal static Solid CreatePrism(IList<IList<XYZ>> loops, double bottomZ, double topZ)
        {
            if (loops == null || loops.Count == 0) throw new ArgumentException("No boundary loop.", nameof(loops));
            if (topZ - bottomZ < Curve.ShortCurveTolerance) throw new ArgumentException("The prism has no height.");

            var plan = new List<List<XYZ>>();
            foreach (IList<XYZ> loop in loops)
            {
                List<XYZ> pts = loop.Select(p => new XYZ(p.X, p.Y, 0)).ToList();
                if (pts.Count > 1 && pts[0].IsAlmostEqualTo(pts[pts.Count - 1])) pts.RemoveAt(pts.Count - 1);
                if (pts.Count < 3) throw new ArgumentException("A boundary loop has fewer than three points.", nameof(loops));
                if ((SignedArea(pts) > 0) != (plan.Count == 0)) pts.Reverse();
                plan.Add(pts);
            }

            var solid = new Solid(plan, bottomZ, topZ);
            XYZ o = plan[0][0];
            var top = new PlanarFace(new XYZ(o.X, o.Y, topZ), XYZ.BasisX, XYZ.BasisY);
            var bottom = new PlanarFace(new XYZ(o.X, o.Y, bottomZ), XYZ.BasisX, -XYZ.BasisY);
            solid.Faces.Append(top);
            solid.Faces.Append(bottom);

            foreach (List<XYZ> pts in plan)
            {
                int n = pts.Count;
                XYZ Top(int i) => new XYZ(pts[i % n].X, pts[i % n].Y, topZ);
                XYZ Bottom(int i) => new XYZ(pts[i % n].X, pts[i % n].Y, bottomZ);

                var sides = new PlanarFace[n];
                for (int i = 0; i < n; i++)
                    sides[i] = new PlanarFace(Bottom(i), (pts[(i + 1) % n] - pts[i]).Normalize(), XYZ.BasisZ);

                var topEdges = new Edge[n];
                var bottomEdges = new Edge[n];
                var verticalEdges = new Edge[n];   // at point i, going up
                for (int i = 0; i < n; i++)
                {
                    topEdges[i] = new Edge(Line.CreateBound(Top(i), Top(i + 1)), top, sides[i]);
                    bottomEdges[i] = new Edge(Line.CreateBound(Bottom(i + 1), Bottom(i)), bottom, sides[i]);
                    verticalEdges[i] = new Edge(Line.CreateBound(Bottom(i), Top(i)), sides[(i + n - 1) % n], sides[i]);
                }

                top.EdgeLoops.Append(new EdgeArray(topEdges));
                bottom.EdgeLoops.Append(new EdgeArray(bottomEdges.Reverse()));
                for (int i = 0; i < n; i++)
                {
                    sides[i].EdgeLoops.Append(new EdgeArray(new[] { bottomEdges[i], verticalEdges[(i + 1) % n], topEdges[i], verticalEdges[i] }));
                    solid.Faces.Append(sides[i]);
                }
            }
            return solid;
        }

        static double SignedArea(IList<XYZ> pts)
        {
            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYZ p = pts[i], q = pts[(i + 1) % pts.Count];
                area += p.X * q.Y - q.X * p.Y;
            }
            return area / 2;
        }

        bool Contains(XYZ p)
        {
            if (p.Z <= _bottom || p.Z >= _top) return false;
            bool inside = false;   // even-odd rule over all loops
            foreach (List<XYZ> pts in _loops)
                for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                    if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) &&
                        p.X < pts[j].X + (p.Y - pts[j].Y) * (pts[i].X - pts[j].X) / (pts[i].Y - pts[j].Y))
                        inside = !inside;
            return inside;
        }

        /// <summary>Counts the pieces of the curve inside the solid.</summary>
        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options)
        {
            IList<XYZ> pts = curve.Tessellate();
            int count = 0;
            bool wasInside = false;
            for (int k = 1; k < pts.Count; k++)
            {
                XYZ p = pts[k - 1], v = pts[k] - p;
                // Parameters along p + t v where the segment crosses a side or the top or bottom plane.
                var ts = new List<double> { 0, 1 };
                if (Math.Abs(v.Z) > 1.0e-12) { ts.Add((_bottom - p.Z) / v.Z); ts.Add((_top - p.Z) / v.Z); }
                foreach (List<XYZ> loop in _loops)
                    for (int i = 0; i < loop.Count; i++)
                    {
                        XYZ a = loop[i], e = loop[(i + 1) % loop.Count] - a, w = a - p;
                        double den = v.X * e.Y - v.Y * e.X;
                        if (Math.Abs(den) < 1.0e-12) continue;
                        double s = (w.X * v.Y - w.Y * v.X) / den;
                        if (s >= 0 && s <= 1) ts.Add((w.X * e.Y - w.Y * e.X) / den);
                    }
                List<double> cuts = ts.Where(t => t >= 0 && t <= 1).OrderBy(t => t).ToList();
                for (int i = 1; i < cuts.Count; i++)
                {
                    if (cuts[i] - cuts[i - 1] < 1.0e-12) continue;
                    bool inside = Contains(p + (cuts[i - 1] + cuts[i]) / 2 * v);
                    if (inside && !wasInside) count++;
                    wasInside = inside;
                }
            }
            return new SolidCurveIntersection(count);
        }
    }

    public class FaceArray : IEnumerable
    {
        readonly List<Face> _faces = new List<Face>();

        internal void Append(Face face) => _faces.Add(face);
        public IEnumerator GetEnumerator() => _faces.GetEnumerator();
    }

    public abstract class Face : GeometryObject
    {
        internal Face() { Reference = new Reference(this); }

        public Reference Reference { get; }

        /// <summary>Outer loop first, then the holes; each runs counterclockwise (outer) or
        /// clockwise (holes) seen against the face normal.</summary>
        public EdgeArrayArray EdgeLoops { get; } = new EdgeArrayArray();

        public abstract double Area { get; }
        public abstract XYZ Evaluate(UV uv);
        public abstract BoundingBoxUV GetBoundingBox();
    }

    public class PlanarFace : Face
    {
        internal PlanarFace(XYZ origin, XYZ xVector, XYZ yVector)
        {
            Origin = origin; XVector = xVector; YVector = yVector;
            FaceNormal = xVector.CrossProduct(yVector).Normalize();
        }

        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public XYZ FaceNormal { get; }

        public override XYZ Evaluate(UV uv) => Origin + uv.U * XVector + uv.V * YVector;

        UV Project(XYZ point) => new UV((point - Origin).DotProduct(XVector), (point - Origin).DotProduct(YVector));

        // The loop points in UV, each edge taken in the direction the loop runs around this face.
        IEnumerable<List<UV>> LoopsUV()
        {
            foreach (EdgeArray loop in EdgeLoops)
            {
                var uvs = new List<UV>();
                foreach (Edge edge in loop)
                {
                    List<XYZ> pts = edge.Tessellate().ToList();
                    if (edge.GetFace(0) != this) pts.Reverse();
                    uvs.AddRange(pts.Take(pts.Count - 1).Select(Project));
                }
                yield return uvs;
            }
        }

        public override double Area
        {
            get
            {
                // Holes run the other way, so the signed areas add up to the net area.
                double area = 0;
                foreach (List<UV> uvs in LoopsUV())
                    for (int i = 0; i < uvs.Count; i++)
                    {
                        UV p = uvs[i], q = uvs[(i + 1) % uvs.Count];
                        area += (p.U * q.V - q.U * p.V) / 2;
                    }
                return area;
            }
        }

        public override BoundingBoxUV GetBoundingBox()
        {
            List<UV> uvs = LoopsUV().SelectMany(l => l).ToList();
            return new BoundingBoxUV(uvs.Min(p => p.U), uvs.Min(p => p.V), uvs.Max(p => p.U), uvs.Max(p => p.V));
        }
    }

    /// <summary>Points are Origin + Radius·(cos u·XVector + sin u·(Axis × XVector)) + v·Axis.</summary>
    public class CylindricalFace : Face
    {
        readonly BoundingBoxUV _box;

        internal CylindricalFace(XYZ origin, XYZ axis, XYZ xVector, double radius, BoundingBoxUV box)
        {
            Origin = origin; Axis = axis.Normalize(); XVector = xVector.Normalize(); Radius = radius; _box = box;
        }

        public XYZ Origin { get; }
        public XYZ Axis { get; }
        public XYZ XVector { get; }
        public double Radius { get; }

        public override XYZ Evaluate(UV uv) =>
            Origin + Radius * (Math.Cos(uv.U) * XVector + Math.Sin(uv.U) * Axis.CrossProduct(XVector)) + uv.V * Axis;
        public override BoundingBoxUV GetBoundingBox() => _box;
        public override double Area => Radius * (_box.Max.U - _box.Min.U) * (_box.Max.V - _box.Min.V);
    }

    public class Edge : GeometryObject
    {
        readonly Curve _curve;
        readonly Face _face0, _face1;

        internal Edge(Curve curve, Face face0, Face face1) { _curve = curve; _face0 = face0; _face1 = face1; }

        /// <summary>The edge's curve, running counterclockwise around face 0.</summary>
        public Curve AsCurve() => _curve;

        /// <summary>A point on the edge; the parameter runs from 0 (start) to 1 (end).</summary>
        public XYZ Evaluate(double param) => _curve.Evaluate(param, true);
        public IList<XYZ> Tessellate() => _curve.Tessellate();

        public Face GetFace(int index)
        {
            if (index != 0 && index != 1) throw new ArgumentOutOfRangeException(nameof(index), "The index must be 0 or 1.");
            return index == 0 ? _face0 : _face1;
        }
    }

    public class EdgeArray : IEnumerable
    {
        readonly List<Edge> _edges = new List<Edge>();

        internal EdgeArray(IEnumerable<Edge> edges) { _edges.AddRange(edges); }

        public IEnumerator GetEnumerator() => _edges.GetEnumerator();
    }

    public class EdgeArrayArray : IEnumerable
    {
        readonly List<EdgeArray> _loops = new List<EdgeArray>();

        public void Append(EdgeArray loop) => _loops.Add(loop);
        public bool IsEmpty => _loops.Count == 0;
        public EdgeArray this[int index] => _loops[index];
        public IEnumerator GetEnumerator() => _loops.GetEnumerator();
    }
}
