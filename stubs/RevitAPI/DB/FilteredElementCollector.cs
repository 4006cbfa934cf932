// Stand-in for Autodesk.Revit.DB.FilteredElementCollector and element filters of the Revit API
// (stubs/RevitAPI): the document's elements, narrowed in place by each filter call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>
    {
        List<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements.ToList(); }

        FilteredElementCollector Keep(Func<Element, bool> test)
        {
            _elements = _elements.Where(test).ToList();
            return this;
        }

        public FilteredElementCollector OfClass(Type type) => Keep(type.IsInstanceOfType);
        public FilteredElementCollector OfCategory(BuiltInCategory category) => Keep(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);
        public FilteredElementCollector WherePasses(ElementFilter filter) => Keep(filter.Passes);
        public FilteredElementCollector WhereElementIsNotElementType() => Keep(e => !(e is ElementType));

        /// <summary>
        /// This stub returns every element of the document when no filter has been applied, whereas
        /// Revit throws, because a collector must have a filter before its elements are read.
        /// </summary>
        public IList<Element> ToElements() => _elements.ToList();
        public ICollection<ElementId> ToElementIds() => _elements.Select(e => e.Id).ToList();

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class ElementFilter
    {
        internal ElementFilter() { }
        public bool Inverted { get; protected set; }
        internal bool Passes(Element e) => Test(e) != Inverted;
        internal abstract bool Test(Element e);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        readonly ElementId _category;
        public ElementCategoryFilter(BuiltInCategory category) : this(category, false) { }
        public ElementCategoryFilter(BuiltInCategory category, bool inverted) { _category = new ElementId(category); Inverted = inverted; }
        internal override bool Test(Element e) => e.Category != null && e.Category.Id == _category;
    }

    /// <summary>Passes elements of the given design option; InvalidElementId means the main model.</summary>
    public class ElementDesignOptionFilter : ElementFilter
    {
        readonly ElementId _option;
        public ElementDesignOptionFilter(ElementId designOptionId) : this(designOptionId, false) { }
        public ElementDesignOptionFilter(ElementId designOptionId, bool inverted) { _option = designOptionId ?? ElementId.InvalidElementId; Inverted = inverted; }
        internal override bool Test(Element e) => e.DesignOptionId == _option;
    }

    public class LogicalOrFilter : ElementFilter
    {
        readonly List<ElementFilter> _filters;
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) { _filters = new List<ElementFilter> { filter1, filter2 }; }
        internal override bool Test(Element e) => _filters.Any(f => f.Passes(e));
    }
}
