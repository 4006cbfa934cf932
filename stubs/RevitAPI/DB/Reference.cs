// Stand-in for Autodesk.Revit.DB.Reference of the Revit API (stubs/RevitAPI): the element part of a
// reference (the geometry part is in Geometry/Solids.cs).
namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        /// <summary>The element the referenced geometry belongs to.</summary>
        public ElementId ElementId { get; internal set; } = ElementId.InvalidElementId;
    }
}
