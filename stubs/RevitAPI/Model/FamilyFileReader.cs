// Stand-in for Revit's family file loading (stubs/RevitAPI): Document.LoadFamily reads a stand-in family
// file (.rfa), plain XML; the family name is the file name without extension:
//   <?xml version="1.0" encoding="utf-8"?>
//   <Family Category="OST_StructuralFraming" Placement="Curve" Void="false">
//     <Type Name="MJ 240 x 45">
//       <Parameter Name="Width" Value="0.1476" />   doubles in feet; StorageType="Integer"|"String" optional
//     </Type>
//   </Family>
// Category = a BuiltInCategory member name; Placement = "Curve" (line-based) or "Point"; Void="true" for
// hole cutters. Each <Type> becomes a FamilySymbol whose parameters are copied onto its instances.
using System;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Model
{
    internal static class FamilyFileReader
    {
        internal static Family Load(Document doc, string path, string familyName)
        {
            XElement root;
            using (var stream = System.IO.File.OpenRead(path)) root = XDocument.Load(stream).Root;
            if (root.Name.LocalName != "Family") throw new System.IO.InvalidDataException("Not a family file: " + path);
            var bic = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)root.Attribute("Category") ?? "OST_GenericModel");
            var family = new Family
            {
                FamilyCategory = doc.Settings.Categories.get_Item(bic),
                Placement = (string)root.Attribute("Placement") ?? "Point",
                IsVoid = string.Equals((string)root.Attribute("Void"), "true", StringComparison.OrdinalIgnoreCase),
            };
            family.SetName(familyName);
            doc.AddElement(family);
            foreach (XElement t in root.Elements("Type"))
            {
                var symbol = new FamilySymbol { Family = family, Category = family.FamilyCategory };
                symbol.SetName((string)t.Attribute("Name") ?? familyName);
                doc.AddElement(symbol);
                foreach (XElement p in t.Elements("Parameter"))
                {
                    var st = (StorageType)Enum.Parse(typeof(StorageType), (string)p.Attribute("StorageType") ?? "Double");
                    symbol.AddNamedParameter((string)p.Attribute("Name"), st, ModelReader.Parse(st, (string)p.Attribute("Value")));
                }
            }
            return family;
        }
    }
}
