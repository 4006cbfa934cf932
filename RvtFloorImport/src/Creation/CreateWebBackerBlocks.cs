/*
 * Places web backer block family instances in the active Revit document from imported XML web
 * block data. CreateWebBackerBlock chooses a level name and elevation, either from the list item
 * override or from the block itself, then looks up a family symbol by family name and type
 * description. It places one point instance at the block's X/Y/Z, converted from millimetres to
 * feet, inside a first transaction, then passes it to Importer.phaseUtil in a second transaction
 * on the same Transaction object. A placed block's id is appended to the caller's selectedIds, and
 * its product code goes to Importer.CreateParameters. CreateJoistUsingProfile is a separate path
 * that places, lengthens and rotates an instance from two end points.
 */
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
    static class CreateWebBackerBlocks
    {
        public static int number;

        /// <summary>
        /// Entry point for a single block. It only forwards to CreateWebBackerBlock, which does the
        /// lookup, placement, phase assignment and tagging.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                 ProductIDDataWebBlock prodWebBlock, ListItem li, double deckingwidth)
        {
            return CreateWebBackerBlock(Block, uiapp,
               out error, ref selectedIds, prodWebBlock, li, deckingwidth);
        }

        /// <summary>
        /// Returns true when a block was placed. error is empty on success. It holds a message
        /// when the family type is missing or no block could be placed.
        /// </summary>
        public static bool CreateWebBackerBlock(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                    ProductIDDataWebBlock prodWebBlock, ListItem li, double deckingwidth)
        {
            error = "";

            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;

            bool blockcreated = false;

            // Strips the first five characters of the level title in place on the XML object, so a
            // second call with the same Block strips five more. A title of five characters or
            // fewer is left unchanged.
            if (Block.LevelTitle.Length > 5)
            {
                Block.LevelTitle = Block.LevelTitle.Remove(0, 5);
            }

            string levelname = "";
            bool overridefloorlevel = false;

            // Any Stringvalue other than "0" switches to the list item: its Name becomes the level
            // to look up, and the block's own Z is replaced by the negated decking width.
            if (li.Stringvalue != "0")
            {
                
                levelname = li.Name;
                overridefloorlevel = true;
               
            } else
            {
                levelname = Block.LevelTitle;
            }

            // May be null when no level has this name and the active view has no generating level.
            // The null then makes CreateJoistUsingProfile1 return null, which is reported as
            // "Could not create block."
            Level level = getLevel(doc, levelname);

            double floorelevation = 0;
            if (overridefloorlevel)
            {
                // Later used as the Z coordinate in Revit's internal feet, without the millimetre
                // conversion applied to X and Y; e.g. a decking width of 0.25 puts the block at Z
                // = -0.25.
                floorelevation = -deckingwidth;
            }
            else
            {
                floorelevation = Block.Z;
            }

            // A null result skips both transactions and sets the missing-type error instead.
            Autodesk.Revit.DB.FamilySymbol beamToPlace = getBeamType(doc, Block, prodWebBlock);

            if (beamToPlace != null)
            {
                // Commit follows the try/catch, so this transaction is committed even when
                // activation or placement threw. No transaction is left open before the phase
                // step.
                Transaction t = new Transaction(doc);
                t.Start("Command name here");
                FamilyInstance newBlock = null;
                try
                {
                    // Revit requires an inactive family symbol to be activated before an instance
                    // of it can be placed, and activation changes the document, so it must happen
                    // inside the transaction.
                    beamToPlace.Activate();
                    // Returns null rather than throwing when placement fails, so newBlock can still
                    // be null after this line.
                    newBlock = CreateJoistUsingProfile1(doc, level, Block, beamToPlace, overridefloorlevel, floorelevation);
                    blockcreated = newBlock != null;
                    if (newBlock != null)
                    {
                        // selectedIds is passed by reference and only appended to here, so ids
                        // accumulate across repeated calls.
                        selectedIds.Add(newBlock.Id);
                    }
                    else
                    {
                        error = "Could not create block.";
                    }


                }
                catch (Exception e)
                {
                    // Catches exceptions from Activate or from adding the id; their message
                    // replaces the error text while blockcreated keeps its last value.
                    error = e.Message;
                }
                t.Commit();

                // Restarts the already committed Transaction object, so the phase assignment
                // becomes its own undo step.
                t.Start("Add Local Parameters to backer block");
                try
                {
                    // Runs even when newBlock is null; any exception is swallowed so the second
                    // transaction still commits.
                    Importer.phaseUtil.AssignToFloorPhase(newBlock, false);
                }
                catch { }
                t.Commit();
                // Runs only for a placed block, after both transactions have committed.
                if (newBlock != null)
                {
                    // Passes the new instance, its name and Block.ProductCode, together with fixed
                    // name, group, label and identifier strings, to
                    // Importer.CreateParameters.CreateParamText.
                    Importer.CreateParameters.CreateParamText("Spec", newBlock, newBlock.Name, Block.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                }
            }
            else
            {
                error = "Could not find matching family type.";
            }

            return blockcreated;
        }



        /// <summary>
        /// Returns the first level whose name equals levelName exactly, case-sensitive. Failing
        /// that, it returns the active view's generating level, and null when there is no active
        /// view or that view has no level, e.g. a 3D view.
        /// </summary>
        public static Level getLevel(Document doc, string levelName)
        {
            FilteredElementCollector lvlCollector = new FilteredElementCollector(doc);

            var levels = lvlCollector.OfClass(typeof(Level)).ToElements();
            foreach (var level in levels)
            {
                Level lvl = level as Level;
                if (lvl != null)
                {
                    if (lvl.Name == levelName)
                    {
                        return lvl;
                    }
                }

            }
            View activeView = doc.ActiveView;
            if (activeView != null)
            {
                var genlevel = activeView.GenLevel;
                if (genlevel != null)
                {
                    return genlevel;
                }
            }

            return null;


        }

        /// <summary>
        /// Returns the first family symbol, in collector order, whose family name equals
        /// prodWebBlock.FamilyPath and whose type name contains prodWebBlock.Description, both
        /// ignoring case. For example, a type "WB 45x90 Long" matches description "45x90"; null
        /// when nothing matches.
        /// </summary>
        public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesWebBlocksWebBlock Block, ProductIDDataWebBlock prodWebBlock)
        {


            FilteredElementCollector collector = new FilteredElementCollector(doc);

            var elements = collector.OfClass(typeof(FamilySymbol)).ToElements();
            foreach (var e in elements)
            {

                // The cast to ElementType holds because the collector only yields FamilySymbol
                // elements.
                if ((e as ElementType).FamilyName.ToLower() == prodWebBlock.FamilyPath.ToLower())
                {
                    if (e.Name.ToLower().Contains(prodWebBlock.Description.ToLower()))
                    {
                        return e as FamilySymbol;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Places one point-based instance with StructuralType.Brace. Any exception, including one
        /// from a null level, is swallowed and turned into a null return.
        /// </summary>
        public static FamilyInstance CreateJoistUsingProfile1(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                double mmPerFoot = 304.8;
                // Converts millimetres to feet and makes Z relative to the level: joist.Z 3048 mm
                // on a level at 8 ft gives 3048 / 304.8 - 8 = 2 ft.
                double elevation = Convert.ToDouble(joist.Z / mmPerFoot) - level.Elevation;
                if (overridefloorlevel)
                {
                    // With an override, the level-relative value is discarded and the caller's
                    // elevation is used directly.
                    elevation = floorelevation;
                }
                // X and Y are absolute and only unit-converted, e.g. X 609.6 mm becomes 2 ft.
                XYZ start = new XYZ(Convert.ToDouble(joist.X / mmPerFoot), Convert.ToDouble(joist.Y / mmPerFoot), elevation);

                return document.Create.NewFamilyInstance(start, FamilyType, level, StructuralType.Brace);
            }
            catch
            {
            }
            return null;
           
        }

        /// <summary>
        /// Builds a sized, rotated instance only when the two end points share an X (first branch)
        /// or a Y (second branch). When they differ in both, nothing is placed. All coordinates are
        /// millimetres divided by 304.8 to get feet.
        /// </summary>
        public static void CreateJoistUsingProfile(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType)
        {
                        double mmPerFoot = 304.8;
                        Line bottomLine, rotationAxis;
                        // Ends share X, so the block runs along Y; the base line goes from Point1
                        // across the width in +X to a corner at Point2_z.
                        if (joist.Point1_x == joist.Point2_x)
                        {
                            XYZ insertPoint = new XYZ();

                            XYZ vertice4 = new XYZ(joist.Point1_x / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point1_z / mmPerFoot);

                            XYZ vertice1 = new XYZ(joist.Point2_x / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point1_z / mmPerFoot);

                            XYZ vertice2 = new XYZ((joist.Point2_x + joist.Width) / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point2_z / mmPerFoot);

                            XYZ vertice3 = new XYZ((joist.Point1_x + joist.Width) / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point2_z / mmPerFoot);

                            // With zero Width and equal end heights, vertice4 and vertice3
                            // coincide, and Line.CreateBound throws for so short a line.
                            bottomLine = Line.CreateBound(vertice4, vertice3);
                            // The rotation axis runs from vertice3 up to one foot above it.
                            rotationAxis = Line.CreateBound(vertice3, new XYZ(vertice3.X, vertice3.Y, vertice3.Z + 1));

                            // If Alignment is neither "Left" nor "Right", insertPoint stays at the
                            // origin and the block is placed there.
                            if (joist.Alignment == "Left")
                            {
                                // Both alignments put X at Point2_x plus half the length, e.g.
                                // 1000 + 600 / 2 = 1300 mm, about 4.265 ft. Left keeps Y at
                                // Point1_y, while Right shifts it by the full width.
                                insertPoint = new XYZ((joist.Point2_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y - joist.Width * 0) / mmPerFoot, joist.Point1_z / mmPerFoot);
                            }
                            if (joist.Alignment == "Right")
                            {
                                insertPoint = new XYZ((joist.Point2_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y + joist.Width) / mmPerFoot, joist.Point1_z / mmPerFoot);
                            }

                            FamilyInstance block = document.Create.NewFamilyInstance(insertPoint, FamilyType, level, StructuralType.Brace);

                            // set the beam lenght
                            foreach (Parameter param in block.Parameters)
                            {
                                // Only the first writable parameter named "Length" is set, in
                                // feet. When the family has none, the instance keeps its default
                                // length.
                                if (param.Definition.Name == "Length" && param.IsReadOnly == false)
                                {
                                    param.Set(joist.Length / mmPerFoot);
                                    break;
                                }
                            }

                            Location beamLocation = block.Location;
                            // Atan2(1, 0) is π/2, and Atan2(X, Y) measures the base line from +Y
                            // toward +X. A +X base line with equal heights gives π/2 - π/2 = 0, so
                            // the block is not turned. Because the axis passes through vertice3
                            // rather than insertPoint, any non-zero rotation also moves the
                            // instance.
                            double beamrotationangle = System.Math.Atan2(1, 0) - System.Math.Atan2(bottomLine.Direction.X, bottomLine.Direction.Y);
                            beamLocation.Rotate(rotationAxis, beamrotationangle);

                        }
                        else if (joist.Point1_y == joist.Point2_y)
                        {
                            // Ends share Y, so the block runs along X; whether Point1_x < Point2_x
                            // decides which side of Point1_y is treated as bottom and top.
                            XYZ vertice4 = new XYZ(joist.Point1_x / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point1_z / mmPerFoot);

                            XYZ vertice1 = new XYZ(joist.Point2_x / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point2_z / mmPerFoot);

                            XYZ insertPoint = new XYZ();

                            FamilyInstance block;
                            double beamrotationangle;

                            // Here bottomLeft lies half a width above Point1_y and topLeft half a
                            // width below, so the base line points in -Y.
                            if (joist.Point1_x < joist.Point2_x)
                            {
                                XYZ bottomLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y + joist.Width / 2) / mmPerFoot,
                                                                            joist.Point1_z / mmPerFoot);
                                XYZ vertice2 = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y + joist.Width / 2) / mmPerFoot,
                                    joist.Point1_z / mmPerFoot);

                                XYZ bottomright = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y - joist.Width / 2) / mmPerFoot,
                                    joist.Point2_z / mmPerFoot);

                                XYZ topLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y - joist.Width / 2) / mmPerFoot,
                                    joist.Point2_z / mmPerFoot);

                                if (joist.Alignment == "Left")
                                {
                                    // Both alignment arms use the same base line and pivot. Left
                                    // inserts two widths above Point1_y, the other arm half a
                                    // width above, each at Point1_x plus half the length.
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    rotationAxis = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    insertPoint = new XYZ((joist.Point1_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y + joist.Width * 2) / mmPerFoot, joist.Point1_z / mmPerFoot);
                                }
                                else
                                {
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    rotationAxis = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    insertPoint = new XYZ((joist.Point1_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y + joist.Width / 2) / mmPerFoot, joist.Point1_z / mmPerFoot);

                                }
                            }

                            else
                            {
                                // With Point1_x >= Point2_x the corners swap sides: bottomLeft
                                // lies half a width below Point1_y and topLeft half a width above.
                                XYZ bottomLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y - joist.Width / 2) / mmPerFoot,
                                                                            joist.Point1_z / mmPerFoot);
                                XYZ vertice2 = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y - joist.Width / 2) / mmPerFoot,
                                    joist.Point1_z / mmPerFoot);

                                XYZ bottomright = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y + joist.Width / 2) / mmPerFoot,
                                    joist.Point2_z / mmPerFoot);

                                XYZ topLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y + joist.Width / 2) / mmPerFoot,
                                    joist.Point2_z / mmPerFoot);

                                if (joist.Alignment == "Right")
                                {
                                    // Right keeps a +Y base line pivoting at bottomLeft, while the
                                    // other arm reverses it to -Y and pivots at topLeft. Both
                                    // insert at Point1_x, two widths above Point1_y.
                                    bottomLine = Line.CreateBound(bottomLeft, topLeft);
                                    rotationAxis = Line.CreateBound(bottomLeft, new XYZ(bottomLeft.X, bottomLeft.Y, bottomLeft.Z + 1));
                                    insertPoint = new XYZ((joist.Point1_x + joist.Length * 0) / mmPerFoot, (joist.Point1_y + joist.Width * 2) / mmPerFoot, joist.Point1_z / mmPerFoot);
                                }
                                else
                                {
                                    bottomLine = Line.CreateBound(topLeft, bottomLeft);
                                    rotationAxis = Line.CreateBound(topLeft, new XYZ(topLeft.X, topLeft.Y, topLeft.Z + 1));
                                    insertPoint = new XYZ((joist.Point1_x + joist.Length * 0) / mmPerFoot, (joist.Point1_y + joist.Width * 2) / mmPerFoot, joist.Point1_z / mmPerFoot);

                                }
                            }


                            block = document.Create.NewFamilyInstance(insertPoint, FamilyType, level, StructuralType.Brace);
                            // set the beam lenght
                            foreach (Parameter param in block.Parameters)
                            {
                                if (param.Definition.Name == "Length" && param.IsReadOnly == false)
                                {
                                    param.Set(joist.Length / mmPerFoot);
                                    break;
                                }
                            }
                            Location beamLocation = block.Location;
                            // Beam Angle
                            beamrotationangle = System.Math.Atan2(bottomLine.Direction.X, bottomLine.Direction.Y) - System.Math.Atan2(1, 0);
                            // The sign is the reverse of the first branch. With equal heights, a
                            // -Y base line gives π - π/2 = π/2, and a +Y base line gives 0 - π/2 =
                            // -π/2.
                            beamLocation.Rotate(rotationAxis, beamrotationangle);

                        }
            
        }
    }
}
