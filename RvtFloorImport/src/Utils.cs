using System;
using System.IO;
using System.Reflection;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GalviNor;

namespace RvtFloorImport
{
    /// <summary>
    /// Messages shown to the user, the add-in's folder and version, and the conversion of points
    /// to Clipper coordinates.
    /// </summary>
    static class Utils
    {
        public static void ErrorMsg(string message)
        {
            TaskDialog.Show(Settings.AddinName + " - Error", message);
        }

        public static void WarningMsg(string message)
        {
            TaskDialog.Show(Settings.AddinName + " - Warning", message);
        }

        public static void InfoMsg(string message)
        {
            TaskDialog.Show(Settings.AddinName, message);
        }

        /// <summary>
        /// Asks a Yes/No question and returns the button chosen; defaultResult is the button
        /// preselected.
        /// </summary>
        public static TaskDialogResult QuestionMsg(string message, TaskDialogResult defaultResult)
        {
            TaskDialog dialog = new TaskDialog(Settings.AddinName)
            {
                MainInstruction = message,
                CommonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No,
                DefaultButton = defaultResult
            };
            return dialog.Show();
        }

        /// <summary>
        /// The folder of the add-in assembly, ending with a separator.
        /// </summary>
        public static string AppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
        }

        public static Version AppVer()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Clipper point in millimetres × 10 (0.1 mm resolution), Z dropped. isMm: the point is
        /// already in millimetres; otherwise it is in Revit feet.
        /// </summary>
        public static ClipperLib.IntPoint XYZ2IntPt(XYZ pt, bool isMm)
        {
            double x = isMm ? pt.X : RevitUtils.FeetToMm(pt.X);
            double y = isMm ? pt.Y : RevitUtils.FeetToMm(pt.Y);
            return new ClipperLib.IntPoint((long)Math.Round(x * 10), (long)Math.Round(y * 10));
        }
    }
}
