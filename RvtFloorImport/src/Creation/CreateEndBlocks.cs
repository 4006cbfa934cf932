/*
 * Places an end-block family instance at one end of a joist read from imported XML, records its id
 * in the caller's selection list and reports failures through the error string. CreateEndBlock
 * chooses a level: either an override named by the list item or the joist's own level title. It
 * then finds a family symbol whose family name equals the end block's family path and whose type
 * name contains its description, and calls CreateJoistUsingProfile inside a transaction to place,
 * rotate and lower the instance. A second transaction then assigns the placed instance to the
 * floor phase. getLevel falls back to the active view's level when no level has the given name.
 */
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Rectangle = Autodesk.Revit.DB.Rectangle;
using Value = Autodesk.Revit.DB.AnalysisDisplayColoredSurfaceSettings;
using System.Windows;
using RvtFloorImport.XMLObjects;

namespace RvtFloorImport.Creation
{
    static class CreateEndBlocks
    {
        public static int number = 0;

        public static bool test = true;

        /// <summary>
        /// Passes every argument straight to CreateEndBlock, so error and selectedIds come back
        /// exactly as that method sets them.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesJoistsJoist Joist, UIApplication uiapp, string Direction, ProductIDDataEndBlock EndBlock, out string error, ref List<ElementId> selectedIds, ListItem li, double deckingwidth)
        {
            return CreateEndBlock( Joist, uiapp, Direction, EndBlock, out error, ref selectedIds, li, deckingwidth);
        }
        public static bool CreateEndBlock( iProXMLDataEntitiesJoistsJoist joist, UIApplication uiapp, string Direction, ProductIDDataEndBlock EndBlock, out string error, ref List<ElementId> selectedIds , ListItem li, double deckingwidth)
        {
            error = "";
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document document = uidoc.Document;
            bool success = false;

            string levelTitle = "";
            bool overridefloorlevel = false;

            // Any Stringvalue other than "0" means the user picked a level; its Name then replaces
            // the joist's level title and switches the height to the override below.
            if (li.Stringvalue != "0")
            {
                levelTitle = li.Name;
                overridefloorlevel = true;
            }
            else
            {
                levelTitle = joist.LevelTitle;
            }

            Level level = getLevel(document, levelTitle);

            double floorelevation = 0;
            if (overridefloorlevel)
            {
                // CreateJoistUsingProfile takes this value as the placement height without
                // converting millimetres, so the decking width is used in the model's internal
                // units (feet). For example, 0.0722 gives a height of -0.0722 ft relative to the
                // level.
                floorelevation = 0 - deckingwidth;
            }
            else
            {
                // Without an override, CreateJoistUsingProfile ignores this value and derives the
                // height from Point1_z itself.
                floorelevation = (double)joist.Point1_z;
            }

            // Null when no symbol matches; nothing is placed in that case, and the error reports
            // the missing family type.
            FamilySymbol FamilyType = getFamilyType(document, joist, Direction, EndBlock);

            Transaction trans = new Transaction(document);
            FamilyInstance instance = null;
            trans.Start("Command name here");
            try
            {
                if (FamilyType != null)
                {
                    // Revit needs the symbol to be active before NewFamilyInstance can use it.
                    FamilyType.Activate();
                  
                    // CreateJoistUsingProfile returns null when placement failed, so success is
                    // only set when an instance exists.
                    instance = CreateJoistUsingProfile(document, level, joist, FamilyType, Direction, overridefloorlevel, floorelevation);
                    // success stays false if placement fails, and selectedIds only grows by the
                    // new instance's id.
                    success = instance != null;

                    if(instance!=null)
                    selectedIds.Add(instance.Id);
                    else
                    error = "Could not create end block.";

                }
                else
                {
                    error = "Could not find matching family type.";
                }
            }
            catch ( Exception ex)
            {
                // The exception text becomes the error; the transaction is still committed below.
                error = ex.Message;
            }

            trans.Commit();

            // The phase assignment gets its own transaction, which runs only when an instance was
            // placed. Any exception from it is swallowed, so it cannot change the returned
            // success.
            if(instance != null)
            {
                trans.Start("Add Local Parameters to end block");

                try
                {
                    Importer.phaseUtil.AssignToFloorPhase(instance);
                }
                catch
                {
                }

                trans.Commit();
            }

            return success;
        }

