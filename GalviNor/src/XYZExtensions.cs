/*
 * Extension methods that return a new Revit XYZ keeping the source's X and Y but replacing Z.
 */
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using DrawingColor = System.Drawing.Color;
using DrawingImage = System.Drawing.Image;
using XYZ = Autodesk.Revit.DB.XYZ;

namespace GalviNor
{
    public static class XYZExtensions
    {
        public static XYZ FixZ(this XYZ source, double newZ) { return new XYZ(source.X, source.Y, newZ); }
        /// <summary>
        /// Projects onto the Z = 0 plane, e.g. (3, 4, 7) becomes (3, 4, 0).
        /// </summary>
        public static XYZ StripZ(this XYZ source) { return new XYZ(source.X, source.Y, 0.0); }
    }
}
