// Stand-in for Autodesk.Revit.DB.Structure of the Revit API (stubs/RevitAPI): structural types of placed
// instances and the framing join utilities.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural = 0, Beam = 1, Brace = 2, Column = 3, Footing = 4, UnknownFraming = 5 }

    public static class StructuralFramingUtils
    {
        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end)
        {
            if (!(familyInstance.Location is LocationCurve)) throw new System.ArgumentException("The instance is not a framing element.");
            if (end != 0 && end != 1) throw new System.ArgumentOutOfRangeException(nameof(end));
            familyInstance.Document.CheckModifiable();
        }
    }
}