        //Find the level we want, as named by levelName. Defaults to the active view's level if none was found
        public static Level getLevel(Document doc, string levelName)
        {
            // Scans every level and returns the first whose name equals levelName exactly,
            // including case. If none matches, it returns the active view's GenLevel, which is
            // null for views without a level; in that case the method returns null.
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            foreach (Element e in collector.OfClass(typeof(Level)).ToElements())
            {
                Level level = e as Level;
                if (level != null)
                {
                    if (level.Name == levelName)
                    {
                        return level;
                    }
                }
            }

            View view = doc.ActiveView;

            if (view != null)
            {
                Level activeLevel = view.GenLevel;
                if (activeLevel != null)
                    return activeLevel;
            }
          
            return null;
        }

        public static FamilySymbol getFamilyType(Document doc, iProXMLDataEntitiesJoistsJoist joist, string Direction, ProductIDDataEndBlock Endblock)
        {
            // Matching ignores case. The family name must equal FamilyPath, while the type name
            // only has to contain Description, so an empty Description matches any type of that
            // family. The first match in collector order wins.
            FilteredElementCollector families = new FilteredElementCollector(doc);
            foreach (Element e in families.OfClass(typeof(FamilySymbol)).ToElements())
            {

                if (((ElementType)e).FamilyName.ToLower() == Endblock.FamilyPath.ToLower() && e.Name.ToLower().Contains(Endblock.Description.ToLower()))
                {
                    return e as FamilySymbol;
                }
            }

            return null;


        }
       
        /// <summary>
        /// Converts the joist's millimetre points to feet and shifts them sideways by half the
        /// joist width according to ReferenceFace. It places a brace-type instance at the chosen
        /// end, turns it to face across the run and lowers it by the joist depth. Any exception
        /// makes it return null.
        /// </summary>
        public static FamilyInstance CreateJoistUsingProfile(Autodesk.Revit.DB.Document document, Level level, iProXMLDataEntitiesJoistsJoist joist, FamilySymbol FamilyType, string Direction, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                // Joist coordinates are in millimetres; dividing by 304.8 gives feet, for example
                // 3048 mm becomes 10 ft.
                double mmPerFoot = 304.8;

                double tempheight = (double)joist.Point1_z / mmPerFoot;
                if (overridefloorlevel)
                {
                    tempheight = floorelevation;
                }

                XYZ start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot, tempheight);
                XYZ end = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot, tempheight);

