using Autodesk.Revit.DB;

namespace GalviNor
{
    public static class XYZExtensions
    {
        /// <summary>
        /// Returns a new point and leaves the source unchanged, since Revit XYZ values are
        /// immutable.
        /// </summary>
        public static XYZ FixZ(this XYZ source, double newZ)
        {
            return new XYZ(source.X, source.Y, newZ);
        }

        /// <summary>
        /// Projects onto the plane where Z is zero.
        /// </summary>
        public static XYZ StripZ(this XYZ source)
        {
            return new XYZ(source.X, source.Y, 0);
        }
    }
}
