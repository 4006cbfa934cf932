// Stand-in for Revit API namespaces the add-in only imports with `using` (stubs/RevitAPI): each needs one
// type to exist in a referenced assembly. Also the two types named only by unused `using` aliases.
namespace Autodesk.Revit.DB.Analysis { public class AnalysisDisplayStyle { } }
namespace Autodesk.Revit.DB.Architecture { public class Room { } }
namespace Autodesk.Revit.DB.Electrical { public class Wire { } }
namespace Autodesk.Revit.DB.Events { public class DocumentChangedEventArgs : System.EventArgs { } }
namespace Autodesk.Revit.DB.ExtensibleStorage { public class Schema { } }
namespace Autodesk.Revit.UI.Selection { public class Selection { } }
namespace Autodesk.Revit.UI.Events { public class IdlingEventArgs : System.EventArgs { } }

namespace Autodesk.Revit.Exceptions
{
    /// <summary>Thrown when the model is changed while no transaction is open (Revit's ModificationOutsideTransactionException).</summary>
    public class ModificationOutsideTransactionException : System.InvalidOperationException
    {
        public ModificationOutsideTransactionException()
            : base("Attempt to modify the model outside of transaction.") { }
    }
}

namespace Autodesk.Revit.DB
{
    public class Rectangle { }
    public class AnalysisDisplayColoredSurfaceSettings { }
}
