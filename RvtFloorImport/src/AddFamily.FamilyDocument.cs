/*
 * Creates a new Revit family document from a template file found through GetLibPath, and builds a
 * path in the system temp folder with any existing file there deleted first.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RvtFloorImport
{
    internal static partial class AddFamily
    {
        public static Document AddFamilyItem(Document doc, string sFamilyName)
        {
            Document famDoc = null;

            string fPath = GetLibPath(sFamilyName);
            // The lookup failing ends the method with null before Revit is called.
            if (fPath == null) { return null; }

            try
            {
                famDoc = doc.Application.NewFamilyDocument(fPath);
            }
            catch (Exception ex) { Utils.ErrorMsg("AddFamilyItem failed:-\n" + ex.Message); }

            return famDoc;
        }

        public static string GetTempFile(string sFileName)
        {
            string result = null;
            string sExtension = System.IO.Path.GetExtension(sFileName);
            try
            {
                result = System.IO.Path.GetTempPath() + sFileName;
                // Clears any earlier file with this name so the caller starts fresh; a locked or
                // protected file throws, and the method returns null.
                System.IO.File.Delete(result);
            }
            catch (Exception )
            {
                result = null;
            }
            return result;
        }
    }
}
