/*
 * Draws imported grid lines as model curves with the "Floor Grid Lines" style and adds each new
 * curve's id to the caller's selection list. An instance caches sketch planes per level name,
 * levels by name and by rounded millimetre elevation, and the line style, so reusing one instance
 * across many grid lines avoids repeated document scans. StartProcess resolves the level and
 * height and then runs CreateGridLine inside one transaction. CreateGridLine builds the line from
 * millimetre coordinates, draws it, styles it and tries to put it into the floor phase.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Windows;
using RvtFloorImport.XMLObjects;
using System;
using GalviNor;


namespace RvtFloorImport.Creation
{
    class CreateGridLines
    {
        /// <summary>
        /// Keyed by level name; a plane made here is reused by this instance for every later grid
        /// line on that level.
        /// </summary>
        private Dictionary<string, SketchPlane> _levelSketchPlanes;
        private Dictionary<string, Level> _levelsByName;
        /// <summary>
        /// Keyed by the requested elevation in millimetres, rounded to a whole number; for example,
        /// 2999.6 becomes 3000.
        /// </summary>
        private Dictionary<int, Level> _levelsByElev;
        private GraphicsStyle _lineStyle;

        public CreateGridLines()
        {
            _levelSketchPlanes = new Dictionary<string, SketchPlane>();
            _levelsByName = new Dictionary<string, Level>();
            _levelsByElev = new Dictionary<int, Level>();
            _lineStyle = null;
        }
        public bool StartProcess(iProXMLDataEntitiesDeckingZonesDeckingZoneGridLinesGridLine gridline, UIApplication uiapp, out string error, string ViewName, double height, ref List<ElementId> selectedIds, ListItem li, string LevelTitle)
        {
            bool bResult = false;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document document = uidoc.Document;
            error = "";
            string levelName = "";
            bool overridefloorlevel = false;

            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                overridefloorlevel = true;
            }
            else
            {
                levelName = LevelTitle;
            }

            Level level = getLevel(document, levelName, 0, false);

            if(overridefloorlevel)
            {
                 // With an override, the named level's elevation, already in feet, becomes the
                 // line height.
                 height = level.Elevation;
            }
            else
            {
                // Without an override, the level is looked up again by height (in mm), replacing
                // the name match. Because getLevel falls back to the active view's level, the raw
                // height is converted and used only when no level has that elevation and the
                // active view has no level either.
                level = getLevel(document, levelName,height,true);
                if (level == null)
                {
                    height = RevitUtils.MmToFeet(height);
                }
                else
                {
                    height = level.Elevation;
                }
              
            }
            

            using (Transaction transaction = new Transaction(document))
            {
                transaction.Start("Add grid line");

                try
                {
                    // CreateGridLine catches its own exceptions, so this normally commits even
                    // when the line failed. If Commit itself throws, disposing the uncommitted
                    // transaction rolls it back.
                    bResult = CreateGridLine(document, gridline, ViewName, uiapp, height, ref selectedIds, level, out error);

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }

            return bResult;
        }
        
        SketchPlane GetOrCreateSketchPlaneForLevel(UIApplication pUiapp, Level level)
        {
            var doc = pUiapp.ActiveUIDocument.Document;

            SketchPlane sketchPlane = null;
            // A new plane is built from the level's plane reference and named after the level;
            // cached planes are returned without checking that they are still valid.
            if (!_levelSketchPlanes.TryGetValue(level.Name, out sketchPlane))
            {
                sketchPlane = SketchPlane.Create(doc, level.GetPlaneReference());
                sketchPlane.Name = "GridLinePlane-" + level.Name;
                _levelSketchPlanes[level.Name] = sketchPlane;
            }
            return sketchPlane;
        }

        bool CreateGridLine(Autodesk.Revit.DB.Document document, iProXMLDataEntitiesDeckingZonesDeckingZoneGridLinesGridLine gridline, string ViewName, UIApplication uiapp, double height, ref List<ElementId> selectedIds, Level level, out string error)
        {
            error = "";
            bool success = false;

            try
            {
                Autodesk.Revit.DB.Line line = Autodesk.Revit.DB.Line.CreateBound(
               new XYZ(RevitUtils.MmToFeet( (double)gridline.Start_X), RevitUtils.MmToFeet((double)gridline.Start_Y), height),
               new XYZ(RevitUtils.MmToFeet( (double)gridline.End_X), RevitUtils.MmToFeet((double)gridline.End_Y), height));

                // With no level, a fresh horizontal plane at the height is created for every line
                // and is not cached.
                var sketchPlane = level != null ? GetOrCreateSketchPlaneForLevel(uiapp, level) : SketchPlane.Create(document, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, height)));
                var modelCurve = document.Create.NewModelCurve(line, sketchPlane);
                // The result is ignored; if no "Floor Grid Lines" subcategory exists, the curve
                // keeps its default style.
                SetLineStyle(document, modelCurve);
                selectedIds.Add(modelCurve.Id);

                //add floor phase
                for (int i = 0; i < 100; i++)
                {
                    bool assigned = Importer.phaseUtil.AssignToFloorPhase(modelCurve);
                    if (assigned == true)
                        break;
                }

                success = true;
            }
            catch(Exception ex)
            {
                error = ex.Message;
            }



            return success;
        }




        Level getLevel(Document doc, string levelName, double elevation, bool useElevation)
        {
            Level target = null;
            // Rounding happens before the conversion, so the cache key stays in millimetres while
            // levels are compared in feet.
            var roundedElevation = (int)Math.Round(elevation, MidpointRounding.AwayFromZero);
            elevation = RevitUtils.MmToFeet(elevation);

            // useElevation decides which cache is checked; the document is scanned only on a miss
            // in that cache.
            if (((useElevation == true) && (!_levelsByElev.TryGetValue(roundedElevation, out target))) ||
               ((useElevation == false) && (!_levelsByName.TryGetValue(levelName, out target))))
            {
                FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
                foreach (Element e in levelCollector.OfClass(typeof(Level)).ToElements())
                {
                    Level level = e as Level;
                    if (level != null)
                    {
                        if (useElevation)
                        {
                            if (!RevitUtils.IsEqual(level.Elevation, elevation))
                                continue;
                            target = level;
                            _levelsByElev[roundedElevation] = target;
                            break;
                        }
                        else if (level.Name == levelName)
                        {
                            target = level;
                            _levelsByName[levelName] = target;
                            break;
                        }
                    }
                }
                // The active view's fallback level is not cached, so every later request that
                // needs it repeats the scan.
                if (target == null)
                {
                    View view = doc.ActiveView;
                    if ((view != null) && (view.GenLevel != null))
                    {
                        target = view.GenLevel;
                    }
                }
            }


            return target;
        }

        /// <summary>
        /// The first successful lookup stores the style in _lineStyle, and later calls reuse it.
        /// The method returns false when Lines has no subcategory named exactly "Floor Grid Lines".
        /// </summary>
        bool SetLineStyle(Document document, ModelCurve modelCurve)
        {
            bool bRetVal = false;

            if (_lineStyle != null)
            {
                modelCurve.LineStyle = _lineStyle;
                bRetVal = true;
            }
            else 
            { 
                foreach (Category subCat in document.Settings.Categories[BuiltInCategory.OST_Lines].SubCategories)
                {
                    if (subCat.Name == "Floor Grid Lines")
                    {
                        GraphicsStyle lineStyle = subCat.GetGraphicsStyle(GraphicsStyleType.Projection);
                        modelCurve.LineStyle = lineStyle;
                        _lineStyle = lineStyle;
                        bRetVal = true;
                        break;
                    }
                }
            }
            return bRetVal;
        }
    }
}
