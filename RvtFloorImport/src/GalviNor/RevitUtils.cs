using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace GalviNor
{
    static class RevitUtils
    {
        /// <summary>
        /// A single tolerance is shared by all comparisons. It is absolute and in Revit internal
        /// units, so 1e-9 ft is about 3e-7 mm.
        /// </summary>
        private const double _eps = 1.0e-9;
        private const double _2Pi = 2 * System.Math.PI;

        /// <summary>
        /// 25.4 mm per inch times 12 inches gives 304.8 mm per foot.
        /// </summary>
        private const double _convertFeetToMm = 25.4 * 12;
        /// <summary>
        /// 304.8 mm divided by 1000 gives 0.3048 m per foot.
        /// </summary>
        private const double _convertFeetToMetre = _convertFeetToMm / 1000;
        /// <summary>
        /// 0.3048 squared gives 0.09290304 square metres per square foot.
        /// </summary>
        private const double _convertSqrFeetToSqrMetre = (25.4 / 1000) * (25.4 / 1000) * (12) * (12);
        /// <summary>
        /// 0.3048 cubed gives about 0.0283168 cubic metres per cubic foot.
        /// </summary>
        private const double _convertCubicFeetToCubicMetre = (25.4 / 1000) * (25.4 / 1000) * (25.4 / 1000) * (12) * (12) * (12);

        private enum BaseUnit
        {
            BU_Length,               // UNIT_NAME_FEET,
            BU_Angle,                // UNIT_NAME_RADIANS,
            BU_Mass,                 // UNIT_NAME_KILOGRAMS,
            BU_Time,                 // UNIT_NAME_SECONDS,
            BU_Electric_Current,     // UNIT_NAME_AMPERES,
            BU_Temperature,          // UNIT_NAME_FAHRENHEIT,
            BU_Luminous_Intensity,   // UNIT_NAME_CANDELAS,
            BU_Solid_Angle,          // UNIT_NAME_SPHERE,
            NumBaseUnits
        };

        /// <summary>
        /// These three accessors all return the same tolerance.
        /// </summary>
        public static double Eps { get { return _eps; } }
        public static double MinLineLength { get { return _eps; } }
        public static double TolPointOnPlane { get { return _eps; } }



        /// <summary>
        /// Return true if the given value
        /// is smaller than the tolerance.
        /// </summary>
        public static bool IsZero(double a, double tolerance)
        {
            // The test is strict: a value whose magnitude equals the tolerance is not zero, and
            // NaN is never zero.
            return tolerance > System.Math.Abs(a);
        }

        /// <summary>
        /// Return true if the given value
        /// is smaller than a hard coded tiny tolerance.
        /// </summary>
        public static bool IsZero(double a)
        {
            return IsZero(a, _eps);
        }

        /// <summary>
        /// Return true if the difference between
        /// the two given values is smaller than
        /// the specified tolerance.
        /// </summary>
        public static bool IsEqual(double a, double b, double tolerance = _eps)
        {
            return IsZero(b - a, tolerance);
        }

        /// <summary>
        /// Return 0, +1 or -1 depending on whether
        /// a is equal to, larger or smaller than b,
        /// respectively, subject to the given tolerance.
        /// </summary>
        public static int Compare(double a, double b, double tolerance = _eps)
        {
            return IsEqual(a, b, tolerance) ? 0 : (a < b) ? -1 : 1;
        }

        /// <summary>
        /// Return 0, +1 or -1 depending on whether
        /// a is equal to, larger or smaller than b,
        /// respectively, subject to the given tolerance.
        /// </summary>
        public static int Compare(XYZ p, XYZ q,
          double tolerance = _eps)
        {
            // Points are ordered by X, then Y, then Z, each axis with its own tolerance. Two
            // points may therefore differ by up to the tolerance on every axis and still compare
            // equal.
            int d = Compare(p.X, q.X, tolerance);
            if (0 == d)
            {
                d = Compare(p.Y, q.Y, tolerance);
                if (0 == d)
                {
                    d = Compare(p.Z, q.Z, tolerance);
                }
            }
            return d;
        }

        /// <summary>
        /// Return true or false depending on whether
        /// points p and q are equal or not, subject to
        /// an optional tolerance value.
        /// </summary>
        public static bool IsEqual(XYZ p, XYZ q,
          double tolerance = _eps)
        {
            return 0 == Compare(p, q, tolerance);
        }

        /// <summary>
        /// Return true if points p and q have equal
        /// X and Y coordinates, ignoring Z, subject to
        /// an optional tolerance value.
        /// </summary>
        public static bool IsXYEqual(XYZ p, XYZ q,
          double tolerance = _eps)
        {
            return IsEqual(p.X, q.X, tolerance) && IsEqual(p.Y, q.Y, tolerance);
        }

        /// <summary>
        /// Return true or false depending on whether
        /// two vectors are parallel or not.
        /// </summary>
        public static bool IsParallel(XYZ p, XYZ q)
        {
            // The cross product length is |p||q| times the sine of the angle, so the absolute
            // tolerance scales with the vector lengths. A zero-length vector counts as parallel to
            // any vector.
            return RevitUtils.IsZero(
              p.CrossProduct(q).GetLength());
        }

        /// <summary>
        /// Return true or false depending on whether
        /// two consecutive segments are perpendicular.
        /// </summary>
        public static bool IsPerpendicular(XYZ v, XYZ w)
        {
            double vlen = v.GetLength();
            double wlen = w.GetLength();
            double a = Math.Abs(v.DotProduct(w));

            // Zero-length vectors are never perpendicular. The dot product is not normalised, so
            // the tolerance applies to |v||w| times the cosine.
            return _eps < vlen
              && _eps < wlen
              && _eps > a;
        }

        /// <summary>
        /// Return 1, 0 or -1 depending on whether
        /// p is on the left side of q, on the line
        /// extended, or on the right side of q.
        /// </summary>
        public static int CompareVectorSide(XYZ p, XYZ q)
        {
            // Only X and Y are used, and the sign test has no tolerance. Example: p=(0,1), q=(1,0)
            // gives d = 1 and so -1; swapping them gives d = -1 and so +1.
            int side = 0;

            // Calculate their "cross product."

            double d = p.X * -q.Y + p.Y * q.X;

            // "[The] sign of the [cross product] 
            // indicates on which side of the line 
            // [Q] the point [P] is situated on. 
            // If the sign is positive, [P] is on 
            // the right side of the line 
            // [Q] and if it is negative, on 
            // the left side. If the point is 
            // on the line, the area will be zero."

            if (d > 0)
            {
                side = -1; // left
            }
            else if (d < 0)
            {
                side = 1; // right
            }

            return side;
        }

        /// <summary>
        /// Return true if the given vector has no Z component,
        /// i.e. it is horizontal with respect to the XY plane.
        /// </summary>
        public static bool IsHorizontal(XYZ v)
        {
            return IsZero(v.Z);
        }

        /// <summary>
        /// Return true if the given vector has no X or Y component,
        /// i.e. it is vertical, perpendicular to with respect to the XY plane.
        /// </summary>
        public static bool IsVertical(XYZ v)
        {
            return IsZero(v.X) && IsZero(v.Y);
        }

        /// <summary>
        /// Return true if the given vector has no X or Y component,
        /// i.e. it is vertical, perpendicular to with respect to the XY plane.
        /// </summary>
        public static bool IsVertical(XYZ v, double tolerance)
        {
            return IsZero(v.X, tolerance) && IsZero(v.Y, tolerance);
        }

        /// <summary>
        /// Return true if the given edge is horizontal
        /// with respect to the XY plane.
        /// </summary>
        public static bool IsHorizontal(Edge e)
        {
            // Normalised parameters 0 and 1 are the edge end points, so only the chord between
            // them is tested. A curved edge whose ends share a Z value passes.
            XYZ p = e.Evaluate(0);
            return IsHorizontal(e.Evaluate(1.0) - p);
        }

        /// <summary>
        /// Return true if the given planar face is horizontal
        /// with respect to the XY plane
        /// i.e. its normal is vertical.
        /// </summary>
        public static bool IsHorizontal(PlanarFace f)
        {
            // FaceNormal is a unit vector, so the tolerance applies directly to its X and Y
            // components.
            return IsVertical(f.FaceNormal);
        }

        /// <summary>
        /// Return true if the given planar face is vertical
        /// i.e. its normal is horizontal.
        /// </summary>
        public static bool IsVertical(PlanarFace f)
        {
            return IsHorizontal(f.FaceNormal);
        }

        /// <summary>
        /// Return true if the planar faces are equal.
        /// </summary>
        public static bool PlanarFacesEqual(this PlanarFace face1, PlanarFace face2)
        {
            // Two faces count as equal when their areas match and the points at the centres of
            // their UV boxes coincide; the outlines themselves are not compared. The box centre
            // need not lie inside the face.
            BoundingBoxUV box1 = face1.GetBoundingBox();
            UV uvi   = (box1.Max + box1.Min) / 2.0;
            XYZ pnti = face1.Evaluate(uvi);
            BoundingBoxUV box2 = face2.GetBoundingBox();
            UV uvj   = (box2.Max + box2.Min) / 2.0;
            XYZ pntj = face2.Evaluate(uvj);
            if (IsEqual(face1.Area, face2.Area, _eps) && Compare(pnti, pntj, _eps) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if the given cylindrical face's
        /// axis is vertical i.e. wall neither sloping
        /// nor horizontal.
        /// </summary>
        public static bool IsVertical(CylindricalFace f)
        {
            return IsVertical(f.Axis);
        }

        /// <summary>
        /// Return the maximum value in a given double array.
        /// </summary>
        public static double Max(double[] a)
        {
            // The array must hold at least one element, since an empty array throws
            // IndexOutOfRangeException. A NaN after the first entry never replaces the maximum,
            // because comparisons with NaN are false.
            double max = a[0];
            for (int i = 1; i <= a.GetUpperBound(0); ++i)
            {
                if (max < a[i])
                {
                    max = a[i];
                }
            }
            return max;
        }

        /// <summary>
        /// Return a new point whose Z value is replaced with a new Z value.
        /// </summary>
        public static XYZ FixZ(XYZ p, double z)
        {
            return new XYZ(p.X, p.Y, z);
        }

        /// <summary>
        /// Return the midpoint between two points.
        /// </summary>
        public static XYZ Midpoint(XYZ p, XYZ q)
        {
            return p + 0.5 * (q - p);
        }

        /// <summary>
        /// Return the midpoint of a line.
        /// </summary>
        public static XYZ Midpoint(Line line)
        {
            return Midpoint(line.GetEndPoint(0), line.GetEndPoint(1));
        }

        /// <summary>
        /// Return the XY plane projection intersection point of two curves.
        /// </summary>
        public static XYZ Intersection(Curve c1, Curve c2, bool bounded = false)
        {
            // Only the end points are used, so an arc is treated as the straight chord between its
            // ends.
            XYZ p = c1.GetEndPoint(0);
            XYZ q = c1.GetEndPoint(1);
            XYZ r = c2.GetEndPoint(0);
            XYZ s = c2.GetEndPoint(1);

            return Intersection(p, q, r, s, bounded);
        }

        /// <summary>
        /// Return the XY plane projection intersection point of two lines.
        /// </summary>
        public static XYZ Intersection(XYZ p1, XYZ q1, XYZ p2, XYZ q2, bool bounded = false)
        {
            XYZ b = q1 - p1;
            XYZ d = q2 - p2;
            XYZ c = p2 - p1;
            XYZ x = null;
            // t is the parameter along the first line in plan, with Z ignored, and the denominator
            // is the 2D cross product of the two directions. Parallel lines on distinct supports
            // give an infinite t, collinear lines a NaN t, and both a null result. Example:
            // p1=(0,0), q1=(2,0), p2=(1,-1), q2=(1,1) give t = -2 / -4 = 0.5 and the point (1,0,0).
            double t = (d.X * c.Y - d.Y * c.X) / (d.X * b.Y - d.Y * b.X);

            if (!double.IsInfinity(t) && !double.IsNaN(t))
            {
                double x1 = p1.X + t * b.X;
                double y1 = p1.Y + t * b.Y;
                x = new XYZ(x1, y1, 0);

                if (bounded)
                {
                    // Flattening to Z = 0 keeps the distance test in the same plan plane as the
                    // intersection point, which has Z = 0.
                    p1 = new XYZ(p1.X, p1.Y, 0);
                    q1 = new XYZ(q1.X, q1.Y, 0);
                    p2 = new XYZ(p2.X, p2.Y, 0);
                    q2 = new XYZ(q2.X, q2.Y, 0);

                    // A point lies on a segment when its distances to both ends add up to the
                    // segment length within Eps. A point beyond either end makes the sum longer,
                    // and the result becomes null.
                    if (!RevitUtils.IsEqual(p1.DistanceTo(q1), p1.DistanceTo(x) + q1.DistanceTo(x), RevitUtils.Eps) ||
                        !RevitUtils.IsEqual(p2.DistanceTo(q2), p2.DistanceTo(x) + q2.DistanceTo(x), RevitUtils.Eps))
                    { x = null; }
                }
            }
            return x;
        }

        /// <summary>
        /// Return the normalized normal
        /// i.e. perpendicular of a given line.
        /// </summary>
        public static XYZ Normal(Line line)
        {
            XYZ p = line.GetEndPoint(0);
            // The direction crossed with BasisZ points to the right in plan: a line along +X gives
            // (0,-1,0).
            return (line.GetEndPoint(1) - p).CrossProduct(XYZ.BasisZ).Normalize();
        }

        /// <summary>
        /// Return the point at a given angle
        /// and distance from the origin.
        /// </summary>
        public static XYZ Polar(this XYZ p, double angle, double dist)
        {
            double x = 0, y = 0;

            // Convert from polar coordinates to Cartesian
            // (radius=dist, theta=angle or heading) -->
            // (x=?, y=?)

            // y is north (as in map coords)

            x = Math.Cos(angle) * dist;
            y = Math.Sin(angle) * dist;

            // The angle is in radians, measured from +X towards +Y, and Z is kept. Example: angle
            // π/2 and dist 3 from the origin give (0,3,0).
            return new XYZ(p.X + x, p.Y + y, p.Z);
        }

        /// <summary>
        /// Return the angle between two points in the Revit XY plane,
        /// measured counter-clockwise from the X axis. 
        /// </summary>
        public static double Angle(this XYZ p, XYZ q)
        {
            XYZ v = q - p;
            // AngleOnPlaneTo returns a value from 0 to 2π. Example: q - p = (1,1,0) gives π/4.
            return Rem2Pi(XYZ.BasisX.AngleOnPlaneTo(v, XYZ.BasisZ));
        }

        public static double Angle(XYZ vec)
        {
            return Rem2Pi(XYZ.BasisX.AngleOnPlaneTo(vec, XYZ.BasisZ));
        }


        /// <summary>
        /// Convert between radians and degrees.
        /// </summary>
        public static double RadsToDegs(double rads)
        {
            // Example: π/2 gives 90.
            return rads / System.Math.PI * 180.0;
        }

        /// <summary>
        /// Convert between degrees and radians.
        /// </summary>
        public static double DegsToRads(double degs)
        {
            return degs / 180.0 * System.Math.PI;
        }

        #region Length and area conversion routines

        /// <summary>
        /// Compute the reminder of the angle,
        /// adjusting it to the range [0,2*pi).
        /// </summary>
        public static double Rem2Pi(double angle)
        {
            // A value within Eps of 2π becomes 0, so 2π minus 1e-10 returns 0.
            if (IsEqual(angle, _2Pi, _eps))
            {
                return 0.0;
            }
            else if (angle > (_2Pi))
            {
                return angle - _2Pi;
            }
            else if (angle < 0)
            {
                return angle + _2Pi;
            }
            return angle;
        }

        /// <summary>
        /// Convert a given length value from feet and fractional inches to millimetres.
        /// </summary>
        public static double FeetToMm(this double length)
        {
            // The input is in decimal feet, the Revit internal length unit: 10 ft gives 3048 mm.
            return length * _convertFeetToMm;
        }

        /// <summary>
        /// Convert a given length value from feet and fractional inches to metres.
        /// </summary>
        public static double FeetToMetres(double length)
        {
            return length * _convertFeetToMetre;
        }

        /// <summary>
        /// Convert from millimetres to fractional feet
        /// for use as Revit API length input.
        /// </summary>
        public static double MmToFeet(double length)
        {
            return length / _convertFeetToMm;
        }

        /// <summary>
        /// Convert a 3D point from millimetres to fractional feet
        /// for use as Revit API length input.
        /// </summary>
        public static XYZ MmToFeet(XYZ p)
        {
            return p.Divide(_convertFeetToMm);
        }

        /// <summary>
        /// Convert from metres to fractional feet
        /// for use as Revit API length input.
        /// </summary>
        public static double MetresToFeet(double length)
        {
            // Example: 1 m gives about 3.2808 ft.
            return length / _convertFeetToMetre;
        }

        /// <summary>
        /// Convert given area value from square feet to square metres.
        /// </summary>
        public static double SqrFeetToSqrMetres(double area)
        {
            // Example: 100 square feet gives 9.290304 square metres.
            return area * _convertSqrFeetToSqrMetre;
        }

        /// <summary>
        /// Convert given volume value from cubic feet to cubic metres.
        /// </summary>
        public static double CubicFeetToCubicMetres(double volume)
        {
            return volume * _convertCubicFeetToCubicMetre;
        }
        #endregion // Length and area conversion routines

        #region Dialog Box
        /// <summary>
        /// Show a simple task dialogue with the given text and an optional
        /// body content field, return the value of an additional embedded
        /// checkbox.
        /// </summary>
        public static bool ShowTaskDialog(string sTitle, string sMainInstruction, string sMainContent, string sVerification, string sFooter)
        {
            // This returns false whenever no verification text is given, so an unchecked box and
            // an absent one look the same to the caller. Null and empty strings both leave their
            // fields unset.
            bool bResult = false;
            bool bVerificationNeeded = false;
            TaskDialog dialog = new TaskDialog(sTitle);
            // This keeps the title exactly as passed, without the add-in name that Revit otherwise
            // prefixes.
            dialog.TitleAutoPrefix = false;
            dialog.MainInstruction = sMainInstruction;
            if (null != sMainContent && 0 < sMainContent.Length)
            {
                dialog.MainContent = sMainContent;
            }
            if (null != sVerification && 0 < sVerification.Length)
            {
                dialog.VerificationText = sVerification;
                bVerificationNeeded = true;
            }
            if (null != sFooter && 0 < sFooter.Length)
            {
                dialog.FooterText = sFooter;
            }
            // Show is modal, so the checkbox is read only after the dialog has been closed.
            dialog.Show();

            if (bVerificationNeeded)
            {
                bResult = dialog.WasVerificationChecked();
            }

            return bResult;
        }
        #endregion // Dialog Box

        public static String ElementDescription(Element e)
        {
            if (null == e)
            {
                return "<null>";
            }

            var fi = e as FamilyInstance;

            // The family name and its trailing space appear only for family instances.
            var familyName = fi == null
                ? string.Empty
                : fi.Symbol.Family.Name + " ";

            // Without a category, the .NET class name stands in.
            var category = e.Category == null
                ? e.GetType().Name
                : e.Category.Name;

            return string.Format("{0} {1}<{2} {3}>",
                category, familyName, e.Id.IntegerValue, e.Name);
        }

        public static String PluralSuffix(this int n)
        {
            // Zero takes the plural, so 0 gives "s".
            return (1 == n) ? "" : "s";
        }

        public static String PluralSuffixY(int n)
        {
            return (1 == n) ? "y" : "ies";
        }

        /// <summary>
        /// Return a colon if the given number is positive,
        /// otherwise a dot.
        /// </summary>
        public static String DotOrColon(int n)
        {
            // Zero and negative numbers give a dot.
            return 0 < n ? ":" : ".";
        }

        /// <summary>
        /// Return a real number string formatted to two decimal places.
        /// </summary>
        public static string RealString(double a)
        {
            // This gives up to two decimals with trailing zeros dropped, using the current
            // culture's decimal separator: 3.14159 gives "3.14", 2.5 gives "2.5", and 2.0 gives
            // "2".
            return a.ToString("0.##");
        }

        /// <summary>
        /// Return an angle in degrees string formatted
        /// to two decimal places.
        /// </summary>
        public static string AngleString(double angle)
        {
            // The input is in radians.
            return RevitUtils.RealString(angle * 180 / System.Math.PI)
              + " degrees";
        }

        /// <summary>
        /// Return a length given in feet as a millimetre
        /// string formatted to two decimal places.
        /// </summary>
        public static string MmString(double length)
        {
            // The input is in feet.
            return RevitUtils.RealString(RevitUtils.FeetToMm(length)) + " mm";
        }

        /// <summary>
        /// Return a string representing a 2D UV double coordinate
        /// formatted to two decimal places.
        /// </summary>
        public static string PointString(UV p)
        {
            return $"({RealString(p.U)},{RealString(p.V)})";
        }
        /// <summary>
        /// Return a string representing a 3D coordinate
        /// formatted to two decimal places.
        /// </summary>
        public static string PointString(XYZ p)
        {
            return $"({RealString(p.X)},{RealString(p.Y)},{RealString(p.Z)})";
        }

        public static string BoundingBoxString(BoundingBoxUV bb)
        {
            return $"({PointString(bb.Min)},{PointString(bb.Max)})";
        }

        public static string BoundingBoxString(BoundingBoxXYZ bb)
        {
            return $"({PointString(bb.Min)},{PointString(bb.Max)})";
        }

        public static string PlaneString(Plane p)
        {
            return $"plane origin {PointString(p.Origin)}, plane normal {PointString(p.Normal)}";
        }

        public static string TransformString(Transform t)
        {
            return $"({PointString(t.Origin)},{PointString(t.BasisX)}," +
              $"{PointString(t.BasisY)},{PointString(t.BasisZ)})";
        }

        public static string PointArrayString(
          IList<XYZ> pts)
        {
            // An empty list gives an empty string.
            string s = string.Empty;
            foreach (XYZ p in pts)
            {
                if (0 < s.Length)
                {
                    s += ", ";
                }
                s += PointString(p);
            }
            return s;
        }

        /// <summary>
        /// Return a string representing a curve.
        /// </summary>
        public static string CurveString(Curve c)
        {
            string s = c.GetType().Name.ToLower();

            XYZ p = c.GetEndPoint(0);
            XYZ q = c.GetEndPoint(1);

            s += string.Format(" {0} --> {1}",
              PointString(p), PointString(q));

            Arc arc = c as Arc;

            if (null != arc)
            {
                // The radius is printed unrounded and in feet.
                s += string.Format(" center {0} radius {1}",
                  PointString(arc.Center), arc.Radius);
            }
            return s;
        }

        public static string CurveTessellateString(
          Curve curve)
        {
            return "curve tessellation "
              + RevitUtils.PointArrayString(curve.Tessellate());
        }

        /// <summary>
        /// Return displayable string for UnitSymbolType enumeration.
        /// Strip off the initial "UST_" string, 
        /// replace "_SUP_" by '^' and convert to lower case.
        /// </summary>
        public static string UnitSymbolTypeString(UnitSymbolType u)
        {
            // The name must be at least four characters long, or Substring throws. For example,
            // UST_M_SUP_2 becomes "m^2".
            return u.ToString().Substring(4).Replace("_SUP_", "^").ToLower();
        }


        public static FilteredElementCollector GetElementsOfType(this Document doc, System.Type type, BuiltInCategory bic1 = BuiltInCategory.INVALID, BuiltInCategory bic2 = BuiltInCategory.INVALID)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            // BuiltInCategory.INVALID in a slot means no category filter from that slot. With both
            // slots set, elements of either category pass. The collector is returned unevaluated.
            collector.OfClass(type);

            if (BuiltInCategory.INVALID != bic1 && BuiltInCategory.INVALID != bic2)
            {
                var filter1 = new ElementCategoryFilter(bic1);
                var filter2 = new ElementCategoryFilter(bic2);
                var orFilter = new LogicalOrFilter(filter1, filter2);
                collector.WherePasses(orFilter);
            }
            else if (BuiltInCategory.INVALID != bic1)
            {
                collector.OfCategory(bic1);
            }
            else if (BuiltInCategory.INVALID != bic2)
            {
                collector.OfCategory(bic2);
            }

            return collector;
        }

        /// <summary>
        /// Access a property by BuiltInParameter
        /// </summary>
        public static String GetProperty(Element element, BuiltInParameter paraEnum)
        {
            // A missing parameter, or one stored as ElementId or None, gives an empty string. A
            // string parameter may still yield null from AsString.
            string stringValue = string.Empty;

            Parameter parameter = element.get_Parameter(paraEnum);
            if (null != parameter)
            {
                StorageType storageType = parameter.StorageType;

                switch (storageType)
                {
                    case StorageType.Integer:
                        stringValue = parameter.AsInteger() + "";
                        break;
                    case StorageType.String:
                        stringValue = parameter.AsString();
                        break;
                    case StorageType.Double:
                        double d = parameter.AsDouble();
                        // Doubles are rounded to two decimals in internal units (feet for lengths)
                        // and formatted with the current culture.
                        d = System.Math.Round(d, 2);
                        stringValue = d + "";
                        break;
                    default:
                        break;
                }
            }
            return stringValue;
        }

        // Getting the element ID value of a built-in parameter
        public static ElementId GetIdProperty(Element element, BuiltInParameter paraEnum)
        {
            // InvalidElementId is returned both when the parameter is missing and when it holds no
            // element.
            ElementId id = ElementId.InvalidElementId;

            Parameter parameter = element.get_Parameter(paraEnum);
            if (null != parameter)
            {
                StorageType storageType = parameter.StorageType;

                if (storageType == StorageType.ElementId)
                {
                    id = parameter.AsElementId(); /** GET ELEMENT ID VALUE **/
                }
            }
            return id;
        }

        #region Parameter Access

        public static double GetFamilyDoubleParam(FamilyInstance famInst, string sParamName, out bool bExists)
        {
            // The instance parameter is tried first and wins. The type is read only when the
            // instance has no such parameter with double storage, and bExists reports the last
            // lookup.
            double dResult = GetDoubleParam(famInst, sParamName, out bExists);

            if (!bExists && null != famInst.Symbol)
            {
                dResult = GetDoubleParam(famInst.Symbol, sParamName, out bExists);
            }
            return dResult;
        }

        public static int GetFamilyIntParam(FamilyInstance famInst, string sParamName, out bool bExists)
        {
            int iResult = RevitUtils.GetIntParam(famInst, sParamName, out bExists);

            if (!bExists && null != famInst.Symbol)
            {
                iResult = RevitUtils.GetIntParam(famInst.Symbol, sParamName, out bExists);
            }
            return iResult;
        }

        public static int GetFamilyLengthParamAsMM(FamilyInstance famInst, string sParamName, out bool bExists)
        {
            int iResult = RevitUtils.GetLengthParamAsMM(famInst, sParamName, out bExists);

            if (!bExists && null != famInst.Symbol)
            {
                iResult = RevitUtils.GetLengthParamAsMM(famInst.Symbol, sParamName, out bExists);
            }
            return iResult;
        }

        public static string GetFamilyStringParam(FamilyInstance famInst, string sParamName, out bool bExists)
        {
            string sResult = RevitUtils.GetStringParam(famInst, sParamName, out bExists);

            if (!bExists && null != famInst.Symbol)
            {
                sResult = RevitUtils.GetStringParam(famInst.Symbol, sParamName, out bExists);
            }
            return sResult;
        }

        public static double GetDoubleParam(Element elem, string sParamName, out bool bExists)
        {
            double dResult = 0.0;
            // An absent or non-double parameter gives 0.0 with bExists false. The value is in
            // internal units.
            bExists = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.Double)
            {
                dResult = param.AsDouble();
                bExists = true;
            }
            return dResult;
        }

        public static double GetDoubleParam(Element elem, BuiltInParameter bip, out bool bExists)
        {
            double dResult = 0.0;
            bExists = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.Double)
            {
                dResult = param.AsDouble();
                bExists = true;
            }
            return dResult;
        }

        public static ElementId GetElementIdParam(Element elem, string sParamName, out bool bExists)
        {
            ElementId idResult = ElementId.InvalidElementId;
            bExists = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.ElementId)
            {
                idResult = param.AsElementId();
                bExists = true;
            }
            return idResult;
        }

        public static ElementId GetElementIdParam(Element elem, BuiltInParameter bip, out bool bExists)
        {
            ElementId idResult = ElementId.InvalidElementId;
            bExists = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.ElementId)
            {
                idResult = param.AsElementId();
                bExists = true;
            }
            return idResult;
        }

        public static int GetIntParam(Element elem, string sParamName, out bool bExists)
        {
            int iResult = 0;
            bExists = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.Integer)
            {
                iResult = param.AsInteger();
                bExists = true;
            }
            return iResult;
        }

        public static int GetIntParam(Element elem, BuiltInParameter bip, out bool bExists)
        {
            int iResult = 0;
            bExists = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.Integer)
            {
                iResult = param.AsInteger();
                bExists = true;
            }
            return iResult;
        }

        public static int GetLengthParamAsMM(Element elem, string sParamName, out bool bExists)
        {
            int iResult = 0;
            bExists = false;

            // This call overwrites bExists. Any double parameter is treated as a length in feet.
            double dResult = GetDoubleParam(elem, sParamName, out bExists);

            if (bExists)
            {
                dResult = RevitUtils.FeetToMm(dResult);
                // Math.Round rounds halves to even. Example: 1 ft gives 304.8 mm and so 305.
                iResult = (int)System.Math.Round(dResult);
            }
            return iResult;
        }

        public static string GetStringParam(Element elem, string sParamName, out bool bExists)
        {
            // Null is returned when the parameter is absent, but AsString can also give null for a
            // present parameter, so test bExists rather than the result.
            string sResult = null;
            bExists = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.String)
            {
                sResult = param.AsString();
                bExists = true;
            }
            return sResult;
        }

        public static string GetStringParam(Element elem, BuiltInParameter bip, out bool bExists)
        {
            string sResult = null;
            bExists = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.String)
            {
                sResult = param.AsString();
                bExists = true;
            }
            return sResult;
        }

        /// <summary>
        /// The value is in internal units, feet for lengths.
        /// </summary>
        public static bool SetDoubleParam(Element elem, string sParamName, double value)
        {
            bool bResult = false;

            Parameter param = elem.LookupParameter(sParamName);

            // A missing, read-only or differently stored parameter returns false without throwing.
            // Set must run inside an open transaction, or Revit throws.
            if (null != param && param.StorageType == StorageType.Double && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetDoubleParam(Element elem, BuiltInParameter bip, double value)
        {
            bool bResult = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.Double && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetElementIdParam(Element elem, string sParamName, ElementId value)
        {
            bool bResult = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.ElementId && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetElementIdParam(Element elem, BuiltInParameter bip, ElementId value)
        {
            bool bResult = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.ElementId && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetIntParam(Element elem, string sParamName, int value)
        {
            bool bResult = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.Integer && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetIntParam(Element elem, BuiltInParameter bip, int value)
        {
            bool bResult = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.Integer && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetStringParam(Element elem, string sParamName, string value)
        {
            bool bResult = false;

            Parameter param = elem.LookupParameter(sParamName);

            if (null != param && param.StorageType == StorageType.String && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        public static bool SetStringParam(Element elem, BuiltInParameter bip, string value)
        {
            bool bResult = false;

            Parameter param = elem.get_Parameter(bip);

            if (null != param && param.StorageType == StorageType.String && !param.IsReadOnly)
            {
                bResult = param.Set(value);
            }

            return bResult;
        }

        #endregion Parameter Access

        #region Design Options
        /// <summary>
        /// Design Option
        /// </summary>
        internal static string GetCurDesignOption(Document doc)
        {
            string designOptionName = string.Empty;

            // InvalidElementId means the main model is active, and the result then stays an empty
            // string.
            ElementId designOptionId = DesignOption.GetActiveDesignOptionId(doc);
            if (designOptionId != ElementId.InvalidElementId)
            {
                Element designOption = doc.GetElement(designOptionId);
                DesignOption dsOption = designOption as DesignOption;
                if (dsOption != null)
                {
                    designOptionName = dsOption.Name;
                }

            }

            return designOptionName;
        }

        internal static ElementFilter GetDesignOptionFilter(this Document doc)
        {
            ElementFilter filter = null;
            ElementFilter filter2 = null;
            //  get selected
            ElementId designOptionId = DesignOption.GetActiveDesignOptionId(doc);
            // This filter is built from the active option before the id is replaced below. So when
            // no option is active it matches elements whose option id is InvalidElementId, which
            // is the main model. The result is main model plus primary option when nothing is
            // active, or active option plus main model otherwise. It is never null.
            filter = new ElementDesignOptionFilter(designOptionId);
            if (designOptionId == ElementId.InvalidElementId)
            {
                // maybe primary
                designOptionId = GetPrimaryDesignOption(doc);
                if (designOptionId != ElementId.InvalidElementId)
                {
                    filter2 = new ElementDesignOptionFilter(designOptionId);
                }
            }
            else
            {
                // also include elements of the main model
                filter2 = new ElementDesignOptionFilter(ElementId.InvalidElementId);
            }

            if (filter2 != null)
            {
                return new LogicalOrFilter(filter, filter2);
            }

            return filter;
        }

        internal static ElementId GetPrimaryDesignOption(Document doc)
        {
            ElementId designOptionPrimaryId = ElementId.InvalidElementId;
            // Each option set has its own primary, and the loop stops at the first primary the
            // collector yields, so with several sets only one of them is returned.
            // InvalidElementId means the document has no primary option.
            FilteredElementCollector designOptions = RevitUtils.GetElementsOfType(doc, typeof(DesignOption), BuiltInCategory.OST_DesignOptions, BuiltInCategory.INVALID);

            foreach (DesignOption dsOption in designOptions.ToElements())
            {
                if (dsOption != null)
                {
                    if (dsOption.IsPrimary)
                    {
                        designOptionPrimaryId = dsOption.Id;
                        break;
                    }
                }
            }
            return designOptionPrimaryId;
        }
        #endregion Design Options

        #region Utils
        /// <summary>
        /// Phase handling
        /// </summary>
        internal static bool IsInPhase(Document doc, Element element, List<ElementId> PhaseIds = null)
        {
            bool isInPhase = false;

            // A null list means no phase filtering. An empty list matches nothing and returns
            // false.
            if (PhaseIds == null)
            {
                // no phases to check, so yes, go for it
                isInPhase = true;
            }
            else
            {
                // go through the phases and decide whether I want the enum that follows
                List<ElementId> matchingPhases = new List<ElementId>();
                bool bCollect = false;
                // Phases are walked in document order. Ids are collected from the created phase up
                // to, but not including, the demolished phase. Example: with phases A, B, C, D,
                // created in B and demolished in D, the collected ids are B and C. If the created
                // phase is never met, nothing is collected and the result is false.
                foreach (Phase phase in doc.Phases)
                {
                    if (bCollect == true)
                    {
                        // gone past created phase, but not to end (if demolished is not InvalidElementId)
                        if (element.DemolishedPhaseId != null)
                        {
                            // An element that is not demolished has InvalidElementId here. That
                            // equals no phase, so collection runs on to the last phase.
                            if (phase.Id == element.DemolishedPhaseId)
                            {
                                // reached demolished phase, stop
                                break;
                            }
                            else
                            {
                                matchingPhases.Add(phase.Id);
                            }
                        }
                        else
                        {
                            // carry on, as was created, but not demolished
                            matchingPhases.Add(phase.Id);
                        }

                    }
                    else
                    {
                        // havent reached created phase yet
                        if (phase.Id == element.CreatedPhaseId)
                        {
                            // got to created phase, start collecting
                            bCollect = true;
                            matchingPhases.Add(phase.Id);
                        }
                    }
                }

                // now I have a list of phase ids that move through the phases that I am looking for that element
                foreach (ElementId phaseId in PhaseIds)
                {
                    // A single shared phase is enough for a match.
                    if (matchingPhases.Contains(phaseId))
                    {
                        isInPhase = true;
                        break;
                    }
                }
            }

            return isInPhase;
        }
        #endregion

        #region Materials
        public static Dictionary<string, ElementId> GetMaterialsInDoc(Document doc)
        {
            Dictionary<string, ElementId> materials = new Dictionary<string, Autodesk.Revit.DB.ElementId>();
            FilteredElementCollector matColl = RevitUtils.GetElementsOfType(doc, typeof(Material), BuiltInCategory.OST_Materials, BuiltInCategory.INVALID);
            foreach (Material mat in matColl.ToElements())
            {
                // Names are keys and are compared case-sensitively. When two materials share a
                // name, the first one collected is kept and later ones are dropped.
                if (!materials.ContainsKey(mat.Name))
                {
                    materials.Add(mat.Name, mat.Id);
                }
            }
            return materials;
        }
        #endregion Materials

    }

}