                XYZ start2 = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot, tempheight);
                XYZ end2 = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot, tempheight);


                // Absolute differences in millimetres; they only decide which axis the run mainly
                // follows.
                decimal differencex = joist.Point1_x - joist.Point2_x;
                if (differencex < 0)
                {
                    differencex = (0 - differencex);
                }
                decimal differencey = joist.Point1_y - joist.Point2_y;
                if (differencey < 0)
                {
                    differencey = (0 - differencey);
                }

                double differencetoremovex = 0;
                double smalldifference = 1;

                // "Left" shifts by minus half the width and "Right" by plus half; any other value
                // leaves the points unshifted. For example, a Width of 90 gives 45 / 304.8 ≈
                // 0.1476 ft.
                if(joist.ReferenceFace == "Left")
                {
                    differencetoremovex = (0-(double)joist.Width / 2)/mmPerFoot;
                 
                }
                if(joist.ReferenceFace == "Right")
                {
                    differencetoremovex = ((double)joist.Width / 2) / mmPerFoot;

                }
                // The longer axis decides which coordinate gets the side offset. A run mostly
                // along Y is offset in X, and one mostly along X is offset in Y. When both
                // differences are equal, the run is treated as along X.
                if (differencex < differencey)
                {
                    //long point

                    if(joist.Point1_y < joist.Point2_y)
                    {
                        // Run toward +Y: X is reduced by the offset. start2 and end2 sit 1 ft
                        // (smalldifference) to opposite sides of the unshifted points, so while
                        // the offset stays under 1 ft the start direction points to -X and the end
                        // direction to +X.
                        start = new XYZ((double)joist.Point1_x / mmPerFoot-differencetoremovex, (double)joist.Point1_y / mmPerFoot, tempheight);
                        end = new XYZ((double)joist.Point2_x / mmPerFoot-differencetoremovex, (double)joist.Point2_y / mmPerFoot, tempheight);

                        start2 = new XYZ((double)joist.Point1_x / mmPerFoot - smalldifference, (double)joist.Point1_y / mmPerFoot, tempheight);
                        end2 = new XYZ((double)joist.Point2_x / mmPerFoot + smalldifference, (double)joist.Point2_y / mmPerFoot, tempheight);
                    }
                    else
                    {
                        // Run toward -Y: the same construction with every sign reversed.
                        start = new XYZ((double)joist.Point1_x / mmPerFoot + differencetoremovex , (double)joist.Point1_y / mmPerFoot, tempheight);
                        end = new XYZ((double)joist.Point2_x / mmPerFoot + differencetoremovex, (double)joist.Point2_y / mmPerFoot, tempheight);

                        start2 = new XYZ((double)joist.Point1_x / mmPerFoot + smalldifference, (double)joist.Point1_y / mmPerFoot, tempheight);
                        end2 = new XYZ((double)joist.Point2_x / mmPerFoot - smalldifference, (double)joist.Point2_y / mmPerFoot, tempheight);

                    }


                }
                else
                {
                    //long line

                    if (joist.Point1_x < joist.Point2_x)
                    {
                        // Run toward +X, which also covers equal differences when Point1_x is
                        // smaller: the offset and the 1 ft direction points are applied in Y
                        // instead.
                        start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot + differencetoremovex, tempheight);
                        end = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot + differencetoremovex, tempheight);

                        start2 = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot + smalldifference, tempheight);
                        end2 = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot - smalldifference, tempheight);
                    }
                    else
                    {
                        // Also reached when Point1_x equals Point2_x, including a joist whose two
                        // points coincide.
                        start = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot - differencetoremovex, tempheight);
                        end = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot - differencetoremovex, tempheight);

                        start2 = new XYZ((double)joist.Point1_x / mmPerFoot, (double)joist.Point1_y / mmPerFoot - smalldifference, tempheight);
                        end2 = new XYZ((double)joist.Point2_x / mmPerFoot, (double)joist.Point2_y / mmPerFoot + smalldifference, tempheight);
                    }

                }

                FamilyInstance instance = null;

                Line rotationAxis;
                Line directionLine;
               
                if (Direction == "Start")
                {
                    directionLine = Line.CreateBound(start, start2);
                    rotationAxis = Line.CreateBound(start, new XYZ(start.X, start.Y, start.Z + 1));
                    // "place the block " start

                    instance = document.Create.NewFamilyInstance(start, FamilyType, level, StructuralType.Brace);
                }
                else
                {
                    //"place the block " end

                    directionLine = Line.CreateBound(end, end2);
                    rotationAxis = Line.CreateBound(end, new XYZ(end.X, end.Y, end.Z + 1));

                    // The instance is inserted at the end point on the given level, as a brace.
                    instance = document.Create.NewFamilyInstance(end, FamilyType, level, StructuralType.Brace);
                }


                Location loc = instance.Location;
                // Plan angle of the direction line measured from +X, plus a fixed quarter-turn
                // offset: atan2(0,-1) - atan2(1,0) = π - π/2 = π/2.
                double originalangle = Math.Atan2(1, 0) - Math.Atan2(directionLine.Direction.X, directionLine.Direction.Y);
                double newangle = Math.Atan2(0,-1) - Math.Atan2(1, 0);

                originalangle = originalangle+newangle;

                // Example: a direction line toward -X gives π/2 - atan2(-1, 0) = π/2 + π/2 = π;
                // adding π/2 gives 3π/2, a 270° turn about the vertical axis.
                loc.Rotate(rotationAxis, originalangle);



                // The block is moved down by the joist depth, for example 240 mm ≈ 0.787 ft,
                // measured from the placement height.
                double depth = (double) joist.Depth / mmPerFoot;
                loc.Move(new XYZ(0, 0, 0-depth));


                return instance ;

            }
            catch
            {
                // Any exception, for example from Line.CreateBound or NewFamilyInstance, is turned
                // into null, which CreateEndBlock reports as "Could not create end block."
                return null;
            }
        }
    }
}
