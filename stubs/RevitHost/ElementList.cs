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
            return lines;
        }
    }
}
