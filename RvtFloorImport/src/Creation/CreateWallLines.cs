/*
 * Draws each imported wall as a model curve in the "Wall Lines" style on a horizontal sketch plane
 * at a computed elevation, and adds the curve's id to the caller's selection list. Drawing happens
 * only when addwallsLines is set. StartProcess resolves the wall's level, installs a
 * FailureHandler on the transaction and calls CreateLines. If the commit does not succeed, the id
 * just added is removed and the handler's message becomes the error. An instance caches levels by
 * name, sketch planes by elevation and the line style across calls.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RvtFloorImport.XMLObjects;
using GalviNor;

namespace RvtFloorImport.Creation
{
    class CreateWallLines
    {
        private Dictionary<string, SketchPlane> _levelSketchPlanes;
        /// <summary>
        /// Keyed by the exact elevation in feet as a double, so elevations that differ only by
        /// rounding noise get separate planes.
        /// </summary>
        private Dictionary<double, SketchPlane> _elevationSketchPlanes;
        private Dictionary<string, Level> _levels;
        private GraphicsStyle _lineStyle;

        public CreateWallLines()
        {
            _levelSketchPlanes = new Dictionary<string, SketchPlane>();
            _elevationSketchPlanes = new Dictionary<double, SketchPlane>();
            _levels = new Dictionary<string, Level>();
            _lineStyle = null;
        }

        public bool StartProcess(iProXMLDataEntitiesWallsWall Wall, UIApplication uiapp, out string error, bool addwallsLines, bool addwalls, ref List<ElementId> selectedIds, ListItem selectedLevel, double floorheight)
        {
            bool bResult = false;
            error = "";
            // When addwallsLines is false, nothing is drawn and the method returns false with an
            // empty error.
            if (addwallsLines)
            {
                UIDocument uidoc = uiapp.ActiveUIDocument;
                Document document = uidoc.Document;
                Level level = getLevel(document, Wall.LevelTitle);
                using (Transaction transaction = new Transaction(document))
                {
                    // Catch failure warnings
                    FailureHandlingOptions failOpt = transaction.GetFailureHandlingOptions();
                    FailureHandler failureHandler = new FailureHandler();
                    failOpt.SetFailuresPreprocessor(failureHandler);
                    // Failures are cleared after a rollback, so the handler's message is the only
                    // record of why a commit failed.
                    failOpt.SetClearAfterRollback(true);
                    transaction.SetFailureHandlingOptions(failOpt);
                    transaction.Start("Add wall lines");
                    try
                    {
                        bResult = CreateLines(document, level, Wall, uiapp, selectedLevel, floorheight, ref selectedIds, out error);
                        // The failure handler can turn the commit into a roll-back, which takes the
                        // new line away again.
                        if (transaction.Commit() != TransactionStatus.Committed && bResult)
                        {
                            bResult = false;
                            error = failureHandler.ErrorMessage;
                            // Removes the last id in the list; this relies on CreateLines having
                            // added this wall's curve last.
                            selectedIds.RemoveAt(selectedIds.Count - 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }

                    // Any handler message other than the off-axis warning is shown in a message
                    // box, even when the commit succeeded.
                    if (failureHandler.ErrorMessage != "" && failureHandler.ErrorMessage != "Line is slightly off axis and may cause inaccuracies.")
                        MessageBox.Show(failureHandler.ErrorSeverity + " || " + failureHandler.ErrorMessage);
                }
            }
            return bResult;
        }
        
        Level getLevel(Document doc, string levelName)
        {
            Level target = null;
            
            // Only levels found by name are cached; the active view's fallback level is looked up
            // again on each miss.
            if (!_levels.TryGetValue(levelName, out target))
            {
                FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
                foreach (Element e in levelCollector.OfClass(typeof(Level)).ToElements())
                {
                    Level level = e as Level;
                    if (level != null && level.Name == levelName)
                    {
                        target = level;
                        _levels[levelName] = target;
                        break;
                    }
                }
                if (target == null)
                {
                    Autodesk.Revit.DB.View view = doc.ActiveView;
                    if ((view != null) && (view.GenLevel != null))
                    {
                        target = view.GenLevel;
                    }
                }
            }
            return target;
        }

        SketchPlane GetOrCreateSketchPlaneForLevel(UIApplication uiapp, Level level)
        {
            var doc = uiapp.ActiveUIDocument.Document;

            SketchPlane sketchPlane = null;
            // Planes are built from the level's plane reference, named after the level and cached
            // by level name.
            if (!_levelSketchPlanes.TryGetValue(level.Name, out sketchPlane))
            {
                sketchPlane = SketchPlane.Create(doc, level.GetPlaneReference());
                sketchPlane.Name = "WallLinePlane-" + level.Name;
                _levelSketchPlanes[level.Name] = sketchPlane;
            }
            return sketchPlane;
        }

        SketchPlane GetOrCreateSketchPlaneForElevation(UIApplication uiapp, double elevation)
        {
            var doc = uiapp.ActiveUIDocument.Document;

            SketchPlane sketchPlane = null;
            // Planes are keyed by the exact elevation, since a line must lie in its plane; a plane
            // that a rolled-back transaction took away is made again.
            int elevationMm = (int)RevitUtils.FeetToMm(elevation);
            if (!_elevationSketchPlanes.TryGetValue(elevation, out sketchPlane) || !sketchPlane.IsValidObject)
            {
                Plane plane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0.0, 0.0, elevation));
                sketchPlane = SketchPlane.Create(doc, plane);
                // The name uses the elevation truncated toward zero to whole millimetres; for
                // example, 9.8425 ft becomes 2999.99 mm and then 2999.
                sketchPlane.Name = "WallLinePlane-" + elevationMm.ToString();
                _elevationSketchPlanes[elevation] = sketchPlane;
            }
            return sketchPlane;
        }

        bool CreateLines(Document document, Level level, iProXMLDataEntitiesWallsWall wall, UIApplication uiapp, ListItem selectedLevel, double floorheight, ref List<ElementId> selectedIds, out string error)
        {
            error = "";
            bool success = false;
            try
            {
                Double lineElevation;
                // For the default level, the height is the level's elevation plus the wall height
                // converted from mm; for example, a level at 10 ft with a Height of 2400 gives 10
                // + 7.874 = 17.874 ft.
                if (selectedLevel.Name == "Use Default Level")
                {
                    lineElevation = level.Elevation + RevitUtils.MmToFeet((double)wall.Height);
                }
                else
                {
                    // Otherwise the selected level's Height text is parsed as a double and
                    // floorheight is subtracted, with no unit conversion. Text that cannot be
                    // parsed throws, and the catch below returns that message as the error.
                    lineElevation = Double.Parse(selectedLevel.Height) - floorheight;
                }

                XYZ start = new XYZ(RevitUtils.MmToFeet( (double)wall.Point1_x), RevitUtils.MmToFeet((double)wall.Point1_y), lineElevation);
                XYZ end = new XYZ(RevitUtils.MmToFeet( (double)wall.Point2_x), RevitUtils.MmToFeet((double)wall.Point2_y), lineElevation);

                Line line = Line.CreateBound(start, end);
                var sketchPlane = GetOrCreateSketchPlaneForElevation(uiapp, lineElevation);
                // The curve lies on the plane created for its own elevation, because the start and
                // end points share that Z.
                var modelCurve = document.Create.NewModelCurve(line, sketchPlane);
                selectedIds.Add(modelCurve.Id);
                SetLineStyle(document, modelCurve);

                //add floor phase
                for (int i = 0; i < 100; i++)
                {
                    bool assigned = Importer.phaseUtil.AssignToFloorPhase(modelCurve);
                    if (assigned == true)
                        break;
                }

                success = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return success;
        }


        /// <summary>
        /// As with grid lines, the first successful lookup stores the style in _lineStyle. The
        /// method returns false when Lines has no subcategory named exactly "Wall Lines".
        /// </summary>
        bool SetLineStyle(Document document, ModelCurve mc)
        {
            bool bRetVal = false;
            if (_lineStyle != null)
            {
                mc.LineStyle = _lineStyle;
                bRetVal = true;
            }
            else 
            {
                foreach (Category subCat in document.Settings.Categories[BuiltInCategory.OST_Lines].SubCategories)
                {
                    if (subCat.Name == "Wall Lines")
                    {
                        GraphicsStyle lineStyle = subCat.GetGraphicsStyle(GraphicsStyleType.Projection);
                        mc.LineStyle = lineStyle;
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
