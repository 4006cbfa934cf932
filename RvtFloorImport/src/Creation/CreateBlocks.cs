using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Analysis;

using System.Windows.Forms;
using RvtFloorImport.XMLObjects;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.ApplicationServices;

namespace RvtFloorImport.Creation
{
    static class CreateBlocks
    {
        public static int number;

        /// <summary>
        /// Function to create all blocking for selects structure
        /// </summary>
        /// <param name="Block">Blocking XML data of the member</param>
        /// <param name="walls">All wall XML data</param>
        /// <param name="uiapp">Revit Application variable</param>
        /// <param name="error">Error checker </param>
        /// <param name="selectedIds">Revit element ids of created blocks</param>
        /// <param name="blockorJoist">True = Block | False = Joist</param>
        /// <param name="blockname">Name of block</param>
        /// <param name="beamitem"> Product data with the family type description and family name </param>
        /// <param name="li">Selected level override ("0" = use the level of the XML data)</param>
        /// <param name="deckingwidth">Decking width subtracted from the level elevation</param>
        /// <returns>Return success of creation</returns>
        /// 
        public static bool StartProcess(iProXMLDataEntitiesBlockingBlocking Block, iProXMLDataEntitiesWalls walls, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, bool blockorJoist, String blockname, ProductIDDataBeam beamitem, ListItem li, double deckingwidth)
        {
            return CreateBlock(Block, walls, uiapp, out error, ref selectedIds, blockorJoist, blockname, beamitem, li, deckingwidth);
        }

