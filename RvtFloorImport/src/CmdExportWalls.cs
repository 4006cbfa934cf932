/*
 * Revit command that exports from the active document by handing the application and document to
 * ExporterXmlx.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows.Forms;




namespace RvtFloorImport
{
    /// <summary>
    /// Manual mode leaves all transaction handling to the exporter.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdExportWalls : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            ExporterXmlx exporter = new ExporterXmlx(uiapp, doc);
            exporter.StartProcess();
            // Reports success whatever the exporter did.
            return Result.Succeeded;
        }
    }
}
