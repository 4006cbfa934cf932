// Stand-in for the Revit API (stubs/RevitAPI): curves (lines, arcs), curve arrays and curve loops.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's enum also has LeftEmpty, RightEmpty and BothEmpty, which this stub leaves out.
    /// </summary>
    public enum SetComparisonResult { Disjoint, Overlap, Subset, Superset, Equal }

    public abstract class Curve : GeometryObject
    {
        // Revit's Application.ShortCurveTolerance and VertexTolerance, in feet.
        internal const double ShortCurveTolerance = 0.00256;
        internal const double VertexTolerance = 0.0005233;

        public abstract bool IsBound { get; }
        public abstract double Length { get; }

        /// <summary>A point on the curve; a normalized parameter runs from 0 (start) to 1 (end).</summary>
        public abstract XYZ Evaluate(double parameter, bool normalized);

        public XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new InvalidOperationException("The curve is unbound.");
            if (index != 0 && index != 1) throw new ArgumentOutOfRangeException(nameof(index), "The index must be 0 or 1.");
            return Evaluate(index, true);
        }

        /// <summary>Points along the curve from start to end, ends included.</summary>
        public abstract IList<XYZ> Tessellate();

        /// <summary>The shortest distance from the point to the curve.</summary>
        public virtual double Distance(XYZ point) =>
            Segments(this).Min(line => line.Distance(point));

        /// <summary>Overlap when the curves meet (crossing or touching); Disjoint when they do not.
        /// Collinear lines give Equal, Subset or Superset as in Revit.</summary>
        public SetComparisonResult Intersect(Curve curve)
        {
            if (this is Line a && curve is Line b) return Line.Intersect(a, b);
            // Unless both curves are lines, this stub compares chains of straight chords (arcs in
            // steps of at most 5°), whereas Revit uses the exact curves, so a touch that misses
            // the chords is lost, and any contact found is reported as Overlap.
            foreach (Line s1 in Segments(this))
                foreach (Line s2 in Segments(curve))
                    if (Line.Intersect(s1, s2) != SetComparisonResult.Disjoint) return SetComparisonResult.Overlap;
            return SetComparisonResult.Disjoint;
        }

        /// <summary>
        /// Distance on an arc is also measured to these chords, so it can differ from Revit's exact
        /// distance by up to the chord sagitta, about 0.001 of the radius for a 5° step.
        /// </summary>
        static IEnumerable<Line> Segments(Curve curve)
        {
            IList<XYZ> pts = curve.Tessellate();
            for (int i = 1; i < pts.Count; i++)
                yield return new Line(pts[i - 1], pts[i] - pts[i - 1], true);
        }
    }

    public class Line : Curve
    {
        readonly XYZ _start;     // the origin
        readonly XYZ _vector;    // start to end for a bound line, the direction otherwise
        readonly bool _bound;

        internal Line(XYZ start, XYZ vector, bool bound) { _start = start; _vector = vector; _bound = bound; }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < ShortCurveTolerance)
                throw new ArgumentException("Curve length is too small for Revit's tolerance (as identified by Application.ShortCurveTolerance).");
            return new Line(endpoint1, endpoint2 - endpoint1, true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            if (direction.IsZeroLength()) throw new ArgumentException("The direction is zero length.", nameof(direction));
            return new Line(origin, direction.Normalize(), false);
        }

        public XYZ Origin => _start;
        public XYZ Direction => _vector.Normalize();
        public override bool IsBound => _bound;
        public override double Length => _bound ? _vector.GetLength() : double.PositiveInfinity;

        // Raw parameters of a line run along its length from the origin.
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            if (normalized && !_bound) throw new InvalidOperationException("An unbound line has no normalized parameter.");
            return normalized ? _start + parameter * _vector : _start + parameter * Direction;
        }

        public override IList<XYZ> Tessellate()
        {
            if (!_bound) throw new InvalidOperationException("The curve is unbound.");
            return new List<XYZ> { _start, _start + _vector };
        }

        public override double Distance(XYZ point)
        {
            double t = (point - _start).DotProduct(Direction);
            if (_bound) t = Math.Max(0, Math.Min(Length, t));
            return point.DistanceTo(_start + t * Direction);
        }

        internal static SetComparisonResult Intersect(Line a, Line b)
        {
            const double tol = VertexTolerance;
            XYZ da = a.Direction, db = b.Direction, w = b._start - a._start;
            XYZ cross = da.CrossProduct(db);
            if (cross.GetLength() < 1.0e-9)
            {
                // Parallel: disjoint unless collinear.
                if ((w - w.DotProduct(da) * da).GetLength() > tol) return SetComparisonResult.Disjoint;
                if (!a._bound && !b._bound) return SetComparisonResult.Equal;
                if (!b._bound) return SetComparisonResult.Subset;
                if (!a._bound) return SetComparisonResult.Superset;
                double s0 = w.DotProduct(da), s1 = (b._start + b._vector - a._start).DotProduct(da);
                if (s0 > s1) { double s = s0; s0 = s1; s1 = s; }
                double lo = Math.Max(0, s0), hi = Math.Min(a.Length, s1);
                if (hi < lo - tol) return SetComparisonResult.Disjoint;
                if (hi - lo <= tol) return SetComparisonResult.Subset;   // end to end: one common point
                bool bHoldsA = s0 <= tol && s1 >= a.Length - tol, aHoldsB = s0 >= -tol && s1 <= a.Length + tol;
                if (bHoldsA && aHoldsB) return SetComparisonResult.Equal;
                if (bHoldsA) return SetComparisonResult.Subset;
                if (aHoldsB) return SetComparisonResult.Superset;
                return SetComparisonResult.Overlap;
            }
            // Closest points of the two lines: a at parameter ta, b at parameter tb.
            double c = da.DotProduct(db), d = da.DotProduct(w), e = db.DotProduct(w);
            double denom = 1 - c * c;
            double ta = (d - c * e) / denom, tb = (c * d - e) / denom;
            if (a._bound && (ta < -tol || ta > a.Length + tol)) return SetComparisonResult.Disjoint;
            if (b._bound && (tb < -tol || tb > b.Length + tol)) return SetComparisonResult.Disjoint;
            return (a._start + ta * da).DistanceTo(b._start + tb * db) <= tol ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
        }
    }

    public class Arc : Curve
    {
        XYZ _x, _y;
        double _start, _end;

        Arc() { }

        /// <summary>An arc counterclockwise from startAngle to endAngle about xAxis × yAxis.</summary>
        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            // Revit rejects xAxis and yAxis unless they are unit length and perpendicular; this
            // stub normalizes them and never checks that they are perpendicular.
            if (radius < ShortCurveTolerance || endAngle <= startAngle) throw new ArgumentException("The arc is too small or its angles are not increasing.");
            return new Arc { Center = center, Radius = radius, _start = startAngle, _end = endAngle, _x = xAxis.Normalize(), _y = yAxis.Normalize() };
        }

        public XYZ Center { get; private set; }
        public double Radius { get; private set; }
        public override bool IsBound => true;
        public override double Length => Radius * (_end - _start);

        // Raw parameters of an arc are angles.
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            double angle = normalized ? _start + parameter * (_end - _start) : parameter;
            return Center + Radius * Math.Cos(angle) * _x + Radius * Math.Sin(angle) * _y;
        }

        public override IList<XYZ> Tessellate()
        {
            int n = Math.Max(1, (int)Math.Ceiling((_end - _start) / (Math.PI / 36)));   // 5° steps
            return Enumerable.Range(0, n + 1).Select(i => Evaluate((double)i / n, true)).ToList();
        }
    }

    public class CurveArray : IEnumerable
    {
        readonly List<Curve> _curves = new List<Curve>();

        public void Append(Curve curve) => _curves.Add(curve);
        public int Size => _curves.Count;
        public Curve this[int index] => _curves[index];
        public IEnumerator GetEnumerator() => _curves.GetEnumerator();
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        /// <summary>
        /// Revit's CurveLoop has a public Append; this stub has none, so every loop stays empty and
        /// enumerates nothing.
        /// </summary>
        readonly List<Curve> _curves = new List<Curve>();

        public CurveLoopIterator GetCurveLoopIterator() => new CurveLoopIterator(_curves);
        public IEnumerator<Curve> GetEnumerator() => GetCurveLoopIterator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CurveLoopIterator : IEnumerator<Curve>
    {
        readonly IList<Curve> _curves;
        int _index = -1;

        internal CurveLoopIterator(IList<Curve> curves) { _curves = curves; }

        public Curve Current => _curves[_index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++_index < _curves.Count;
        public void Reset() => _index = -1;
        public void Dispose() { }
    }
}
