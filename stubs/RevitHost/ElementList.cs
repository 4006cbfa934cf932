// Stand-in for the Revit host program (stubs/RevitHost): one line per element of the document, so a
// person sees what a command did.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RevitHost
{
    public static class ElementList
    {
        public static List<string> Describe(Document doc)
        {
            var lines = new List<string>();
            if (doc == null) return lines;
            foreach (Element e in new FilteredElementCollector(doc).WhereElementIsNotElementType())
            {
                FamilyInstance fi = e as FamilyInstance;
                string name = fi != null ? fi.Symbol.FamilyName + " : " + fi.Symbol.Name : e.Name;
                Element level = e.LevelId == null ? null : doc.GetElement(e.LevelId);
                string location = "";
                if (e.Location is LocationPoint lp) location = Format(lp.Point);
                else if (e.Location is LocationCurve lc) location = Format(lc.Curve.GetEndPoint(0)) + " - " + Format(lc.Curve.GetEndPoint(1));
                lines.Add(e.Id + "\t" + e.GetType().Name + "\t" + name + "\t" + (level?.Name ?? "") + "\t" + location);
            }
            return lines;
        }

        static string Format(XYZ p) => string.Format("({0:0.###}, {1:0.###}, {2:0.###})", p.X, p.Y, p.Z);
    }
}