        public static bool CreateBlock(iProXMLDataEntitiesBlockingBlocking Block, iProXMLDataEntitiesWalls walls, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, bool blockorJoist, String blockname, ProductIDDataBeam beamitem, ListItem li, double deckingwidth)
        {
            error = "";
            UIDocument uiDoc = uiapp.ActiveUIDocument;
            Document doc = uiDoc.Document;

            // start process of creating structure
            bool success = false;

            String levelname = "";
            bool overridefloorlevel = false;

            // A Stringvalue of "0" means no level was picked, so the level title from the design
            // data is used. Any other value makes the picked level's name win and switches the
            // height to the floor elevation.
            if (li.Stringvalue != "0")
            {
                levelname = li.Name;
                overridefloorlevel = true;
            }
            else
            {
                levelname = Block.LevelTitle;
            }
            Level level = getLevel(doc, levelname);
            double floorelevation = 0;

            if (overridefloorlevel)
            {
                // This height is in Revit internal feet because Level.Elevation is in feet. It is
                // only used when a level was picked, which is when it replaces the Z from the
                // design data.
                floorelevation = level.Elevation - deckingwidth; 
            }
            else
            {
                // This raw Point1_z is passed on, but CreateJoistUsingProfile ignores it unless
                // overridefloorlevel is true, and overridefloorlevel is false here.
                floorelevation = (double)Block.Point1_z;
            }
            // The product description must be contained in the type name and the product family
            // path must equal the family name. Both checks ignore case.
            FamilySymbol joistType = getBeamType(doc, Block, blockorJoist, beamitem.Description, beamitem.FamilyPath);
            if (joistType != null)
            {
                FamilyInstance joist = null;

                // The type is activated in its own committed transaction because
                // CreateJoistUsingProfile opens its own transactions on the same document. Revit
                // cannot start a transaction while another is still open.
                Transaction trans = new Transaction(doc);
                // To allow some warnings
                FailureHandlingOptions failureHandlingOptions = trans.GetFailureHandlingOptions();
                // The preprocessor collects the failure text so it can be shown after the commit
                // instead of stopping the commit.
                FailureHandler failuresPreprocessor = new FailureHandler();
                failureHandlingOptions.SetFailuresPreprocessor(failuresPreprocessor);

                // Clear the transaction after calling rollback
                failureHandlingOptions.SetClearAfterRollback(true);
                trans.SetFailureHandlingOptions(failureHandlingOptions);
                // Start the transaction for revit to be able to create the joist/block  (note. break it down into smaller transaction pieces to detect where the errors was occuring)
                trans.Start("Command name here");

                // Check for familytype/category name
                try
                {
                    // Set the familytype to active
                    joistType.Activate();
                }
                catch
                {
                }
                trans.Commit();

                // Create the joist/block with the compiled information
                joist = CreateBlocks.CreateJoistUsingProfile(doc, walls, level, Block, joistType, blockorJoist, overridefloorlevel, floorelevation);
              
                // Start new transaction due to error being thrown from running previous command
                trans.Start("Command name here");

                // Check the elements that has been created are being added to list to be selected afterwards
                try
                {
                    // success is true only when creation returned a member, which is then added to
                    // the selection list.
                    success = joist != null;
                    if (joist != null)
                    {
                        selectedIds.Add(joist.Id);
                    }
                    else
                    {
                        error = "Could not create block.";
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }

                trans.Commit();
                // The slightly-off-axis warning is expected for imported members and is never
                // shown. Any other collected message is shown after each commit.
                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                // Start new transaction due to error being thrown from running previous command
                trans.Start("Command name here");

                // Allow the creation of cut blocks
                try
                {
                    // Joins are disallowed at both ends (0 = start, 1 = end) so that Revit does
                    // not rejoin or trim the member. Its ends stay driven by the cutbacks set from
                    // the wall data. A null joist throws here and is swallowed.
                    StructuralFramingUtils.DisallowJoinAtEnd(joist, 0);
                    StructuralFramingUtils.DisallowJoinAtEnd(joist, 1);
                }
                catch
                {
                }

                trans.Commit();

                // Start new transaction due to error being thrown from running previous command
                trans.Start("Assign parameters to block");

                // Set the reference line and justifcation to the blocks
                try
                {
                    // Reference Level and y Justification are only touched for these three
                    // reference faces. Any other face leaves the family defaults.
                    if (Block.ReferenceFace == "Right" || Block.ReferenceFace == "Left" || Block.ReferenceFace == "Centre")
                    {
                        foreach (Parameter para in joist.Parameters)
                        {
                            if (para.Definition.Name == "Reference Level")
                            {
                                para.AsValueString();

                                para.AsInteger();

                                para.AsDouble();

                                para.AsElementId();

                                para.AsString();

                                if (!para.IsReadOnly)
                                {
                                    para.Set(level.Id);
                                }
                            }
                            // The integers written are the y Justification codes: Right = 3,
                            // Centre = 1, Left = 0. Read-only parameters are skipped.
                            if (para.Definition.Name == "y Justification")
                            {
                                para.AsValueString();

                                if (!para.IsReadOnly)
                                {
                                    if (Block.ReferenceFace == "Right")
                                    {
                                        para.Set(3);
                                        para.AsValueString();

                                    }
                                    else if (Block.ReferenceFace == "Centre")
                                    {
                                        para.Set(1);
                                        para.AsValueString();

                                    }
                                    else if (Block.ReferenceFace == "Left")
                                    {
                                        para.Set(0);
                                        para.AsValueString();

                                    }
                                }
                            }
                        }
                    }
                    // Phase assignment is in the same try as the parameter loop. An exception in
                    // the loop, including a null joist, skips it.
                    Importer.phaseUtil.AssignToFloorPhase(joist, false);
                }
                catch
                {
                }

                trans.Commit();

                // The product code is stored as a text shared parameter. Blocks and joists use
                // different groups, names and GUIDs, so each GUID must stay fixed or a second
                // parameter definition would be created.
                if (joist != null)
                {
                    if (blockorJoist)
                    {
                        Importer.CreateParameters.CreateParamText("Spec", joist, joist.Name, Block.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                    }
                    else
                    {
                        Importer.CreateParameters.CreateParamText("Joist", joist, joist.Name, Block.ProductCode, "Joist Info", "Product Code", "0EFCCA6D-2A31-4ED4-9618-E9F11611BAB4");
                    }
                }
            }
            else
            {
                // No transaction is opened in this branch, so nothing is created and success stays
                // false.
                error = "Could not find matching family type.";
            }

            return success;
        }

        /// <summary>
        /// Function to find the level id of the level drawn on
        /// </summary>
        /// <param name="doc">Active document of the project</param>
        /// <param name="levelName">Level of block</param>
        /// <returns>If level found element id of level else returns null</returns>
        public static Level getLevel(Document doc, string levelName)
        {
            // Create a new filtered collector
            FilteredElementCollector collector = new FilteredElementCollector(doc);

            // Loop through all levels in collector
            foreach (Element e in collector.OfClass(typeof(Level)).ToElements())
            {
                Level lvl = e as Level;

                // if lvl is not null
                if (lvl != null)
                {
                    if (lvl.Name == levelName)
                    {
                        return lvl;
                    }
                }
            }


            Autodesk.Revit.DB.View active = doc.ActiveView;
            if (active != null)
            {
                Level lvl = active.GenLevel;
                if (lvl != null)
                {
                    return lvl;
                }
            }


            return null;
        }

        /// <summary>
        /// Gets the family type based on block description and typeNamePart passed
        /// </summary>
        /// <param name="doc">Revit active document</param>
        /// <param name="Block">All data from the XML</param>
        /// <param name="blockorJoist">Flag to indicate if the block is a blocking or not</param>
        /// <param name="typeNamePart">Name that the family type name must contain</param>
        /// <param name="familyName">Family name of the family type</param>
        /// <returns>If select beam type found element id of beam type else returns null</returns>
        public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesBlockingBlocking Block, bool blockorJoist, string typeNamePart, string familyName)
        {
            // Create a new filtered collector
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            // Loop through all element in collector as if it is a FamilySymbol
            foreach (Element e in collector.OfClass(typeof(FamilySymbol)).ToElements())
            {
                // Correct FamilySymbol has been found
                if ((e as FamilySymbol).FamilyName.ToLower() == familyName.ToLower() && e.Name.ToLower().Contains(typeNamePart.ToLower()))
                {
                    return e as FamilySymbol;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the joist/block using the coordinates to calculate the center of the beam
        /// </summary>
        /// <param name="document">Revit active document</param>
        /// <param name="walls">All wall XML data</param>
        /// <param name="level">Level of building the joist/block belongs to </param>
        /// <param name="joist">iProXMLBlockings data object to store the blocking ifc data</param>
        /// <param name="FamilyType">FamilySymbol type variable</param>
        /// <param name="BlockOrJoist">Flag to indicate if the block is a blocking or not</param>
        /// <param name="overridefloorlevel">Use the floor elevation instead of the XML height</param>
        /// <param name="floorelevation">Floor elevation used when overriding</param>
        /// <returns>Revit FamilyInstance object of the joist (Null == Unsucessfull)</returns>
        public static FamilyInstance CreateJoistUsingProfile(Document document, iProXMLDataEntitiesWalls walls, Level level, iProXMLDataEntitiesBlockingBlocking joist, FamilySymbol FamilyType, bool BlockOrJoist, bool overridefloorlevel, double floorelevation)
        {

            try
            {

                // ||==========================||
                // ||Convert the mm into feet   ||
                // ||==========================||
                double mmPerFoot = 304.8;

                // ||====================================================================||
                // ||Standard xyz values  (start location of line in xyz space)         ||
                // ||====================================================================||
                double PointsStart_z = (double)joist.Point1_z / mmPerFoot;
                // When a floor level was picked, the member sits at the floor elevation (already
                // in feet) instead of the design height.
                if (overridefloorlevel)
                {
                    PointsStart_z = floorelevation;
                }
                // The absolute X and Y spans decide whether the member runs mostly along Y or
                // mostly along X. When they are equal, neither branch runs and the plain start and
                // end points are kept.
                decimal spanX = joist.Point1_x - joist.Point2_x;
                if (spanX < 0)
                {
                    spanX = 0 - spanX;
                }
                decimal spanY = joist.Point1_y - joist.Point2_y;
                if (spanY < 0)
                {
                    spanY = 0 - spanY;
                }

                XYZ Start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot, PointsStart_z);
                XYZ End = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot, PointsStart_z);

                // Every point below is shifted by sideOffset, so with 0 the points equal the
                // design coordinates.
                double sideOffset = 0;

                if (joist.ReferenceFace == "Left" || joist.ReferenceFace == "Right")
                {
                    // vertical member
                    if (spanX < spanY)
                    {
                        // draw up
                        if (joist.Point1_y < joist.Point2_y)
                        {
                            Start = new XYZ((double)joist.Point1_x / mmPerFoot - sideOffset, (double)joist.Point1_y / mmPerFoot, PointsStart_z);
                            End = new XYZ((double)joist.Point2_x / mmPerFoot - sideOffset, (double)joist.Point2_y / mmPerFoot, PointsStart_z);
                        }
                        else
                        {
                            // draw down
                            Start = new XYZ((double)joist.Point1_x / mmPerFoot + sideOffset, (double)joist.Point1_y / mmPerFoot, PointsStart_z);
                            End = new XYZ((double)joist.Point2_x / mmPerFoot + sideOffset, (double)joist.Point2_y / mmPerFoot, PointsStart_z);
                        }



                    }
                    else if (spanY < spanX)
                    {
                        // draw to right
                        if (joist.Point1_x < joist.Point2_x)
                        {
                            Start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot - sideOffset, PointsStart_z);
                            End = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot - sideOffset, PointsStart_z);
                        }
                        else
                        {
                            // draw to left
                            Start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot + sideOffset, PointsStart_z);
                            End = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot + sideOffset, PointsStart_z);
                        }
                    }
                }

