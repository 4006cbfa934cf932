// Stand-in for Autodesk.Revit.DB.Plumbing of the Revit API (stubs/RevitAPI): straight pipes with a
// diameter and a reference level, their types and piping system types.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Plumbing
{
    /// <summary>
    /// Derives from Element in this stub, not from MEPCurve as in Revit, so MEPCurve members such
    /// as ConnectorManager are absent.
    /// </summary>
    public class Pipe : Element
    {
        internal Pipe() { }

        public double Diameter
        {
            get => get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble();
            set => get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).Set(value);
        }

        public Level ReferenceLevel => Document.GetElement(LevelId) as Level;
        public PipeType PipeType { get; internal set; }
        public override string Name { get => PipeType?.Name ?? "Pipe"; set => base.Name = value; }

        internal static Pipe Make(Document doc, PipeType type, Level level, XYZ start, XYZ end, double diameter)
        {
            var pipe = new Pipe { PipeType = type, Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_PipeCurves) };
            pipe.LevelId = level?.Id ?? ElementId.InvalidElementId;
            doc.AddElement(pipe);
            pipe.Location = new LocationCurve(pipe, Line.CreateBound(start, end));
            pipe.AddParameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM, diameter);
            pipe.AddParameter(BuiltInParameter.PHASE_CREATED, doc.DefaultPhaseId());
            pipe.AddParameter(BuiltInParameter.PHASE_DEMOLISHED, ElementId.InvalidElementId);
            pipe.AddParameter(BuiltInParameter.ALL_MODEL_MARK, "");
            pipe.AddParameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, "");
            return pipe;
        }

        /// <summary>A pipe of the given type and system between two points; diameter 100 mm until set.</summary>
        public static Pipe Create(Document document, ElementId systemTypeId, ElementId pipeTypeId, ElementId levelId, XYZ startPoint, XYZ endPoint)
        {
            document.CheckModifiable();
            var system = document.GetElement(systemTypeId) as PipingSystemType ?? throw new System.ArgumentException("systemTypeId is not a piping system type.");
            var type = document.GetElement(pipeTypeId) as PipeType ?? throw new System.ArgumentException("pipeTypeId is not a pipe type.");
            var level = document.GetElement(levelId) as Level ?? throw new System.ArgumentException("levelId is not a level.");
            // The piping system type is only checked and then dropped in this stub, unlike Revit,
            // which assigns the new pipe to a system of that type.
            return Make(document, type, level, startPoint, endPoint, 100 / 304.8);
        }
    }

    public class PipeType : ElementType
    {
        internal PipeType() { }
        public override string FamilyName => "Pipe Types";
    }

    public class PipingSystemType : ElementType
    {
        internal PipingSystemType() { }
        public MEPSystemClassification SystemClassification { get; internal set; }
        public override string FamilyName => "Piping System";
    }
}
