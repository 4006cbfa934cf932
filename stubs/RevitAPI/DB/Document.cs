// Stand-in for Autodesk.Revit.DB.Document of the Revit API (stubs/RevitAPI): the in-memory model — its
// elements by id and unique id, categories, phases, parameter bindings, family loading, deletion and the
// transaction bookkeeping (undo journal, failures) the Transaction classes drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        readonly Dictionary<ElementId, Element> _byId = new Dictionary<ElementId, Element>();
        readonly List<Element> _elements = new List<Element>();
        int _nextId = 1000;
        Autodesk.Revit.Creation.Document _create;

        internal Guid Episode;
        internal bool Loading;
        internal Transaction OpenTransaction;
        internal int OpenGroups;
        internal readonly List<Action> UndoJournal = new List<Action>();
        internal readonly List<FailureMessageAccessor> PendingFailures = new List<FailureMessageAccessor>();
        internal ElementId ActiveDesignOptionId = ElementId.InvalidElementId;

        internal Document(Autodesk.Revit.ApplicationServices.Application application, string pathName, string title, Guid episode)
        {
            Application = application;
            PathName = pathName ?? "";
            Title = title;
            Episode = episode;
            Settings = new Settings(this);
            ParameterBindings = new BindingMap(this);
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public string Title { get; internal set; }
        public string PathName { get; internal set; }
        public Autodesk.Revit.Creation.Document Create => _create ?? (_create = new Autodesk.Revit.Creation.Document(this));
        public Settings Settings { get; }
        public BindingMap ParameterBindings { get; }
        public PhaseArray Phases => new PhaseArray(_elements.OfType<Phase>().ToList());
        public ProjectInfo ProjectInformation => _elements.OfType<ProjectInfo>().FirstOrDefault();
        public View ActiveView { get; internal set; }

        internal IEnumerable<Element> Elements => _elements;

        public Element GetElement(ElementId id) => id != null && _byId.TryGetValue(id, out Element e) ? e : null;

        public Element GetElement(string uniqueId)
        {
            if (uniqueId == null) return null;
            int dash = uniqueId.LastIndexOf('-');
            if (dash < 0 || !int.TryParse(uniqueId.Substring(dash + 1), System.Globalization.NumberStyles.HexNumber, null, out int id)) return null;
            Element e = GetElement(new ElementId(id));
            return e != null && e.UniqueId == uniqueId ? e : null;
        }

        /// <summary>Revit's form: the document's episode GUID, then the element id as 8 lower-case hex digits.</summary>
        internal string UniqueIdOf(ElementId id) => Episode.ToString("D") + "-" + id.IntegerValue.ToString("x8");

        /// <summary>Reads a stand-in family file (format: stubs/RevitAPI/Model/FamilyFileReader.cs). False and
        /// a null family when the file is missing or the family is already loaded.</summary>
        public bool LoadFamily(string filename, out Family family)
        {
            CheckModifiable();
            family = null;
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename)) return false;
            string name = Path.GetFileNameWithoutExtension(filename.Replace('\\', Path.DirectorySeparatorChar));
            if (_elements.OfType<Family>().Any(f => f.Name == name)) return false;
            family = Autodesk.Revit.Model.FamilyFileReader.Load(this, filename, name);
            return true;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            CheckModifiable();
            var deleted = new List<ElementId>();
            foreach (ElementId id in elementIds.ToList())
                DeleteOne(GetElement(id), deleted);
            return deleted;
        }

        void DeleteOne(Element e, List<ElementId> deleted)
        {
            if (e == null || !_byId.ContainsKey(e.Id)) return;
            RemoveElement(e);
            deleted.Add(e.Id);
            // What depends on the element goes with it.
            foreach (Element dep in _elements.Where(x => DependsOn(x, e)).ToList())
                DeleteOne(dep, deleted);
        }

        static bool DependsOn(Element x, Element e) =>
            (x is FamilySymbol s && s.Family == e) || (x is FamilyInstance fi && fi.Symbol == e)
            || (x is Opening o && o.Host == e) || (x is Group g && g.GroupType == e);

        public void Regenerate() { }
        public bool Close(bool saveModified) => true;

        #region Model bookkeeping
        internal int NextId() => _nextId++;

        internal T AddElement<T>(T e) where T : Element
        {
            if (!Loading) CheckModifiable();
            e.Document = this;
            e.Id = new ElementId(NextId());
            _byId[e.Id] = e;
            _elements.Add(e);
            RecordUndo(() => { _byId.Remove(e.Id); _elements.Remove(e); });
            return e;
        }

        void RemoveElement(Element e)
        {
            int index = _elements.IndexOf(e);
            _byId.Remove(e.Id);
            _elements.RemoveAt(index);
            foreach (Group g in _elements.OfType<Group>()) g.MemberIds.Remove(e.Id);
            RecordUndo(() => { _byId[e.Id] = e; _elements.Insert(Math.Min(index, _elements.Count), e); });
        }

        /// <summary>Throws as Revit does when the model is changed with no transaction open.</summary>
        internal void CheckModifiable()
        {
            if (!Loading && OpenTransaction == null)
                throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException();
        }

        bool _undoing;

        internal void RecordUndo(Action undo)
        {
            if (!_undoing && (OpenTransaction != null || OpenGroups > 0)) UndoJournal.Add(undo);
        }

        internal void UndoTo(int mark)
        {
            _undoing = true;
            try
            {
                for (int i = UndoJournal.Count - 1; i >= mark; i--)
                {
                    Action a = UndoJournal[i];
                    UndoJournal.RemoveAt(i);
                    a();
                }
            }
            finally { _undoing = false; }
        }

        /// <summary>The phase new elements are created in: the active view's phase, else the last phase.</summary>
        internal ElementId DefaultPhaseId()
        {
            ElementId viewPhase = ActiveView?.get_Parameter(BuiltInParameter.VIEW_PHASE)?.AsElementId();
            if (viewPhase != null && viewPhase != ElementId.InvalidElementId) return viewPhase;
            return _elements.OfType<Phase>().LastOrDefault()?.Id ?? ElementId.InvalidElementId;
        }

        internal Level LevelByName(string name) => _elements.OfType<Level>().FirstOrDefault(l => l.Name == name);
        #endregion
    }

    /// <summary>The document's settings (never named by the add-in).</summary>
    public class Settings
    {
        internal Settings(Document doc) { Categories = new Categories(doc); }
        public Categories Categories { get; }
    }

    /// <summary>The document's categories (Revit: CategoryNameMap); reached through both the indexer and get_Item.</summary>
    public class Categories : IEnumerable
    {
        readonly Document _doc;
        readonly Dictionary<BuiltInCategory, Category> _map = new Dictionary<BuiltInCategory, Category>();

        internal Categories(Document doc)
        {
            _doc = doc;
            foreach (BuiltInCategory bic in Enum.GetValues(typeof(BuiltInCategory)))
                if (bic != BuiltInCategory.INVALID && !_map.ContainsKey(bic))
                    _map[bic] = new Category(doc, new ElementId(bic), CategoryName(bic), null);
        }

        [IndexerName("CategoryItem")]
        public Category this[BuiltInCategory categoryId] => get_Item(categoryId);

        public Category get_Item(BuiltInCategory categoryId) => _map.TryGetValue(categoryId, out Category c) ? c : null;
        public IEnumerator GetEnumerator() => _map.Values.GetEnumerator();

        public Category NewSubcategory(Category parentCategory, string name)
        {
            _doc.CheckModifiable();
            if (parentCategory == null || parentCategory.Parent != null) throw new System.ArgumentException("The parent category cannot have subcategories.");
            if (string.IsNullOrEmpty(name) || parentCategory.Subs.Any(c => c.Name == name))
                throw new System.ArgumentException("The name \"" + name + "\" is already in use.");
            var sub = new Category(_doc, new ElementId(_doc.NextId()), name, parentCategory);
            parentCategory.Subs.Add(sub);
            _doc.RecordUndo(() => parentCategory.Subs.Remove(sub));
            return sub;
        }

        internal static string CategoryName(BuiltInCategory bic)
        {
            switch (bic)
            {
                case BuiltInCategory.OST_Walls: return "Walls";
                case BuiltInCategory.OST_Floors: return "Floors";
                case BuiltInCategory.OST_Levels: return "Levels";
                case BuiltInCategory.OST_Lines: return "Lines";
                case BuiltInCategory.OST_Materials: return "Materials";
                case BuiltInCategory.OST_DesignOptions: return "Design Options";
                case BuiltInCategory.OST_FloorOpening: return "Floor Openings";
                case BuiltInCategory.OST_ShaftOpening: return "Shaft Openings";
                case BuiltInCategory.OST_PipeCurves: return "Pipes";
                case BuiltInCategory.OST_SpecialityEquipment: return "Specialty Equipment";
                case BuiltInCategory.OST_StructuralFraming: return "Structural Framing";
                case BuiltInCategory.OST_GenericModel: return "Generic Models";
                case BuiltInCategory.OST_IOSModelGroups: return "Model Groups";
                case BuiltInCategory.OST_Views: return "Views";
                case BuiltInCategory.OST_Phases: return "Phases";
                case BuiltInCategory.OST_ProjectInformation: return "Project Information";
                case BuiltInCategory.OST_PipingSystem: return "Piping Systems";
                case BuiltInCategory.OST_SketchLines: return "Sketch";
                case BuiltInCategory.OST_StructConnections: return "Structural Connections";
                default: return bic.ToString().Replace("OST_", "");
            }
        }
    }

    public class Category
    {
        internal readonly List<Category> Subs = new List<Category>();
        readonly Document _doc;
        readonly Dictionary<GraphicsStyleType, GraphicsStyle> _styles = new Dictionary<GraphicsStyleType, GraphicsStyle>();
        Color _lineColor = new Color(0, 0, 0);

        internal Category(Document doc, ElementId id, string name, Category parent)
        {
            _doc = doc; Id = id; Name = name; Parent = parent;
        }

        public ElementId Id { get; }
        public string Name { get; }
        public Category Parent { get; }
        public CategoryNameMap SubCategories => new CategoryNameMap(Subs);

        public Color LineColor
        {
            get => _lineColor;
            set
            {
                _doc.CheckModifiable();
                Color old = _lineColor;
                _lineColor = value;
                _doc.RecordUndo(() => _lineColor = old);
            }
        }

        /// <summary>The category's line style; made on first request.</summary>
        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType type)
        {
            if (!_styles.TryGetValue(type, out GraphicsStyle style) || !style.IsValidObject)
            {
                bool loading = _doc.Loading;
                _doc.Loading = true;
                style = _doc.AddElement(new GraphicsStyle(this));
                _doc.Loading = loading;
                _styles[type] = style;
            }
            return style;
        }

        public override bool Equals(object obj) => obj is Category c && c.Id == Id;
        public override int GetHashCode() => Id.GetHashCode();
    }

    /// <summary>Subcategories by name (never named by the add-in; enumerated with foreach).</summary>
    public class CategoryNameMap : IEnumerable
    {
        readonly List<Category> _items;
        internal CategoryNameMap(List<Category> items) { _items = items.ToList(); }
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public class CategorySet : IEnumerable
    {
        readonly List<Category> _items = new List<Category>();
        public CategorySet() { }
        public bool Insert(Category item)
        {
            if (item == null || _items.Contains(item)) return false;
            _items.Add(item);
            return true;
        }
        public bool Contains(Category item) => _items.Contains(item);
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue) { }
    }

    /// <summary>The phases in document order (never named by the add-in; enumerated with foreach).</summary>
    public class PhaseArray : IEnumerable
    {
        readonly List<Phase> _items;
        internal PhaseArray(List<Phase> items) { _items = items; }
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public abstract class Binding { internal Binding() { } }

    public abstract class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories) { Categories = categories ?? new CategorySet(); }
        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories) : base(categories) { }
    }

    /// <summary>Which shared parameters are bound to which categories (never named by the add-in).</summary>
    public class BindingMap
    {
        readonly Document _doc;
        internal readonly List<KeyValuePair<Definition, Binding>> Entries = new List<KeyValuePair<Definition, Binding>>();
        internal BindingMap(Document doc) { _doc = doc; }

        /// <summary>False when the definition is already bound.</summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            _doc.CheckModifiable();
            if (key == null || item == null) throw new System.ArgumentNullException();
            if (Find(key) >= 0) return false;
            var entry = new KeyValuePair<Definition, Binding>(key, item);
            Entries.Add(entry);
            _doc.RecordUndo(() => Entries.Remove(entry));
            return true;
        }

        int Find(Definition key) => Entries.FindIndex(e => e.Key == key
            || (e.Key is ExternalDefinition a && key is ExternalDefinition b && a.GUID == b.GUID));
    }
}