                FamilyInstance instance = null;
                Transaction trans = new Transaction(document);
                // To allow some warnings
                FailureHandlingOptions failureHandlingOptions = trans.GetFailureHandlingOptions();
                FailureHandler failuresPreprocessor = new FailureHandler();
                failureHandlingOptions.SetFailuresPreprocessor(failuresPreprocessor);

                // Clear the transaction after calling rollback
                failureHandlingOptions.SetClearAfterRollback(true);
                trans.SetFailureHandlingOptions(failureHandlingOptions);
                trans.Start("Command name here");

                try
                {
                    // A block is placed as a point-based brace at Start and is then sized, rotated
                    // and moved below. A joist is placed as a beam along the Start to End line, so
                    // its length comes from the line.
                    if (BlockOrJoist)
                    {
                        instance = document.Create.NewFamilyInstance(Start, FamilyType, level, Autodesk.Revit.DB.Structure.StructuralType.Brace);
                    }
                    else
                    {
                        Line geomLine = Autodesk.Revit.DB.Line.CreateBound(Start, End);
                        instance = document.Create.NewFamilyInstance(geomLine, FamilyType, level, Autodesk.Revit.DB.Structure.StructuralType.Beam);
                    }

                }
                catch
                {

                }

                trans.Commit();
                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                // Calculate the start and end and rotate the structure blocking prebuilt family to create correctly and move upwards by the depth
                // The XYZ start and end variables are used for this creation
                Line rotationAxis;
                Line directionLine;
                trans.Start("Command name here");
                try
                {
                    // Set the length parameter of the family to the length derived from the XML
                    foreach (Parameter p in instance.Parameters)
                    {
                        // Only the first writable Length parameter is set, to the design Length in
                        // feet. Line-based joists usually expose it as read-only, so this mainly
                        // sizes blocks.
                        if (p.Definition.Name == "Length")
                        {
                            if (!p.IsReadOnly)
                            {
                                p.Set((double)joist.Length / mmPerFoot);
                                break;
                            }
                        }
                    }

                    // Create the original line of the structural native structural members
                    directionLine = Autodesk.Revit.DB.Line.CreateBound(End, Start);
                    // This is the rotation axis: a 1 ft vertical line through Start.
                    rotationAxis = Autodesk.Revit.DB.Line.CreateBound(Start, new XYZ(Start.X, Start.Y, Start.Z + 1));

                    // Rotate the structural blocks based on the orientation of the line
                    if (BlockOrJoist)
                    {
                        Location loc = instance.Location;
                        {
                            // The angle is pi/2 minus atan2(dir.X, dir.Y) of End to Start. A
                            // direction of (1,0) gives pi/2 - pi/2 = 0, and (0,1) gives pi/2 - 0 =
                            // pi/2.
                            Double rotationAngle = Math.Atan2(1, 0) - Math.Atan2(directionLine.Direction.X, directionLine.Direction.Y);
                            loc.Rotate(rotationAxis, rotationAngle);
                        }

                        // Move structural block upwards
                        loc.Move(new XYZ(0, 0, 0 - (double)joist.Depth / mmPerFoot));
                    }
                }
                catch
                {
                }



