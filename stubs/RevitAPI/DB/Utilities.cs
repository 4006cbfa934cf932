// Stand-in for the Autodesk.Revit.DB utility classes of the Revit API (stubs/RevitAPI): void cuts between
// family instances and copying elements between documents.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class InstanceVoidCutUtils
    {
        /// <summary>Pairs (cut element, cutting instance) per document.</summary>
        internal static readonly List<Tuple<Document, ElementId, ElementId>> Cuts = new List<Tuple<Document, ElementId, ElementId>>();

        public static bool IsVoidInstanceCuttingElement(Element element) =>
            element is FamilyInstance fi && fi.Symbol?.Family != null && fi.Symbol.Family.IsVoid;

        public static bool CanBeCutWithVoid(Element element) => element is FamilyInstance || element is HostObject;

        public static void AddInstanceVoidCut(Document document, Element element, Element cuttingInstance)
        {
            if (!CanBeCutWithVoid(element)) throw new ArgumentException("The element cannot be cut with a void instance.");
            if (!IsVoidInstanceCuttingElement(cuttingInstance)) throw new ArgumentException("The cutting instance is not an instance of a void family.");
            document.CheckModifiable();
            if (InstanceVoidCutExists(element, cuttingInstance)) return;
            var cut = Tuple.Create(document, element.Id, cuttingInstance.Id);
            Cuts.Add(cut);
            document.RecordUndo(() => Cuts.Remove(cut));
        }

        public static bool InstanceVoidCutExists(Element element, Element cuttingInstance) =>
            Cuts.Any(c => c.Item1 == element.Document && c.Item2 == element.Id && c.Item3 == cuttingInstance.Id);

        public static ICollection<ElementId> GetElementsBeingCut(Element cuttingInstance) =>
            Cuts.Where(c => c.Item1 == cuttingInstance.Document && c.Item3 == cuttingInstance.Id).Select(c => c.Item2).ToList();
    }

    public class CopyPasteOptions
    {
        public CopyPasteOptions() { }
    }

    public static class ElementTransformUtils
    {
        /// <summary>Copies elements (types, materials ...) from one document into another; returns the new ids.</summary>
        public static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementsToCopy,
            Document destinationDocument, Transform transform, CopyPasteOptions options)
        {
            // The transform and options are ignored here, so copies keep their source placement
            // and no duplicate-type handling runs; Revit applies the transform and the options'
            // duplicate-types handler.
            destinationDocument.CheckModifiable();
            var ids = new List<ElementId>();
            foreach (ElementId id in elementsToCopy)
            {
                Element source = sourceDocument.GetElement(id);
                if (source == null) continue;
                Element copy = source.CopyInto(destinationDocument);
                destinationDocument.AddElement(copy);
                foreach (Parameter p in source.ParameterList.Where(p => p.Getter == null))
                    copy.ParameterList.Add(new Parameter(copy, p.Definition, p.StorageType, p.Value, p.IsReadOnly));
                ids.Add(copy.Id);
            }
            return ids;
        }
    }
}
