// Stand-in for Autodesk.Revit.DB.Parameter and its definitions in the Revit API (stubs/RevitAPI): a named,
// typed value on an element, stored or computed from the element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        internal Definition(string name, ParameterType type) { Name = name; ParameterType = type; }
        public string Name { get; }
        public ParameterType ParameterType { get; }
    }

    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ParameterType type, BuiltInParameter bip) : base(name, type) { BuiltInParameter = bip; }
        public BuiltInParameter BuiltInParameter { get; }
    }

    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ParameterType type, Guid guid, bool visible, bool userModifiable)
            : base(name, type) { GUID = guid; Visible = visible; UserModifiable = userModifiable; }
        public Guid GUID { get; }
        public bool Visible { get; }
        public bool UserModifiable { get; }
        public string Description { get; internal set; } = "";
    }

    public class Parameter
    {
        object _value;
        internal Func<object> Getter;
        internal Action<object> Setter;

        internal Parameter(Element element, Definition definition, StorageType storageType, object value, bool readOnly = false)
        {
            Element = element; Definition = definition; StorageType = storageType; _value = value; IsReadOnly = readOnly;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly { get; internal set; }
        internal object Value => Getter != null ? Getter() : _value;
        public bool HasValue => Value != null;

        public double AsDouble() => StorageType == StorageType.Double && Value != null ? (double)Value : 0.0;
        public int AsInteger() => StorageType == StorageType.Integer && Value != null ? (int)Value : 0;
        public string AsString() => StorageType == StorageType.String ? (string)Value : null;
        public ElementId AsElementId() => StorageType == StorageType.ElementId ? (ElementId)Value ?? ElementId.InvalidElementId : ElementId.InvalidElementId;

        public string AsValueString()
        {
            object v = Value;
            switch (StorageType)
            {
                // Double values are shown as internal feet times 304.8, rounded to one decimal,
                // whatever the document's units (1.0 gives "304.8"); Revit formats them by the
                // project's unit settings.
                case StorageType.Double: return v == null ? null : Math.Round((double)v * 304.8, 1).ToString(CultureInfo.CurrentCulture);
                case StorageType.ElementId: return v == null ? null : Element?.Document?.GetElement((ElementId)v)?.Name ?? "None";
                default: return v?.ToString();
            }
        }

        public bool Set(double value) => SetValue(StorageType.Double, value);
        public bool Set(int value) => SetValue(StorageType.Integer, value);
        public bool Set(string value) => SetValue(StorageType.String, value);
        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

        bool SetValue(StorageType type, object value)
        {
            if (type != StorageType) return false;
            if (IsReadOnly) throw new InvalidOperationException("The parameter is read-only.");
            Element?.Document?.CheckModifiable();
            object old = Value;
            Assign(value);
            Element?.Document?.RecordUndo(() => Assign(old));
            return true;
        }

        internal void Assign(object value)
        {
            if (Setter != null) Setter(value); else _value = value;
        }
    }

    /// <summary>The parameters of an element (never named by the add-in; enumerated with foreach).</summary>
    public class ParameterSet : IEnumerable
    {
        readonly List<Parameter> _items;
        internal ParameterSet(List<Parameter> items) { _items = items; }
        /// <summary>
        /// Only enumeration is offered here; Revit's ParameterSet also exposes Size, IsEmpty,
        /// Contains and Insert.
        /// </summary>
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>The stand-in's table of built-in parameters: display name and storage.</summary>
    internal static class BuiltInParameters
    {
        static readonly Dictionary<BuiltInParameter, Tuple<string, StorageType>> _table = new Dictionary<BuiltInParameter, Tuple<string, StorageType>>
        {
            { BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, Tuple.Create("Comments", StorageType.String) },
            { BuiltInParameter.ALL_MODEL_MARK, Tuple.Create("Mark", StorageType.String) },
            { BuiltInParameter.AUTO_PROJECT_APPROVED_BY_2, Tuple.Create("Approved By", StorageType.String) },
            { BuiltInParameter.CURVE_ELEM_LENGTH, Tuple.Create("Length", StorageType.Double) },
            { BuiltInParameter.FAMILY_LEVEL_PARAM, Tuple.Create("Level", StorageType.ElementId) },
            { BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL, Tuple.Create("Structural", StorageType.Integer) },
            { BuiltInParameter.LEVEL_ELEV, Tuple.Create("Elevation", StorageType.Double) },
            { BuiltInParameter.PHASE_CREATED, Tuple.Create("Phase Created", StorageType.ElementId) },
            { BuiltInParameter.PHASE_DEMOLISHED, Tuple.Create("Phase Demolished", StorageType.ElementId) },
            { BuiltInParameter.PROJECT_NAME, Tuple.Create("Project Name", StorageType.String) },
            { BuiltInParameter.PROJECT_NUMBER, Tuple.Create("Project Number", StorageType.String) },
            { BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, Tuple.Create("Start Extension", StorageType.Double) },
            { BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, Tuple.Create("End Extension", StorageType.Double) },
            { BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION, Tuple.Create("Start Level Offset", StorageType.Double) },
            { BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION, Tuple.Create("End Level Offset", StorageType.Double) },
            { BuiltInParameter.STRUCTURAL_ELEVATION_AT_END, Tuple.Create("Elevation at End", StorageType.Double) },
            { BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, Tuple.Create("Cut Length", StorageType.Double) },
            { BuiltInParameter.STRUCTURAL_REFERENCE_LEVEL_PARAM, Tuple.Create("Reference Level", StorageType.ElementId) },
            { BuiltInParameter.VIEW_PHASE, Tuple.Create("Phase", StorageType.ElementId) },
            { BuiltInParameter.WALL_BASE_CONSTRAINT, Tuple.Create("Base Constraint", StorageType.ElementId) },
            { BuiltInParameter.WALL_BASE_OFFSET, Tuple.Create("Base Offset", StorageType.Double) },
            { BuiltInParameter.WALL_KEY_REF_PARAM, Tuple.Create("Location Line", StorageType.Integer) },
            { BuiltInParameter.WALL_USER_HEIGHT_PARAM, Tuple.Create("Unconnected Height", StorageType.Double) },
            { BuiltInParameter.Y_JUSTIFICATION, Tuple.Create("y-Justification", StorageType.Integer) },
            { BuiltInParameter.Z_JUSTIFICATION, Tuple.Create("z-Justification", StorageType.Integer) },
            { BuiltInParameter.Z_OFFSET_JUSTIFY, Tuple.Create("z-Offset Justification", StorageType.Integer) },
            { BuiltInParameter.Z_OFFSET_VALUE, Tuple.Create("z-Offset Value", StorageType.Double) },
            { BuiltInParameter.INSTANCE_ELEVATION_PARAM, Tuple.Create("Elevation from Level", StorageType.Double) },
            { BuiltInParameter.RBS_PIPE_DIAMETER_PARAM, Tuple.Create("Diameter", StorageType.Double) },
            { BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM, Tuple.Create("Thickness", StorageType.Double) },
        };

        /// <summary>
        /// A built-in parameter missing from the table is named by its enum name and stored as a
        /// string here, whereas Revit gives its localized label and its true storage type.
        /// </summary>
        internal static string Name(BuiltInParameter bip) => _table.TryGetValue(bip, out var t) ? t.Item1 : bip.ToString();
        internal static StorageType Storage(BuiltInParameter bip) => _table.TryGetValue(bip, out var t) ? t.Item2 : StorageType.String;

        /// <summary>
        /// Double maps to Number and ElementId to Text, so built-in lengths such as Elevation
        /// report Number here, where Revit reports Length.
        /// </summary>
        internal static ParameterType TypeOf(StorageType s) =>
            s == StorageType.Double ? ParameterType.Number : s == StorageType.Integer ? ParameterType.Integer : ParameterType.Text;
    }
}