                trans.Commit();

                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                // origLength and origCutLength are read after the cutbacks below have been reset,
                // so their difference reflects only the end joins.
                double origLength = 0;
                double origCutLength = 0;

                // Check for all the constraints (make sure the beam constraints are preset; e.g. use template with preset parameters instead)
                // Section is used to rotate of a beam to be seated properly and checking if constrainted
                trans.Start("Command name here");
                try
                {
                    // Rotate the beam based on the tilts of the beams
                    foreach (Parameter p in instance.Parameters)
                    {
                        // The factor 0.0174533 is pi/180, converting degrees to radians. For
                        // example, a tilt of 30 becomes 0.5236. A tilt of 0 or less leaves the
                        // cross-section rotation unchanged.
                        if (joist.Tilt > 0)
                        {
                            if (p.Definition.Name == "Cross-Section Rotation")
                            {
                                p.Set((double)joist.Tilt * 0.0174533);
                            }
                        }

                        // The cutbacks are cleared before measuring, so the Length against Cut
                        // Length comparison is not affected by any cutback the family template
                        // set.
                        if (p.Definition.Name == "Start Join Cutback")
                        {
                            p.Set(0);
                        }
                        if (p.Definition.Name == "End Join Cutback")
                        {
                            p.Set(0);
                        }
                    }
                }
                catch
                {
                }



                trans.Commit();
                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                trans.Start("Command name here");
                try
                {
                    // Calculate the difference of the length and cut length
                    foreach (Parameter p in instance.Parameters)
                    {
                        if (p.Definition.Name == "Length")
                        {
                            origLength = p.AsDouble();
                        }
                        else if (p.Definition.Name == "Cut Length")
                        {
                            origCutLength = p.AsDouble();
                        }
                    }
                    // This first pass runs on any exact difference and uses the non-reversed sign,
                    // which writes negative cutbacks.
                    if (origLength != origCutLength)
                    {
                        WallCheck(instance, walls, Start, End, document, false, origLength, origCutLength);
                    }

                }
                catch
                {
                }

