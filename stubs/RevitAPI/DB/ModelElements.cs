// Stand-in for the plain element classes of Autodesk.Revit.DB in the Revit API (stubs/RevitAPI): levels,
// views, phases, groups, materials, project information, design options, line styles, sketch planes and
// model curves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        double _elevation;
        internal Level() { }

        public double Elevation
        {
            get => _elevation;
            set
            {
                Document?.CheckModifiable();
                double old = _elevation;
                _elevation = value;
                Document?.RecordUndo(() => _elevation = old);
            }
        }

        internal static Level Make(Document doc, string name, double elevation)
        {
            var level = new Level { _elevation = elevation, Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Levels) };
            level.SetName(name);
            doc.AddElement(level);
            level.AddComputed(BuiltInParameter.LEVEL_ELEV, () => level.Elevation, v => level.Elevation = (double)v);
            return level;
        }

        /// <summary>A new level named "Level n" with the first n not yet in use.</summary>
        public static Level Create(Document document, double elevation)
        {
            document.CheckModifiable();
            int n = document.Elements.OfType<Level>().Count() + 1;
            while (document.LevelByName("Level " + n) != null) n++;
            return Make(document, "Level " + n, elevation);
        }

        public Reference GetPlaneReference() => new Reference(null) { ElementId = Id };

        internal override void CheckNewName(string name)
        {
            if (Document != null && Document.Elements.OfType<Level>().Any(l => l != this && l.Name == name))
                throw new System.ArgumentException("The name \"" + name + "\" is already in use.");
        }
    }

    public class View : Element
    {
        ViewDetailLevel _detailLevel = ViewDetailLevel.Coarse;
        internal View() { }

        public Level GenLevel => Document.GetElement(LevelId) as Level;
        public string ViewName => Name;

        public ViewDetailLevel DetailLevel
        {
            get => _detailLevel;
            set
            {
                Document.CheckModifiable();
                ViewDetailLevel old = _detailLevel;
                _detailLevel = value;
                Document.RecordUndo(() => _detailLevel = old);
            }
        }
    }

    public class ViewPlan : View
    {
        internal ViewPlan() { }

        internal static ViewPlan Make(Document doc, string name, Level level, ElementId phaseId)
        {
            var view = new ViewPlan { Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Views) };
            view.SetName(name);
            view.LevelId = level.Id;
            doc.AddElement(view);
            view.AddParameter(BuiltInParameter.VIEW_PHASE, phaseId);
            return view;
        }

        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            document.CheckModifiable();
            if (!(document.GetElement(levelId) is Level level)) throw new System.ArgumentException("levelId is not a level.");
            if (!(document.GetElement(viewFamilyTypeId) is ViewFamilyType)) throw new System.ArgumentException("viewFamilyTypeId is not a view family type.");
            string name = level.Name;
            for (int n = 1; document.Elements.OfType<View>().Any(v => v.Name == name); n++) name = level.Name + " (" + n + ")";
            return Make(document, name, level, document.Elements.OfType<Phase>().LastOrDefault()?.Id ?? ElementId.InvalidElementId);
        }
    }

    public class ViewFamilyType : ElementType
    {
        internal ViewFamilyType() { }
        public ViewFamily ViewFamily { get; internal set; }
        public override string FamilyName => ViewFamily == ViewFamily.FloorPlan ? "Floor Plan" : ViewFamily.ToString();
    }

    public class Phase : Element
    {
        internal Phase() { }
    }

    public class Group : Element
    {
        internal readonly List<ElementId> MemberIds = new List<ElementId>();
        internal Group() { }
        public GroupType GroupType { get; internal set; }
        public override string Name { get => GroupType?.Name ?? ""; set => GroupType.Name = value; }
        public IList<ElementId> GetMemberIds() => MemberIds.ToList();

        internal override IEnumerable<XYZ> ExtentPoints() =>
            MemberIds.Select(Document.GetElement).Where(e => e != null).SelectMany(e => e.ExtentPoints()).ToList();
    }

    public class GroupType : ElementType
    {
        internal GroupType() { }
        public override string FamilyName => "Model Group";
    }

    public class Material : Element
    {
        internal Material() { }
    }

    public class ProjectInfo : Element
    {
        internal ProjectInfo() { }
        /// <summary>
        /// Setting this needs no open transaction and records no undo in this stub, unlike Revit,
        /// where changing the document outside a transaction throws.
        /// </summary>
        public string ClientName { get; set; } = "";
    }

    public class DesignOption : Element
    {
        internal DesignOption() { }
        public bool IsPrimary { get; internal set; }
        public static ElementId GetActiveDesignOptionId(Document document) => document.ActiveDesignOptionId;
    }

    public class GraphicsStyle : Element
    {
        internal GraphicsStyle(Category category)
        {
            GraphicsStyleCategory = category; Category = category;
            SetName(category.Name);
        }
        public Category GraphicsStyleCategory { get; }
    }

    public class SketchPlane : Element
    {
        internal SketchPlane() { }

        public static SketchPlane Create(Document document, Plane plane)
        {
            document.CheckModifiable();
            // The plane is ignored and not stored, unlike Revit, where the sketch plane keeps the
            // plane it was made from.
            var sp = new SketchPlane();
            sp.SetName("Sketch Plane");
            return document.AddElement(sp);
        }

        public static SketchPlane Create(Document document, Reference planeReference)
        {
            // Only a level's plane reference is accepted here, whereas Revit also builds sketch
            // planes from references to other planar faces.
            Level level = document.GetElement(planeReference.ElementId) as Level;
            if (level == null) throw new System.ArgumentException("The reference is not a level's plane.");
            SketchPlane sp = Create(document, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, level.Elevation)));
            sp.SetName(level.Name);
            sp.LevelId = level.Id;
            return sp;
        }
    }

    public class CurveElement : Element
    {
        Element _lineStyle;
        internal CurveElement() { }

        public Element LineStyle
        {
            get => _lineStyle;
            set
            {
                Document.CheckModifiable();
                Element old = _lineStyle;
                _lineStyle = value;
                Document.RecordUndo(() => _lineStyle = old);
            }
        }
    }

    public class ModelCurve : CurveElement
    {
        internal ModelCurve() { }
        public override string Name { get => (LineStyle as GraphicsStyle)?.GraphicsStyleCategory.Name ?? "Model Lines"; set => base.Name = value; }
    }

    public class ElementSet : System.Collections.IEnumerable
    {
        /// <summary>
        /// Nothing can be added, so the set always enumerates empty, whereas Revit's ElementSet has
        /// Insert and Size.
        /// </summary>
        readonly List<Element> _items = new List<Element>();
        public ElementSet() { }
        public System.Collections.IEnumerator GetEnumerator() => _items.GetEnumerator();
    }
}
