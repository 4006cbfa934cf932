using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RvtFloorImport.XMLObjects;
using Autodesk.Revit.DB.Structure;

namespace RvtFloorImport.Creation
{
    /// <summary>
    /// Static helpers that place one web backer block from imported layout data as a Revit family
    /// instance. Imported lengths are in millimetres and are divided by 304.8 to give Revit's
    /// internal feet.
    /// </summary>
    static class CreateWebBackerBlocks
    {
        public static int number;

        /// <summary>
        /// Entry point for a single block. It only forwards to CreateWebStifBlock, which does the
        /// lookup, placement, phase assignment and tagging.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                 ProductIDDataWebBlock WebBlockName, ListItem li, double deckingwidth)
        {
            return CreateWebStifBlock(Block, uiapp,
               out error, ref selectedIds, WebBlockName, li, deckingwidth);
        }

        /// <summary>
        /// Returns true when a block was placed. error is empty on success. It holds a message
        /// when the family type is missing or no block could be placed.
        /// </summary>
        public static bool CreateWebStifBlock(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                    ProductIDDataWebBlock WebBlockName, ListItem li, double deckingwidth)
        {
            error = "";

            UIDocument uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            Document doc = uidoc.Document;

            bool blockcreated = false;

            if (Block.LevelTitle.Length > 5)
            {
                Block.LevelTitle = Block.LevelTitle.Remove(0, 5);
            }

            string levelname = "";
            bool overridefloorlevel = false;

            // A list item whose Stringvalue is not "0" overrides the floor level. The level is
            // then chosen by the item's name, and the height comes from the decking width instead
            // of the block's own Z.
            if (li.Stringvalue != "0")
            {
                
                levelname = li.Name;
                overridefloorlevel = true;
               
            } else
            {
                levelname = Block.LevelTitle;
            }

            // May return the active view's level, or null, when no level has this exact name.
            Level level = getLevel(doc, levelname);

            double floorelevation = 0;
            // With an override the block sits below the level by the decking width. Otherwise
            // Block.Z is carried along, but CreateJoistUsingProfile1 reads joist.Z itself in that
            // case.
            if (overridefloorlevel)
            {
                floorelevation = -deckingwidth;
            }
            else
            {
                floorelevation = Block.Z;
            }

            Autodesk.Revit.DB.FamilySymbol beamToPlace = getBeamType(doc, Block, WebBlockName);

            // Nothing is created and no transaction is opened when no family type matches.
            if (beamToPlace != null)
            {
                Transaction t = new Transaction(doc);
                t.Start("Command name here");
                FamilyInstance jnew = null;
                try
                {
                    // Revit requires a family symbol to be active before an instance of it can be
                    // created.
                    beamToPlace.Activate();
                    // Returns null rather than throwing when placement fails, so jnew can still be
                    // null after this line.
                    jnew = CreateJoistUsingProfile1(doc, level, Block, beamToPlace, overridefloorlevel, floorelevation);
                    blockcreated = jnew != null;
                    if (jnew != null)
                    {
                        selectedIds.Add(jnew.Id);
                    }
                    else
                    {
                        error = "Could not create block.";
                    }


                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                // The new instance is committed before the phase is assigned, so a failure in the
                // phase step cannot roll back the placement.
                t.Commit();

                t.Start("Add Local Parameters to backer block");
                try
                {
                    // Runs even when jnew is null; any exception is swallowed so the second
                    // transaction still commits.
                    Importer.phaseUtil.AssignToFloorPhase(jnew, false);
                }
                catch { }
                t.Commit();
                if (jnew != null)
                {
                    // Tags the instance with the product code under a fixed shared-parameter GUID.
                    // This runs after both transactions have committed.
                    Importer.CreateParameters.CreateParamText("Spec", jnew, jnew.Name, Block.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                }
            }
            else
            {
                error = "Could not find matching family type.";
            }

            return blockcreated;
        }



        /// <summary>
        /// Matches the level name exactly and case-sensitively, and returns the first match. If
        /// none matches, it falls back to the active view's generating level, and returns null if
        /// that is missing too.
        /// </summary>
        public static Level getLevel(Document doc, string number)
        {
            int levelCount = 0;
            FilteredElementCollector lvlCollector = new FilteredElementCollector(doc);

            var levels = lvlCollector.OfClass(typeof(Level)).ToElements();
            foreach (var level in levels)
            {
                Level lvl = level as Level;
                if (lvl != null)
                {
                    if (lvl.Name == number)
                    {
                        return lvl;
                    }
                    levelCount++;
                }

            }
            View act = doc.ActiveView;
            if (act != null)
            {
                var genlevel = act.GenLevel;
                if (genlevel != null)
                {
                    return genlevel;
                }
            }

            return null;


        }

        /// <summary>
        /// The family name must equal FamilyPath, ignoring case. The type name only has to contain
        /// Description, ignoring case. The first symbol in collector order that passes both checks
        /// wins.
        /// </summary>
        public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesWebBlocksWebBlock Block, ProductIDDataWebBlock WebBlockName)
        {


            FilteredElementCollector collector2 = new FilteredElementCollector(doc);

            var elements2 = collector2.OfClass(typeof(FamilySymbol)).ToElements();
            foreach (var e in elements2)
            {

                if ((e as ElementType).FamilyName.ToLower() == WebBlockName.FamilyPath.ToLower())
                {
                    if (e.Name.ToLower().Contains(WebBlockName.Description.ToLower()))
                    {
                        return e as FamilySymbol;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Places the block as a point-based brace at X/Y converted from mm to feet. Without an
        /// override, Z is made relative to the level. Example: Z = 3048 mm gives 10 ft; on a level
        /// at 9 ft that is an offset of 1 ft. Any exception yields null.
        /// </summary>
        public static FamilyInstance CreateJoistUsingProfile1(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                double dFeetToMillimetres = 304.8;
                double elevation = (double)Convert.ToDouble(joist.Z / dFeetToMillimetres) - level.Elevation;
                if (overridefloorlevel)
                {
                    // The override value replaces the computed offset and is used as given, with
                    // no unit conversion here.
                    elevation = floorelevation;
                }
                XYZ start = new XYZ((double)Convert.ToDouble(joist.X / dFeetToMillimetres), (double)Convert.ToDouble(joist.Y / dFeetToMillimetres), elevation);

                return document.Create.NewFamilyInstance(start, FamilyType, level, StructuralType.Brace);
            }
            catch
            {
            }
            return null;
           
        }

        /// <summary>
        /// Places a block along a line from Point1 to Point2, sets its Length and rotates it about
        /// a vertical axis. Only lines parallel to X (equal y) or to Y (equal x) are handled; any
        /// other line places nothing.
        /// </summary>
        public static void CreateJoistUsingProfile(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType)
        {
                        double dFeetToMillimetres = 304.8;
                        Line bottomLine, skewax;
                        // Line parallel to the Y axis. The profile corners are offset along X by
                        // Width.
                        if (joist.Point1_x == joist.Point2_x)
                        {
                            XYZ Rectangle2 = new XYZ();

                            XYZ vertice4 = new XYZ((double)((double)joist.Point1_x / dFeetToMillimetres), (double)((double)joist.Point1_y / dFeetToMillimetres), (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                            XYZ vertice1 = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), (double)((double)joist.Point2_y / dFeetToMillimetres), (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                            XYZ vertice2 = new XYZ((double)((double)(joist.Point2_x + joist.Width) / dFeetToMillimetres), (double)((double)joist.Point2_y / dFeetToMillimetres), (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                            XYZ vertice3 = new XYZ((double)((double)(joist.Point1_x + joist.Width) / dFeetToMillimetres), (double)((double)joist.Point1_y / dFeetToMillimetres), (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                            bottomLine = Line.CreateBound(vertice4, vertice3);
                            // The rotation axis runs from vertice3 up to one foot above it.
                            skewax = Line.CreateBound(vertice3, new XYZ(vertice3.X, vertice3.Y, vertice3.Z + 1));

                            // If Alignment is neither "Left" nor "Right", Rectangle2 stays at the
                            // origin and the block is placed there.
                            if (joist.Alignment == "Left")
                            {
                                Rectangle2 = new XYZ((double)(((double)joist.Point2_x + joist.Length / 2) / dFeetToMillimetres), (double)(((joist.Point1_y - joist.Width * 0)) / dFeetToMillimetres), (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                            }
                            if (joist.Alignment == "Right")
                            {
                                Rectangle2 = new XYZ((double)(((double)joist.Point2_x + joist.Length / 2) / dFeetToMillimetres), (double)(((joist.Point1_y + joist.Width)) / dFeetToMillimetres), (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                            }

                            FamilyInstance beam3 = document.Create.NewFamilyInstance(Rectangle2, FamilyType, level, StructuralType.Brace);

                            // set the beam lenght
                            foreach (Parameter param in beam3.Parameters)
                            {
                                // Only the first writable parameter named "Length" is set, and the
                                // value is converted from mm to feet. If no such parameter exists,
                                // the family keeps its own length.
                                if (param.Definition.Name == "Length" && param.IsReadOnly == false)
                                {
                                    param.Set((double)joist.Length / dFeetToMillimetres);
                                    break;
                                }
                            }

                            Location beamLocation = beam3.Location;
                            // Atan2(1, 0) is π/2, and Atan2(X, Y) measures the direction from +Y.
                            // Example: a direction of (0, 1) gives π/2 − 0, a quarter turn.
                            double beamrotationangle = System.Math.Atan2(1, 0) - System.Math.Atan2(bottomLine.Direction.X, bottomLine.Direction.Y);
                            beamLocation.Rotate(skewax, beamrotationangle);

                        }
                        else if (joist.Point1_y == joist.Point2_y)
                        {
                            XYZ vertice4 = new XYZ((double)((double)joist.Point1_x / dFeetToMillimetres), (double)((double)joist.Point1_y / dFeetToMillimetres), (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                            XYZ vertice1 = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), (double)((double)joist.Point2_y / dFeetToMillimetres), (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                            XYZ Rectangle2 = new XYZ();

                            FamilyInstance beam3;
                            double beamrotationangle;

                            // Line parallel to the X axis. The Width/2 offsets flip sign depending
                            // on whether Point1 lies left or right of Point2.
                            if (joist.Point1_x < joist.Point2_x)
                            {
                                XYZ bottomLeft = new XYZ((double)((double)joist.Point1_x / dFeetToMillimetres), (double)((double)joist.Point1_y + joist.Width / 2) / dFeetToMillimetres,
                                                                            (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                                XYZ vertice2 = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), (double)((double)joist.Point2_y + joist.Width / 2) / dFeetToMillimetres,
                                    (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                                XYZ bottomright = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), ((double)joist.Point2_y - joist.Width / 2) / dFeetToMillimetres,
                                    (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                                XYZ topLeft = new XYZ((double)((double)(joist.Point1_x) / dFeetToMillimetres), (double)(((double)(joist.Point1_y) - joist.Width / 2) / dFeetToMillimetres),
                                    (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                                if (joist.Alignment == "Left")
                                {
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    skewax = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    Rectangle2 = new XYZ((double)((double)joist.Point1_x + joist.Length / 2) / dFeetToMillimetres, (double)((joist.Point1_y + joist.Width * 2)) / dFeetToMillimetres, (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                                }
                                else
                                {
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    skewax = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    Rectangle2 = new XYZ((double)((double)joist.Point1_x + joist.Length / 2) / dFeetToMillimetres, (double)((joist.Point1_y + joist.Width / 2)) / dFeetToMillimetres, (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                                }
                            }

                            else
                            {
                                XYZ bottomLeft = new XYZ((double)((double)joist.Point1_x / dFeetToMillimetres), (double)((double)joist.Point1_y - joist.Width / 2) / dFeetToMillimetres,
                                                                            (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                                XYZ vertice2 = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), (double)((double)joist.Point2_y - joist.Width / 2) / dFeetToMillimetres,
                                    (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                                XYZ bottomright = new XYZ((double)((double)joist.Point2_x / dFeetToMillimetres), ((double)joist.Point2_y + joist.Width / 2) / dFeetToMillimetres,
                                    (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                                XYZ topLeft = new XYZ((double)((double)(joist.Point1_x) / dFeetToMillimetres), (double)(((double)(joist.Point1_y) + joist.Width / 2) / dFeetToMillimetres),
                                    (double)((double)(joist.Point2_z / dFeetToMillimetres)));

                                if (joist.Alignment == "Right")
                                {
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    skewax = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    Rectangle2 = new XYZ((double)((double)joist.Point1_x + joist.Length * 0) / dFeetToMillimetres, (double)((joist.Point1_y + joist.Width * 2)) / dFeetToMillimetres, (double)((double)(joist.Point1_z / dFeetToMillimetres)));
                                }
                                else
                                {
                                    bottomLine = Line.CreateBound(topLeft, bottomLeft);
                                    skewax = Line.CreateBound(topLeft, new XYZ(topLeft.X, topLeft.Y, topLeft.Z + 1));
                                    Rectangle2 = new XYZ((double)((double)joist.Point1_x + joist.Length * 0) / dFeetToMillimetres, (double)((joist.Point1_y + joist.Width * 2)) / dFeetToMillimetres, (double)((double)(joist.Point1_z / dFeetToMillimetres)));

                                }
                            }


                            beam3 = document.Create.NewFamilyInstance(Rectangle2, FamilyType, level, StructuralType.Brace);
                            // set the beam lenght
                            foreach (Parameter param in beam3.Parameters)
                            {
                                if (param.Definition.Name == "Length" && param.IsReadOnly == false)
                                {
                                    param.Set((double)joist.Length / dFeetToMillimetres);
                                    break;
                                }
                            }
                            Location beamLocation = beam3.Location;
                            // Beam Angle
                            beamrotationangle = System.Math.Atan2(bottomLine.Direction.X, bottomLine.Direction.Y) - System.Math.Atan2(1, 0);
                            beamLocation.Rotate(skewax, beamrotationangle);

                        }
            
        }
    }
}
