// Stand-in for Autodesk.Revit.DB.Family, FamilySymbol and FamilyInstance of the Revit API (stubs/RevitAPI):
// families loaded from stand-in family files, their types, and the instances placed from them, whose
// built-in parameters (lengths, elevations, levels) are computed from their location.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        internal Family() { }
        public Category FamilyCategory { get; internal set; }
        /// <summary>"Curve" (line-based) or "Point", from the family file.</summary>
        internal string Placement = "Point";
        internal bool IsVoid;

        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
    }

    public class FamilySymbol : ElementType
    {
        bool _active;
        internal FamilySymbol() { }
        public Family Family { get; internal set; }
        public override string FamilyName => Family?.Name ?? "";
        public bool IsActive => _active;

        public void Activate()
        {
            if (_active) return;
            Document.CheckModifiable();
            _active = true;
            Document.RecordUndo(() => _active = false);
        }
    }

    /// <summary>The extension flags of a framing member (never named by the add-in; FamilyInstance.ExtensionUtility).</summary>
    public interface IExtension
    {
        void set_Extended(int end, bool value);
        void set_SymbolicExtended(int end, bool value);
    }

    internal class FramingExtension : IExtension
    {
        readonly FamilyInstance _owner;
        internal FramingExtension(FamilyInstance owner) { _owner = owner; }
        /// <summary>
        /// The value is ignored: this stub only checks that end is 0 or 1 and that the document can
        /// be modified, and it stores nothing, unlike Revit, which sets whether that end of the
        /// member is extended.
        /// </summary>
        public void set_Extended(int end, bool value) => Set(end);
        public void set_SymbolicExtended(int end, bool value) => Set(end);

        void Set(int end)
        {
            if (end != 0 && end != 1) throw new System.ArgumentOutOfRangeException(nameof(end));
            _owner.Document.CheckModifiable();
        }
    }

    public class FamilyInstance : Element
    {
        internal FramingExtension Extension;

        internal FamilyInstance() { }

        public FamilySymbol Symbol { get; internal set; }
        public StructuralType StructuralType { get; internal set; }
        public IExtension ExtensionUtility => Extension;
        public override string Name { get => Symbol?.Name ?? ""; set => base.Name = value; }

        /// <summary>Builds an instance of symbol on level at a point (level-relative Z, as the add-in passes it) or along a curve (absolute).</summary>
        internal static FamilyInstance Place(Document doc, FamilySymbol symbol, Level level, StructuralType structuralType, XYZ point, Curve curve)
        {
            if (symbol == null) throw new System.ArgumentNullException(nameof(symbol));
            if (!symbol.IsActive) throw new System.ArgumentException("The symbol is not active.");
            var fi = new FamilyInstance { Symbol = symbol, StructuralType = structuralType, Category = symbol.Family?.FamilyCategory ?? symbol.Category };
            fi.LevelId = level?.Id ?? ElementId.InvalidElementId;
            double levelZ = level?.Elevation ?? 0;
            doc.AddElement(fi);
            if (curve != null)
            {
                fi.Location = new LocationCurve(fi, curve);
                fi.Extension = new FramingExtension(fi);
                fi.AddComputed(BuiltInParameter.CURVE_ELEM_LENGTH, () => fi.CurveLength);
                fi.AddComputed(BuiltInParameter.STRUCTURAL_FRAME_CUT_LENGTH, () => fi.CurveLength
                    + fi.get_Parameter(BuiltInParameter.START_END_PROFILE_OFFSET_AT_START).AsDouble()
                    + fi.get_Parameter(BuiltInParameter.START_END_PROFILE_OFFSET_AT_END).AsDouble());
                fi.AddParameter(BuiltInParameter.START_END_PROFILE_OFFSET_AT_START, 0.0);
                fi.AddParameter(BuiltInParameter.START_END_PROFILE_OFFSET_AT_END, 0.0);
                // The end offsets are stored once, from the curve and the level, and are then
                // detached from the location, so setting them does not move the beam, unlike
                // Revit, where these offsets drive the ends' heights.
                fi.AddParameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION, curve.GetEndPoint(0).Z - levelZ);
                fi.AddParameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION, curve.GetEndPoint(1).Z - levelZ);
                fi.AddComputed(BuiltInParameter.STRUCTURAL_ELEVATION_AT_END, () => ((LocationCurve)fi.Location).Curve.GetEndPoint(1).Z);
                fi.AddParameter(BuiltInParameter.Y_JUSTIFICATION, 1);
                fi.AddParameter(BuiltInParameter.Z_JUSTIFICATION, 0);
                fi.AddParameter(BuiltInParameter.Z_OFFSET_JUSTIFY, 0);
                fi.AddParameter(BuiltInParameter.Z_OFFSET_VALUE, 0.0);
                fi.AddComputed(BuiltInParameter.STRUCTURAL_REFERENCE_LEVEL_PARAM, () => fi.LevelId, v => fi.LevelId = (ElementId)v);
            }
            else
            {
                fi.Location = new LocationPoint(fi, new XYZ(point.X, point.Y, point.Z + levelZ));
                fi.AddComputed(BuiltInParameter.INSTANCE_ELEVATION_PARAM,
                    () => ((LocationPoint)fi.Location).Point.Z - (doc.GetElement(fi.LevelId) as Level)?.Elevation ?? 0,
                    v => { var lp = (LocationPoint)fi.Location; lp.Move(new XYZ(0, 0, (double)v - fi.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).AsDouble())); });
            }
            fi.AddComputed(BuiltInParameter.FAMILY_LEVEL_PARAM, () => fi.LevelId, v => fi.LevelId = (ElementId)v);
            fi.AddParameter(BuiltInParameter.PHASE_CREATED, doc.DefaultPhaseId());
            fi.AddParameter(BuiltInParameter.PHASE_DEMOLISHED, ElementId.InvalidElementId);
            fi.AddParameter(BuiltInParameter.ALL_MODEL_MARK, "");
            fi.AddParameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, "");
            // The family's type parameters exist on each instance as settable copies.
            foreach (Parameter p in symbol.ParameterList.Where(p => p.Definition is NamedDefinition))
                fi.AddNamedParameter(p.Definition.Name, p.StorageType, p.Value);
            return fi;
        }

        double CurveLength
        {
            get
            {
                Curve c = ((LocationCurve)Location).Curve;
                // Length is the straight distance between the end points, so an arc gives its
                // chord, unlike Revit, which reports the curve's true length.
                return c.GetEndPoint(0).DistanceTo(c.GetEndPoint(1));
            }
        }

        internal override IEnumerable<XYZ> ExtentPoints()
        {
            const double r = 0.1;
            var pts = new List<XYZ>();
            if (Location is LocationCurve lc) { pts.Add(lc.Curve.GetEndPoint(0)); pts.Add(lc.Curve.GetEndPoint(1)); }
            else if (Location is LocationPoint lp) pts.Add(lp.Point);
            return pts.SelectMany(p => new[] { new XYZ(p.X - r, p.Y - r, p.Z - r), new XYZ(p.X + r, p.Y + r, p.Z + r) });
        }
    }
}
