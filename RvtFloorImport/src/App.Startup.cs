using Autodesk.Revit.UI;
using System.Reflection;



namespace RvtFloorImport
{
    public partial class App
    {
        /// <summary>
        /// Creates the add-in's ribbon panel with its two commands and sets the Daisy mode from
        /// the add-in's folder.
        /// </summary>
        public Result OnStartup(UIControlledApplication a)
        {
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            RibbonPanel panel = a.CreateRibbonPanel(Settings.AddinName);
            panel.AddItem(new PushButtonData("CmdExportWalls", "Export walls", assemblyPath, "RvtFloorImport.CmdExportWalls"));
            panel.AddItem(new PushButtonData("CmdImportFloor", "Import floor", assemblyPath, "RvtFloorImport.CmdImportFloor"));
            Daisy = GetDaisyMelnoniaMode(Utils.AppPath());
            return Result.Succeeded;
        }
    }
}
