// Stand-in for ClipperLib 6 (C#): only the members RvtFloorImport calls (ExporterXmlx.cs), with the
// union handed on to Clipper2 (namespace Clipper2Lib). Coordinates are integers (long).
using System;
using System.Collections.Generic;
using Clipper2Lib;

namespace ClipperLib
{
    // Same order as Clipper2's ClipType (after its NoClip) and FillRule, which Execute relies on.
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor }
    public enum PolyType { ptSubject, ptClip }
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative }

    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }
    }

    public class Clipper
    {
        private readonly Clipper64 _clipper = new Clipper64();

        /// <summary>
        /// With ReverseSolution false, outer boundaries come back with positive area and holes
        /// with negative area.
        /// </summary>
        public bool ReverseSolution
        {
            get { return _clipper.ReverseSolution; }
            set { _clipper.ReverseSolution = value; }
        }

        /// <summary>
        /// Closed paths only. Returns false when no path was given.
        /// </summary>
        public bool AddPaths(List<List<IntPoint>> ppg, PolyType polyType, bool closed)
        {
            if (!closed)
                throw new NotSupportedException("Open paths are not supported.");
            Paths64 paths = ToPaths64(ppg);
            if (polyType == PolyType.ptSubject)
                _clipper.AddSubject(paths);
            else
                _clipper.AddClip(paths);
            return paths.Count > 0;
        }

        /// <summary>
        /// Clears solution and fills it with the result. Clipper2 takes one fill rule for
        /// subject and clip, so the two must be the same.
        /// </summary>
        public bool Execute(ClipType clipType, List<List<IntPoint>> solution, PolyFillType subjFillType, PolyFillType clipFillType)
        {
            if (subjFillType != clipFillType)
                throw new NotSupportedException("Different subject and clip fill types are not supported.");
            Paths64 result = new Paths64();
            bool ok = _clipper.Execute((Clipper2Lib.ClipType)(clipType + 1), (FillRule)subjFillType, result);
            solution.Clear();
            foreach (Path64 path in result)
            {
                List<IntPoint> poly = new List<IntPoint>(path.Count);
                foreach (Point64 pt in path)
                    poly.Add(new IntPoint(pt.X, pt.Y));
                solution.Add(poly);
            }
            return ok;
        }

        /// <summary>
        /// Signed area: positive for a counter-clockwise polygon (Y axis up).
        /// </summary>
        public static double Area(List<IntPoint> poly)
        {
            return Clipper2Lib.Clipper.Area(ToPath64(poly));
        }

        /// <summary>
        /// True when the area is not negative.
        /// </summary>
        public static bool Orientation(List<IntPoint> poly)
        {
            return Clipper2Lib.Clipper.IsPositive(ToPath64(poly));
        }

        private static Path64 ToPath64(List<IntPoint> poly)
        {
            Path64 path = new Path64(poly.Count);
            foreach (IntPoint pt in poly)
                path.Add(new Point64(pt.X, pt.Y));
            return path;
        }

        private static Paths64 ToPaths64(List<List<IntPoint>> ppg)
        {
            Paths64 paths = new Paths64(ppg.Count);
            foreach (List<IntPoint> poly in ppg)
                paths.Add(ToPath64(poly));
            return paths;
        }
    }
}
