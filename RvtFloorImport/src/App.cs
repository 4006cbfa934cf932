/*
 * Exposes a static Daisy flag and shuts down with a success result.
 */
using Autodesk.Revit.UI;
using System;
using System.IO;



namespace RvtFloorImport
{
    partial class App : IExternalApplication
    {
        public static bool Daisy { get; private set; }

        public Result OnShutdown(UIControlledApplication a)
        {
            return Result.Succeeded;
        }

        private bool GetDaisyMelnoniaMode(string addInPath)
        {
            bool inDaisy = false;
            // The file name is joined directly onto addInPath, so the path needs a trailing
            // separator.
            String filePath = addInPath + "Daisy.xml";
            if (File.Exists(filePath))
            {
                inDaisy = true;
            }
            return inDaisy;
        }
    }
}
