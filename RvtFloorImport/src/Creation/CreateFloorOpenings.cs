/*
 * Accepts a floor opening's coordinates and the Revit application and reports success with an
 * empty error; StartProcess passes its arguments unchanged to CreateRegion, which produces that
 * result without reading the coordinates or the document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using Value = Autodesk.Revit.DB.AnalysisDisplayColoredSurfaceSettings;
using RvtFloorImport.XMLObjects;

namespace RvtFloorImport.Creation
{
    static class CreateFloorOpenings
    {
        public static int number = 0;

        public static bool StartProcess(iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates coords , UIApplication uiapp, out string error)
        {
            return CreateRegion(coords, uiapp, out error);
        }

        public static bool CreateRegion(iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates coords, UIApplication uiapp, out string error)
        {
            error = "";

            return true;
        }

    }
}