                trans.Commit();

                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                // ||=================|| 
                // ||Wall Detection   ||
                // ||=================||
                trans.Start("Command name here");


                // Values are re-read after the first pass, because that pass may already have
                // changed the cutbacks and with them Cut Length.
                double originalLength = 0.0;
                double originalCutLength = 0.0;
                try
                {
                    // Calculate the difference of the length and cut length
                    foreach (Parameter p in instance.Parameters)
                    {
                        if (p.Definition.Name == "Length")
                        {
                            originalLength = p.AsDouble();
                            p.AsString();
                        }
                        else if (p.Definition.Name == "Cut Length")
                        {
                            originalCutLength = p.AsDouble();
                            p.AsString();
                        }
                    }
                    // This second pass only runs when Length and Cut Length still differ by more
                    // than 0.001 ft (about 0.3 mm). It passes reverse = true, so the cutbacks it
                    // writes are positive.
                    if (originalLength + 0.001 < originalCutLength)
                    {
                        WallCheck(instance, walls, Start, End, document, true, originalLength, originalCutLength);
                    }
                    else if (originalLength - 0.001 > originalCutLength)
                    {
                        WallCheck(instance, walls, Start, End, document, true, originalLength, originalCutLength);
                    }
                }
                catch
                {
                }

                trans.Commit();

