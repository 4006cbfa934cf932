// Stand-in for the Revit API (stubs/RevitAPI): points, vectors, transforms, planes and bounding boxes.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        // Revit compares vectors with this tolerance (IsAlmostEqualTo, IsZeroLength).
        internal const double Eps = 1.0e-9;

        public XYZ() { }
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public static XYZ operator +(XYZ left, XYZ right) => new XYZ(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        public static XYZ operator -(XYZ left, XYZ right) => new XYZ(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        public static XYZ operator -(XYZ source) => new XYZ(-source.X, -source.Y, -source.Z);
        public static XYZ operator *(double value, XYZ right) => new XYZ(value * right.X, value * right.Y, value * right.Z);
        public static XYZ operator *(XYZ left, double value) => value * left;
        public static XYZ operator /(XYZ left, double value) => new XYZ(left.X / value, left.Y / value, left.Z / value);

        public XYZ Add(XYZ source) => this + source;
        public XYZ Subtract(XYZ source) => this - source;
        public XYZ Multiply(double value) => value * this;
        public XYZ Divide(double value) => this / value;

        public XYZ CrossProduct(XYZ source) =>
            new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);
        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(XYZ source) => (this - source).GetLength();
        public bool IsZeroLength() => GetLength() < Eps;

        /// <summary>The unit vector in this direction; a zero vector stays zero.</summary>
        public XYZ Normalize()
        {
            double length = GetLength();
            return length < Eps ? Zero : this / length;
        }

        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, Eps);
        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        /// <summary>The angle between the two vectors, from 0 to π.</summary>
        public double AngleTo(XYZ source) => Math.Atan2(CrossProduct(source).GetLength(), DotProduct(source));

        /// <summary>The angle from this vector to <paramref name="right"/>, counterclockwise about
        /// <paramref name="normal"/>, both projected onto the plane of that normal; 0 to 2π.</summary>
        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = this - DotProduct(n) * n;
            XYZ b = right - right.DotProduct(n) * n;
            double angle = Math.Atan2(a.CrossProduct(b).DotProduct(n), a.DotProduct(b));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public override string ToString() => $"({X:F9}, {Y:F9}, {Z:F9})";
    }

    public class UV
    {
        public UV(double u, double v) { U = u; V = v; }

        public double U { get; }
        public double V { get; }

        public static UV operator +(UV left, UV right) => new UV(left.U + right.U, left.V + right.V);
        public static UV operator /(UV value, double divisor) => new UV(value.U / divisor, value.V / divisor);

        public override string ToString() => $"({U:F9}, {V:F9})";
    }

    /// <summary>
    /// A new instance here is the identity; Revit has no parameterless constructor and gives one
    /// through Transform.Identity or CreateTranslation.
    /// </summary>
    public class Transform
    {
        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ BasisX { get; set; } = XYZ.BasisX;
        public XYZ BasisY { get; set; } = XYZ.BasisY;
        public XYZ BasisZ { get; set; } = XYZ.BasisZ;

        public XYZ OfVector(XYZ vector) => vector.X * BasisX + vector.Y * BasisY + vector.Z * BasisZ;
        public XYZ OfPoint(XYZ point) => Origin + OfVector(point);
    }

    public class Plane
    {
        Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);

        public XYZ Origin { get; }
        public XYZ Normal { get; }
    }

    /// <summary>
    /// There is no Transform property, so Min and Max read as model coordinates; Revit gives them
    /// in the box's own Transform.
    /// </summary>
    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
    }

    public class BoundingBoxUV
    {
        public BoundingBoxUV(double minU, double minV, double maxU, double maxV)
        {
            Min = new UV(minU, minV);
            Max = new UV(maxU, maxV);
        }

        public UV Min { get; set; }
        public UV Max { get; set; }
    }
}
