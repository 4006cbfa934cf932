// Temporary placeholders of the Revit stand-in (stubs/RevitAPI), replaced by the full model.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Autodesk.Revit.DB
{
    public class Document { public string Title { get; internal set; } public string PathName { get; internal set; } }
    public class ElementSet { }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Document OpenDocumentFile(string path) => new Document { PathName = path, Title = System.IO.Path.GetFileNameWithoutExtension(path) };
    }
}

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application app) { Application = app; }
        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; private set; }
        public UIDocument OpenAndActivateDocument(string path) => ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(path));
    }

    public class UIDocument
    {
        public UIDocument(Document doc) { Document = doc; }
        public Document Document { get; }
    }

    public enum TaskDialogResult { None, Ok, Cancel, Retry, Yes, No, Close }

    public class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            System.Windows.Forms.MessageBox.Show(mainInstruction, title);
            return TaskDialogResult.Close;
        }
    }
}
