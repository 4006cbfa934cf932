/*
 * Turns one imported pipe record into a Revit pipe. StartProcess forwards to the public
 * CreatePipe, which picks the level and a base height, opens a transaction and calls the
 * document-level CreatePipe overload to build the geometry. That overload returns the pipe or
 * null. Only if a pipe came back is it assigned to the floor phase in a second transaction.
 * getLevel resolves a level by name and falls back to the active view's level. Coordinates arrive
 * in millimetres and are divided by 304.8 to give Revit's internal feet.
 */
using RvtFloorImport.XMLObjects;
using static RvtFloorImport.Importer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RvtFloorImport.Creation
{
    #region namespaces

    using System;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;

    #endregion // Namespaces
    static class CreatePipes
    {
        public static int number;
        /// <summary>
        /// Passes every argument through unchanged to CreatePipe, so both entry points behave the
        /// same.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesPipesPipe pipe, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ListItem li, double deckingThickness, double gap)
        {
            return CreatePipe(pipe, uiapp, out error, ref selectedIds, li, deckingThickness, gap);
        }
        /// <summary>
        /// Returns true only when a pipe was created. Otherwise error says why.
        /// </summary>
        public static bool CreatePipe(iProXMLDataEntitiesPipesPipe pipe, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ListItem li, double deckingThickness, double gap)
        {
            error = "";
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            bool pipestatus = false;
            // Strips the first five characters of the level title before it is used as a level
            // name; titles of five characters or fewer are kept whole.
            if (pipe.LevelTitle.Length > 5)
            {
                pipe.LevelTitle = pipe.LevelTitle.Remove(0, 5);
            }
            string levelName = "";
            bool overrideLevelElevation = false;
            // Any list item whose Stringvalue is not "0" overrides the level: its Name is used,
            // and the pipe height is worked out from the decking thickness and gap instead of only
            // the record's Z.
            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                overrideLevelElevation = true;
            }
            else
            {
                levelName = pipe.LevelTitle;
            }
            Autodesk.Revit.DB.Level theLevel = getLevel(doc, levelName);
            double floorLevel = 0;
            if (overrideLevelElevation)
            {
                // The thickness is negated and passed on unscaled. The inner overload reads
                // floorLevel only in the override case, where it is added to the computed height.
                floorLevel = 0 - deckingThickness;
            }
            else
            {
                floorLevel = (double)pipe.Point1_z;
            }
            global::Autodesk.Revit.DB.Plumbing.Pipe newPipe = null;
            Autodesk.Revit.DB.Transaction transaction = new Transaction(doc);
            transaction.Start("Command name here");
            try
            {
                newPipe = CreatePipe(doc, theLevel, pipe, overrideLevelElevation, floorLevel, gap);
                pipestatus = newPipe != null;
                if (newPipe != null)
                {
                    selectedIds.Add(newPipe.Id);
                }
                else
                {
                    error = "Could not create pipe.";
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // The transaction is committed even when creation threw, so error carries the
            // exception message and pipestatus stays false.
            transaction.Commit();
            // Phase assignment runs in its own transaction and only for a created pipe. Any
            // failure there is swallowed and does not change the return value.
            if (newPipe != null)
            {
                transaction.Start("Add Local Parameters to pipe");

                try
                {
                    phaseUtil.AssignToFloorPhase(newPipe, false);
                }
                catch
                {
                }
                transaction.Commit();
            }

            return pipestatus;
        }
        /// <summary>
        /// Returns the first level whose Name equals levelName exactly, case-sensitive. Without a
        /// match it falls back to the active view's GenLevel, and then to null.
        /// </summary>
        public static Autodesk.Revit.DB.Level getLevel(Document doc, string levelName)
        {
            //Filter for a level
            FilteredElementCollector levels = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element e in levels.OfClass(typeof(Autodesk.Revit.DB.Level)).ToElements())
            {
                Autodesk.Revit.DB.Level level = e as Autodesk.Revit.DB.Level;
                if (null != level)
                {
                    if (level.Name == levelName)
                    {
                        return level;
                    }
                }
            }

            Autodesk.Revit.DB.View curView = doc.ActiveView;
            if (null != curView)
            {
                Autodesk.Revit.DB.Level curLevel = curView.GenLevel;
                if (null != curLevel)
                {
                    return curLevel;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds a pipe between the record's two XY points at a single height. It returns null on
        /// any exception, including a null level or a missing system type or pipe type.
        /// </summary>
        public static Autodesk.Revit.DB.Plumbing.Pipe CreatePipe(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.Level level, iProXMLDataEntitiesPipesPipe pipe, bool overridefloorlevel, double floorelevation, double gap)
        {
            try
            {
                double scaleFactor = 304.8;

                // Default height: Point1_z converted from millimetres to feet, e.g. 609.6 / 304.8
                // = 2 ft. Point2_z is never read, so both ends share this height.
                double z = ((double)pipe.Point1_z) / scaleFactor;

                if (overridefloorlevel)
                {
                    // Override height example: with gap 50, Point1_z 20, level elevation 10 ft and
                    // floorelevation -0.5, deckinggap = 30 / 304.8 ≈ 0.098 ft, so z = 10 - 0.098 -
                    // 0.5 ≈ 9.402 ft.
                    double deckinggap = gap - ((double)pipe.Point1_z);
                    deckinggap = deckinggap / scaleFactor;

                    z = level.Elevation - deckinggap;

                    z += floorelevation;

                }
                decimal xdiff = pipe.Point1_x - pipe.Point2_x;
                if (xdiff < 0)
                {
                    xdiff = 0 - xdiff;
                }
                decimal ydiff = pipe.Point1_y - pipe.Point2_y;
                if (ydiff < 0)
                {
                    ydiff = 0 - ydiff;
                }
                XYZ p1 = new XYZ(((double)pipe.Point1_x / scaleFactor), ((double)pipe.Point1_y / scaleFactor), z);
                XYZ p2 = new XYZ(((double)pipe.Point2_x / scaleFactor), ((double)pipe.Point2_y / scaleFactor), z);

                // Takes the first piping system type classed as domestic cold water. If there is
                // none, reading its Id below throws and the method returns null.
                Autodesk.Revit.DB.Plumbing.PipingSystemType pipingSystemType =
                new FilteredElementCollector(document).OfClass(typeof(Autodesk.Revit.DB.Plumbing.PipingSystemType)).OfType<Autodesk.Revit.DB.Plumbing.PipingSystemType>().ToList().
                FirstOrDefault(st => st.SystemClassification == MEPSystemClassification.DomesticColdWater);

                // Takes whichever pipe type the collector yields first, with no filter.
                Autodesk.Revit.DB.Plumbing.PipeType pipeType =
                    new FilteredElementCollector(document).OfClass(typeof(Autodesk.Revit.DB.Plumbing.PipeType)).OfType<Autodesk.Revit.DB.Plumbing.PipeType>().ToList().
                    FirstOrDefault<Autodesk.Revit.DB.Plumbing.PipeType>();
                Autodesk.Revit.DB.Plumbing.Pipe pipeObj = Autodesk.Revit.DB.Plumbing.Pipe.Create(document, pipingSystemType.Id, pipeType.Id, level.Id, p1, p2);
                // Sets only the first writable parameter named diameter, in any letter case, to
                // Width in feet; e.g. 22 mm gives about 0.072 ft. If none matches, the type's
                // default diameter stays.
                foreach (Parameter p in pipeObj.Parameters)
                {
                    if (p.Definition.Name.ToLower() == "diameter" && !p.IsReadOnly)
                    {
                        p.Set(((double)pipe.Width) / scaleFactor);
                        break;
                    }
                }
                return pipeObj;
            }
            catch
            {

            }
            return null;
        }
    }
}
