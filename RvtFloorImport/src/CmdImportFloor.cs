/*
 * Revit command that starts the floor import by passing the running application to Importer.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows.Forms;




namespace RvtFloorImport
{
    /// <summary>
    /// Manual mode means Importer must open its own transactions.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdImportFloor : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument; 
            Document doc = uidoc.Document;
            Importer.StartProcess(uiapp);
            // Success is reported whatever the import did.
            return Result.Succeeded;
        }
    }
}