                if (failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Beam or Brace is slightly off axis and may cause inaccuracies.")
                {
                    MessageBox.Show(failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage);
                }

                return instance;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// This function uses filtered element collector and does the math to calculate the cut length of beam
        /// </summary>
        /// <param name="fi">FamilyInstance</param>
        /// <param name="walls">iProXMLDataEntitiesWalls data object to store the wall ifc data</param>
        /// <param name="one">Position of start point (XYZ)</param>
        /// <param name="two">Position of end point (XYZ)</param>
        /// <param name="document">Revit Active Document</param>
        /// <param name="reverse">If the beam was drawn in reverse to desing coordinates</param>
        /// <param name="len">Length of beam</param>
        /// <param name="cutlen">Cut Length of beam</param>
        private static void WallCheck(FamilyInstance fi, iProXMLDataEntitiesWalls walls, XYZ one, XYZ two, Document document, bool reverse, double len, double cutlen)
        {
            double mmPerFoot = 304.8;

            FilteredElementCollector collector = new FilteredElementCollector(document);
            // The model walls are only iterated over. Each pass runs the full check over the
            // design walls until an end is hit, and with no model walls nothing is hit.
            IList<Element> modelWalls = collector.OfClass(typeof(Wall)).ToElements();

            // Local values to calculate the point positions to get the normal points from the end of the beams. This will be a value between
            // 0 and 1 and will already generate the point between the exact start and end
            double ratio2 = .5;
            double ratio1 = .999;
            double ratio1r = .001;
            double ratio2r = 1.001;
            double ratio3r = -0.001;

            XYZ between = new XYZ(one.X + ratio2 * (two.X - one.X), one.Y + ratio2 * (two.Y - one.Y), one.Z);

            // The first point that is used to hit the side of the wall -- References the ratio1r
            XYZ between2 = new XYZ(one.X + ratio1r * (two.X - one.X), one.Y + ratio1r * (two.Y - one.Y), one.Z);

            // The second point that is used to hit the other side of the wall -- References the ratio1
            XYZ between2r = new XYZ(one.X + ratio1 * (two.X - one.X), one.Y + ratio1 * (two.Y - one.Y), one.Z);

            XYZ midpointBefore = new XYZ(one.X + ratio3r * (two.X - one.X), one.Y + ratio3r * (two.Y - one.Y), one.Z);
            XYZ searchPointafter = new XYZ(one.X + ratio2r * (two.X - one.X), one.Y + ratio2r * (two.Y - one.Y), one.Z);

            // Create the line based on the low position that can generate the cut based on the walls - between2 -> between
            Curve searchbetween = Autodesk.Revit.DB.Line.CreateBound(between2, between);
            // Create the line based on the low/medium position that can generate the cut based on the walls - between2r -> between
            Curve searchbetween2r = Autodesk.Revit.DB.Line.CreateBound(between2r, between);
            Curve searchbetween3r = Autodesk.Revit.DB.Line.CreateBound(midpointBefore, between);

            // Create the line based on the medium/max position that can generate the cut based on the walls - searchbetweenafter -> between
            Curve searchbetweenafter = Autodesk.Revit.DB.Line.CreateBound(searchPointafter, between);

            int startHit = 0;
            int endHit = 0;
            double width = 0;
            double widthr = 0;
            double rotation = 0;
            double rotationr = 0;

            // This is where the main part of this function is used
            // Currently being used to check the part from the small arrow to the middle -> between2 to between = between2r to between

            #region Check between the closer arrow to the mid point of the beam
            foreach (Element modelWall in modelWalls)
            {
                // Only check the design walls until a hit has been found
                if (startHit == 0 && endHit == 0)
                {
                    foreach (iProXMLDataEntitiesWallsWall wall in walls.Wall)
                    {
                        Line wallLine = Autodesk.Revit.DB.Line.CreateBound(new XYZ((double)wall.Point1_x / mmPerFoot, (double)wall.Point1_y / mmPerFoot, one.Z), new XYZ((double)wall.Point2_x / mmPerFoot, (double)wall.Point2_y / mmPerFoot, one.Z));
                        // Z cross the wall direction gives the horizontal normal to the left of
                        // the wall's drawing direction. It has unit length, so the offset below is
                        // exactly the thickness in feet.
                        XYZ wallNormal = XYZ.BasisZ.CrossProduct(wallLine.Direction).Normalize();

                        double faceOffset = 0;
                        // A Left justification shifts the face line to the right of the wall
                        // direction. Every other value shifts it to the left.
                        if (wall.Justification == "Left")
                        {
                            faceOffset = 0 - (double)wall.OverallThickness;
                        }
                        else
                        {
                            faceOffset = (double)wall.OverallThickness;
                        }

                        XYZ offset = wallNormal.Multiply(faceOffset / mmPerFoot);
                        XYZ linepoint1 = wallLine.GetEndPoint(0).Add(offset);
                        XYZ linepoint2 = wallLine.GetEndPoint(1).Add(offset);
                        Line faceLine = Autodesk.Revit.DB.Line.CreateBound(linepoint1, linepoint2);
                        XYZ wallVector = linepoint1 - linepoint2;
                        XYZ wallVectorReversed = linepoint2 - linepoint1;
                        // These are the angles between the wall line and the X axis in both
                        // directions, between 0 and pi radians. wallAngle + wallAngleReversed is always pi.
                        double wallAngle = wallVector.AngleTo(XYZ.BasisX);
                        double wallAngleReversed = wallVectorReversed.AngleTo(XYZ.BasisX);

                        SetComparisonResult setr = searchbetween.Intersect(faceLine);
                        SetComparisonResult setr3r = searchbetween3r.Intersect(faceLine);
                        SetComparisonResult setrafter = searchbetweenafter.Intersect(faceLine);
                        SetComparisonResult setr2r = searchbetween2r.Intersect(faceLine);

                        SetComparisonResult setr2 = searchbetween.Intersect(wallLine);
                        SetComparisonResult setr3 = searchbetween3r.Intersect(wallLine);
                        SetComparisonResult setr2after = searchbetweenafter.Intersect(wallLine);
                        SetComparisonResult setr22r = searchbetween2r.Intersect(wallLine);

                        // Start-side hits set startHit and record the wall's angle and thickness. A
                        // later wall that also hits overwrites these, so the last matching wall in
                        // the list is used.
                        if (setr == SetComparisonResult.Overlap)
                        {
                            startHit = 1;
                            if (wallAngle > 0)
                            {
                                rotation = wallAngle;
                            }
                            width = (double)wall.OverallThickness / mmPerFoot;
                        }
                        else if (setr3r == SetComparisonResult.Overlap)
                        {
                            startHit = 1;
                            if (wallAngle > 0)
                            {
                                rotation = wallAngle;
                            }
                            width = (double)wall.OverallThickness / mmPerFoot;
                        }

                        if (setr2 == SetComparisonResult.Overlap)
                        {
                            startHit = 1;
                            if (wallAngle > 0)
                            {
                                rotation = wallAngle;
                            }
                            width = (double)wall.OverallThickness / mmPerFoot;
                        }
                        else if (setr3 == SetComparisonResult.Overlap)
                        {
                            startHit = 1;
                            if (wallAngle > 0)
                            {
                                rotation = wallAngle;
                            }
                            width = (double)wall.OverallThickness / mmPerFoot;
                        }

                        // End-side hits set endHit. rotationr is only updated when wallAngle is above
                        // 0, so it stays 0 for a wall parallel to X.
                        if (setr2r == SetComparisonResult.Overlap)
                        {
                            endHit = 1;
                            if (wallAngle > 0)
                            {
                                rotationr = wallAngleReversed;
                            }
                            widthr = (double)wall.OverallThickness / mmPerFoot;
                        }
                        else if (setrafter == SetComparisonResult.Overlap)
                        {
                            endHit = 1;
                            if (wallAngle > 0)
                            {
                                rotationr = wallAngleReversed;
                            }
                            widthr = (double)wall.OverallThickness / mmPerFoot;
                        }

                        if (setr22r == SetComparisonResult.Overlap)
                        {
                            endHit = 1;
                            if (wallAngle > 0)
                            {
                                rotationr = wallAngleReversed;
                            }
                            widthr = (double)wall.OverallThickness / mmPerFoot;
                        }
                        else if (setr2after == SetComparisonResult.Overlap)
                        {
                            endHit = 1;
                            if (wallAngle > 0)
                            {
                                rotationr = wallAngleReversed;
                            }
                            widthr = (double)wall.OverallThickness / mmPerFoot;
                        }
                    }
                }
            }
            #endregion

            // Local variables
            double lengthr = len;   // Original length of beam
            double cutlengthr = cutlen;
            bool cut = true;    // Check if the beam has to be cut or not

            // Yes Yes  - Yes the beams hit the correct parts of the wall
            if (startHit == 1 && endHit == 1)
            {
                cut = false;

                // The proportional adjustment only runs when the start wall is between about 0.1
                // rad and 3.13 rad (roughly 5.7° to 179.3°) from X, which means not nearly
                // parallel to it.
                if ((rotation > 0.1 && rotation < 3.13))
                {
                    // Angles above pi/2 are folded back into 0 to pi/2. For example, 2.0 becomes
                    // pi/2 - (2.0 - pi/2) = 1.1416, which is pi - 2.0.
                    if (rotation > 1.570796326794897)
                    {
                        rotation -= 1.570796326794897;
                        rotation = 1.570796326794897 - rotation;
                    }
                    if (rotationr > 1.570796326794897)
                    {
                        rotationr -= 1.570796326794897;
                        rotationr = 1.570796326794897 - rotationr;
                    }
                    double firstRat = 0;
                    double secondRat = 0;
                    double firstAdd = 0;
                    double secondAdd = 0;

                    double average = (width + widthr) / 2;
                    lengthr = ((len) - (cutlen));
                    // remainlength is the difference left after removing the average wall
                    // thickness. It is spread over the two ends by the percentages below.
                    double remainlength = lengthr - average;
                    if (width < widthr) // left
                    {
                        // The thinner start wall gets a percentage of the thicker one, capped at
                        // 50. Below 32 it is raised by a fifth. For example, widths of 0.1 and 0.4
                        // give 25, then 25 + 5.56 = 30.56 against 69.44.
                        firstRat = width * 100 / widthr;
                        if (firstRat > 50)
                        {
                            firstRat = 50;
                            secondRat = 50;
                        }
                        else
                        {
                            if (firstRat < 32)
                            {
                                firstRat = firstRat + (firstRat / 4.5);
                            }
                            secondRat = 100 - firstRat;
                        }
                    }

                    else if (width > widthr) // right
                    {
                        // The thinner end wall gets its percentage with no boost, and the start
                        // end takes the rest. For example, widths of 0.4 and 0.1 give a split of
                        // 75 to 25.
                        secondRat = widthr * 100 / width;
                        if (secondRat > 50)
                        {
                            firstRat = 50;
                            secondRat = 50;
                        }
                        else
                        {
                            firstRat = 100 - secondRat;
                        }
                    }
                    else // equal
                    {
                        firstRat = 50;
                        secondRat = 50;
                    }

                    lengthr = ((len) - (cutlen));
                    // The shares are only added when the difference exceeds the average thickness.
                    // Otherwise the raw thicknesses drive the split below.
                    if (remainlength > 0)
                    {
                        firstAdd = (remainlength / 100) * firstRat;
                        secondAdd = (remainlength / 100) * secondRat;
                    }
                    width = width + firstAdd;
                    widthr = widthr + secondAdd;
                }


                lengthr = ((len) - (cutlen));
                // A zero difference leaves the cutbacks untouched. So does a zero combined width,
                // which also avoids the division.
                if (lengthr != 0)
                {

                    double newwidth = width + widthr;
                    if (newwidth != 0)
                    {

                        // Each result is lengthr * width / (width + widthr). For example, a
                        // difference of 0.5 with widths 0.3 and 0.2 gives 0.3 at the start and 0.2
                        // at the end.
                        double newmul = 100 / newwidth;
                        double firstnewmul = newmul * width;
                        double secondnewmul = newmul * widthr;

                        double resultfirst = lengthr / 100 * firstnewmul;
                        double resultsecond = lengthr / 100 * secondnewmul;

                        lengthr = lengthr / 2;

                        // Non-reversed passes write negative cutbacks and reversed passes write
                        // positive ones.
                        if (!reverse)
                        {
                            lengthr = 0 - lengthr;
                            resultfirst = 0 - resultfirst;
                            resultsecond = 0 - resultsecond;
                        }

                        bool hasStartCutback = false;
                        bool hasEndCutback = false;
                        foreach (Parameter p in fi.Parameters)
                        {
                            if (p.Definition.Name == "Start Join Cutback")
                            {
                                hasStartCutback = true;
                            }
                            if (p.Definition.Name == "End Join Cutback")
                            {
                                hasEndCutback = true;
                            }
                        }

                        // When only one cutback parameter exists, it takes the whole difference,
                        // so the member still loses its full Length minus Cut Length.
                        if (hasStartCutback & hasEndCutback)
                        {
                            foreach (Parameter p in fi.Parameters)
                            {
                                if (p.Definition.Name == "Start Join Cutback")
                                {
                                    p.Set(resultfirst);
                                }
                                if (p.Definition.Name == "End Join Cutback")
                                {
                                    p.Set(resultsecond);
                                }
                            }
                        }
                        else if (hasStartCutback)
                        {
                            foreach (Parameter p in fi.Parameters)
                            {
                                if (p.Definition.Name == "Start Join Cutback")
                                {
                                    p.Set(resultfirst + resultsecond);
                                }
                            }
                        }
                        else if (hasEndCutback)
                        {
                            foreach (Parameter p in fi.Parameters)
                            {
                                if (p.Definition.Name == "End Join Cutback")
                                {
                                    p.Set(resultsecond + resultfirst);
                                }
                            }
                        }
                    }
                }


            }
            else
            {

                // startHit and endHit are only ever 0 or 1, so these tests mean "only this end hit a
                // wall". The current Length and Cut Length are re-read from the instance, and the
                // negated difference goes to that end's cutback.
                if (startHit % 2 != 0)
                {
                    cut = false;
                    foreach (Parameter p in fi.Parameters)
                    {
                        if (p.Definition.Name == "Cut Length")
                        {
                            cutlengthr = p.AsDouble();
                        }
                        if (p.Definition.Name == "Length")
                        {
                            lengthr = p.AsDouble();
                        }
                    }

                    lengthr = ((lengthr) - (cutlengthr));
                    foreach (Parameter p in fi.Parameters)
                    {
                        if (p.Definition.Name == "Start Join Cutback")
                        {
                            // The assignment also stores the negated value in lengthr, so the
                            // end-side block re-reads both values rather than reuse it.
                            p.Set(lengthr = (0 - lengthr));
                        }
                    }

                }
                if (endHit % 2 != 0)
                {
                    cut = false;
                    foreach (Parameter p in fi.Parameters)
                    {
                        if (p.Definition.Name == "Cut Length")
                        {
                            cutlengthr = p.AsDouble();
                        }
                        if (p.Definition.Name == "Length")
                        {
                            lengthr = p.AsDouble();
                        }
                    }

                    lengthr = ((lengthr) - (cutlengthr));
                    foreach (Parameter p in fi.Parameters)
                    {
                        if (p.Definition.Name == "End Join Cutback")
                        {
                            p.Set(lengthr = (0 - lengthr));
                        }
                    }
                }
            }

            // cut stays true only when neither end hit a wall. Then a family with just one cutback
            // parameter gets half the difference, negated. For example, 10 and 9.6 give -0.2. A
            // family with both parameters is left unchanged.
            if (cut)
            {
                bool hasStartCutback = false;
                bool hasEndCutback = false;
                foreach (Parameter p in fi.Parameters)
                {
                    if (p.Definition.Name == "Start Join Cutback")
                    {
                        hasStartCutback = true;
                    }
                    if (p.Definition.Name == "End Join Cutback")
                    {
                        hasEndCutback = true;
                    }
                }

                if (!(hasStartCutback & hasEndCutback))
                {
                    if (hasStartCutback)
                    {
                        foreach (Parameter p in fi.Parameters)
                        {
                            if (p.Definition.Name == "Start Join Cutback")
                            {
                                p.Set((0 - (len - cutlen)) / 2);
                            }
                        }
                    }
                    else if (hasEndCutback)
                    {
                        foreach (Parameter p in fi.Parameters)
                        {
                            if (p.Definition.Name == "End Join Cutback")
                            {
                                p.Set((0 - (len - cutlen)) / 2);
                            }
                        }
                    }
                }
            }
        }
    }
}
