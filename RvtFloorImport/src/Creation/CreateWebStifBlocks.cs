/*
 * Places web stiffener blocks in the active Revit document from imported XML web block data.
 * CreateWebStifBlock picks a level name and elevation from either the list item override or the
 * block, then finds the family type by family name and description. It creates the instance in one
 * transaction and assigns its phase in a second one on the same Transaction object. After
 * placement, the product code is attached through Importer.CreateParameters, and the new id is
 * added to the caller's selectedIds. CreateJoistUsingProfile is a separate path that places,
 * lengthens and rotates an instance from two end points.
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
    static class CreateWebStifBlocks
    {
        public static int number;

        /// <summary>
        /// Forwards every argument unchanged to CreateWebStifBlock and returns its result.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                 ProductIDDataWebBlock prodWebBlock, ListItem li, double deckingwidth)
        {
            return CreateWebStifBlock(Block, uiapp,
               out error, ref selectedIds, prodWebBlock, li, deckingwidth);
        }

        /// <summary>
        /// Returns true when a stiffener was placed. error is set when no family type matches or no
        /// stiffener could be placed.
        /// </summary>
        public static bool CreateWebStifBlock(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds,
                                    ProductIDDataWebBlock prodWebBlock, ListItem li, double deckingwidth)
        {
            error = "";
          
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;

            bool blockcreated = false;

            // Writes back into the XML object, e.g. a title "Level 1" becomes " 1". Titles of five
            // characters or fewer are kept whole.
            if (Block.LevelTitle.Length > 5)
            {
                Block.LevelTitle = Block.LevelTitle.Remove(0, 5);
            }

            string levelname = "";
            bool overridefloorlevel = false;

            // Any Stringvalue except "0" means the list item names the level, and the stiffener
            // sits at minus the decking width instead of at Block.Z.
            if (li.Stringvalue != "0")
            {
                
                levelname = li.Name;
                overridefloorlevel = true;
               
            } else
            {
                levelname = Block.LevelTitle;
            }

            // Falls back to the active view's level, then to null. A null level surfaces later as
            // the "Could not create block." error.
            Level level = getLevel(doc, levelname);

            double floorelevation = 0;
            if (overridefloorlevel)
            {
                floorelevation = -deckingwidth;
            }
            else
            {
                floorelevation = Block.Z;
            }

            // Matching uses only prodWebBlock's FamilyPath and Description. A null result skips
            // placement and sets the missing-type error.
            Autodesk.Revit.DB.FamilySymbol beamToPlace = getBeamType(doc, Block, prodWebBlock);

            if (beamToPlace != null)
            {
                Transaction t = new Transaction(doc);
                // Commit sits after the try/catch, so this transaction is committed whether or not
                // placement threw.
                t.Start("Command name here");
                FamilyInstance newBlock=null;
                try
                {
                   
                    beamToPlace.Activate();
                    // Returns null when placement throws, so the steps below must tolerate a null
                    // newBlock.
                    newBlock = CreateJoistUsingProfile1(doc, level, Block, beamToPlace, overridefloorlevel, floorelevation);
                    blockcreated = newBlock != null;
                    if (newBlock != null)
                    {
                        // selectedIds is by reference and only appended to, so ids accumulate
                        // across calls.
                        selectedIds.Add(newBlock.Id);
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
                t.Commit();
                // Reuses the committed Transaction object, giving the phase step its own undo
                // entry.
                t.Start("Add Local Parameters to stiffener");
                try
                {
                    // Exceptions, including those caused by a null newBlock, are swallowed so the
                    // transaction still commits.
                    Importer.phaseUtil.AssignToFloorPhase(newBlock, false);
                }
                catch { }
                t.Commit();
                // Parameters are added only for a placed stiffener, after both commits, with the
                // same fixed strings used for backer blocks.
                if (newBlock != null)
                {
                    Importer.CreateParameters.CreateParamText("Spec", newBlock, newBlock.Name, Block.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                }
            } else
            {
                error = "Could not find matching family type.";
            }

            return blockcreated;

         
        }



        /// <summary>
        /// Exact, case-sensitive name match over all levels, where the first hit wins. Failing
        /// that, it returns the active view's generating level, else null.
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
/// Case-insensitive: the family name must equal FamilyPath and the type name must contain
/// Description. The first such symbol in collector order is returned, or null if none.
/// </summary>
public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesWebBlocksWebBlock Block, ProductIDDataWebBlock prodWebBlock)
{


    FilteredElementCollector collector = new FilteredElementCollector(doc);

    var elements = collector.OfClass(typeof(FamilySymbol)).ToElements();
    foreach (var e in elements)
    {
        if ((e as ElementType).FamilyName.ToLower() == prodWebBlock.FamilyPath.ToLower())
        {
            if (e.Name.ToLower().Contains("" +prodWebBlock.Description.ToLower()))
            {
                return e as FamilySymbol;
            }
        }
    }
            return null;
}

/// <summary>
/// X and Y go from millimetres to feet, and Z is level-relative unless overridden; any exception
/// gives null. E.g. X 1524 mm becomes 5 ft, and Z 2438.4 mm on a level at 3 ft gives 8 - 3 = 5 ft.
/// </summary>
public static FamilyInstance CreateJoistUsingProfile1(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
{
    
            try
            {
                double mmPerFoot = 304.8;
                double elevation = Convert.ToDouble(joist.Z / mmPerFoot) - level.Elevation;
                if (overridefloorlevel)
                {
                    elevation = floorelevation;
                }

                XYZ start = new XYZ(Convert.ToDouble(joist.X / mmPerFoot), Convert.ToDouble(joist.Y / mmPerFoot), elevation);

          
                return document.Create.NewFamilyInstance(start, FamilyType, level, StructuralType.Brace);
                
            }
            catch
            {
            }
            return null;
           
}

/// <summary>
/// Orients and sizes an instance from two end points. The points must share X or Y, otherwise the
/// method returns without placing anything.
/// </summary>
public static void CreateJoistUsingProfile(Document document, Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, Autodesk.Revit.DB.FamilySymbol FamilyType)
{
    double mmPerFoot = 304.8;
    Line bottomLine, rotationAxis;

    // Block runs along Y: the base line goes from Point1 to the corner one width along +X, which
    // sits at Point2_z.
    if (joist.Point1_x == joist.Point2_x)
    {
                XYZ insertPoint = new XYZ();

                XYZ vertice4 = new XYZ(joist.Point1_x / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point1_z / mmPerFoot);

        XYZ vertice1 = new XYZ(joist.Point2_x / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point1_z / mmPerFoot);

        XYZ vertice2 = new XYZ((joist.Point2_x + joist.Width) / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point2_z / mmPerFoot);

        XYZ vertice3 = new XYZ((joist.Point1_x + joist.Width) / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point2_z / mmPerFoot);

        bottomLine = Line.CreateBound(vertice4, vertice3);
        rotationAxis = Line.CreateBound(vertice3, new XYZ(vertice3.X, vertice3.Y, vertice3.Z + 1));

        // Insert X is Point2_x plus half the length for both alignments. Left uses Point1_y and
        // Right uses Point1_y + Width; any other alignment leaves the insert point at the origin.
        if(joist.Alignment == "Left") {
            insertPoint = new XYZ((joist.Point2_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y - joist.Width * 0) / mmPerFoot, joist.Point1_z / mmPerFoot);
        }
        if (joist.Alignment == "Right")
        {
            insertPoint = new XYZ((joist.Point2_x + joist.Length / 2) / mmPerFoot, (joist.Point1_y + joist.Width) / mmPerFoot, joist.Point1_z / mmPerFoot);
        }

        FamilyInstance block = document.Create.NewFamilyInstance(insertPoint,FamilyType, level, StructuralType.Brace);

        // set the beam lenght
        foreach (Parameter param in block.Parameters)
        {
            // Stops at the first writable "Length" and sets it in feet, e.g. 900 mm gives about
            // 2.953 ft.
            if (param.Definition.Name == "Length" && param.IsReadOnly == false)
            {
                param.Set(joist.Length / mmPerFoot);
                break;
            }
        }

        Location beamLocation = block.Location;
        // Equal heights and a positive width make the base line point along +X, so the angle is
        // π/2 - π/2 = 0. A negative width reverses it and gives π/2 - (-π/2) = π.
        double beamrotationangle = System.Math.Atan2(1, 0) - System.Math.Atan2(bottomLine.Direction.X, bottomLine.Direction.Y);
        beamLocation.Rotate(rotationAxis, beamrotationangle);

    }
    else if (joist.Point1_y == joist.Point2_y)
    {
        // Block runs along X; comparing Point1_x with Point2_x decides which side of Point1_y
        // becomes bottomLeft and which becomes topLeft.
        XYZ vertice4 = new XYZ(joist.Point1_x / mmPerFoot, joist.Point1_y / mmPerFoot, joist.Point1_z / mmPerFoot);

        XYZ vertice1 = new XYZ(joist.Point2_x / mmPerFoot, joist.Point2_y / mmPerFoot, joist.Point2_z / mmPerFoot);

        XYZ insertPoint = new XYZ();

        FamilyInstance block;
        double beamrotationangle;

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

                    // Left and the default arm share the base line and pivot; only insert Y
                    // differs, two widths versus half a width above Point1_y.
                    if (joist.Alignment == "Left")
            {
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

        else {
            XYZ bottomLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y - joist.Width / 2) / mmPerFoot,
                                                        joist.Point1_z / mmPerFoot);
            XYZ vertice2 = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y - joist.Width / 2) / mmPerFoot,
                joist.Point1_z / mmPerFoot);

            XYZ bottomright = new XYZ(joist.Point2_x / mmPerFoot, (joist.Point2_y + joist.Width / 2) / mmPerFoot,
                joist.Point2_z / mmPerFoot);

            XYZ topLeft = new XYZ(joist.Point1_x / mmPerFoot, (joist.Point1_y + joist.Width / 2) / mmPerFoot,
                joist.Point2_z / mmPerFoot);

                    // Right pivots at bottomLeft with a +Y base line, while the other arm reverses
                    // the line and pivots at topLeft. Both insert at Point1_x, two widths above
                    // Point1_y.
                    if (joist.Alignment == "Right")
            {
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


        // Not reached when Width is zero and the end heights match, because Line.CreateBound above
        // throws for coinciding points.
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
        // With equal heights, a +Y base line gives 0 - π/2 = -π/2 and a -Y one gives π - π/2 =
        // π/2. The axis runs through a corner rather than the insert point, so the rotation also
        // moves the instance.
        beamLocation.Rotate(rotationAxis, beamrotationangle);

    }
            
}
    }
}
