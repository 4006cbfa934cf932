// Stand-in for Autodesk.Revit.DB.Structure of the Revit API (stubs/RevitAPI): structural types of placed
// instances and the framing join utilities.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural = 0, Beam = 1, Brace = 2, Column = 3, Footing = 4, UnknownFraming = 5 }

    public static class StructuralFramingUtils
    {
        public static bool IsJoinAllowedAtEnd(FamilyInstance familyInstance, int end) => familyInstance.JoinAllowed[end];

        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end) => SetJoin(familyInstance, end, false);

        public static void AllowJoinAtEnd(FamilyInstance familyInstance, int end) => SetJoin(familyInstance, end, true);

        static void SetJoin(FamilyInstance fi, int end, bool allowed)
        {
            if (!(fi.Location is LocationCurve)) throw new System.ArgumentException("The instance is not a framing element.");
            if (end != 0 && end != 1) throw new System.ArgumentOutOfRangeException(nameof(end));
            fi.Document.CheckModifiable();
            bool old = fi.JoinAllowed[end];
            fi.JoinAllowed[end] = allowed;
            fi.Document.RecordUndo(() => fi.JoinAllowed[end] = old);
        }
    }
}
