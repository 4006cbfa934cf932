/*
 * Places a web filler block from an imported record as a Revit family instance.
 * CreateWebFillerBlock resolves the level and a base height and finds a family type with
 * getBeamType. In one transaction it activates that type and places the instance through
 * CreateJoistUsingProfile1, and in a second it assigns the floor phase. Afterwards it writes the
 * product code as a text parameter. getLevel matches a level by name with an active-view fallback,
 * while CreateJoistUsingProfile holds a separate placement that sizes and rotates an instance from
 * two end points; millimetre inputs become feet by dividing by 304.8.
 */
using RvtFloorImport.XMLObjects;
using static RvtFloorImport.Importer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RvtFloorImport.Creation
{
    #region namespaces

    using System;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;

    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;

    #endregion // Namespaces
    static class CreateWebFillerBlocks
    {
        public static int number;
        /// <summary>
        /// Forwards all arguments unchanged to CreateWebFillerBlock.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataWebBlock prodWebBlock
            , ListItem li, double deckingwidth)
        {
            return CreateWebFillerBlock(Block, uiapp, out error, ref selectedIds, prodWebBlock, li, deckingwidth);
        }
        /// <summary>
        /// Returns true when an instance was placed. It returns false with an error message when
        /// no family type matches or no instance could be placed.
        /// </summary>
        public static bool CreateWebFillerBlock(iProXMLDataEntitiesWebBlocksWebBlock Block, Autodesk.Revit.UI.UIApplication uiapp, out string error, ref List<ElementId> selectedIds
            , ProductIDDataWebBlock prodWebBlock, ListItem li, double deckingwidth)
        {
            error = "";
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;

            bool ok = false;

            // Strips the first five characters of the level title before it is used as a level
            // name.
            if (Block.LevelTitle.Length > 5)
            {
                Block.LevelTitle = Block.LevelTitle.Remove(0, 5);
            }
            string levelName = "";
            bool overrideLevelElevation = false;
            // A Stringvalue other than "0" means the list item's level name wins and the height
            // comes from the decking width rather than the record.
            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                overrideLevelElevation = true;
            }
            else
            {
                levelName = Block.LevelTitle;
            }


            Autodesk.Revit.DB.Level theLevel = getLevel(doc, levelName);
            double deckingBasedLevelElevation = 0;
            if (overrideLevelElevation)
            {
                // The decking width is negated and left unscaled. CreateJoistUsingProfile1 uses
                // this value as the Z coordinate only when overriding; otherwise it recomputes Z
                // from the record.
                deckingBasedLevelElevation = 0 - deckingwidth;
            }
            else
            {
                deckingBasedLevelElevation = Block.Z;
            }

            // With no matching type nothing is created, no transaction is opened and the error is
            // set.
            FamilySymbol beamType = getBeamType(doc, Block, prodWebBlock);
            FamilyInstance newBlock = null;
            if (beamType != null)
            {
                Transaction transaction = new Transaction(doc);
                transaction.Start("Command name here");
                try
                {
                    // A family type must be active before an instance of it can be placed; an
                    // inactive type makes placement fail.
                    beamType.Activate();

                    newBlock = CreateJoistUsingProfile1(doc, theLevel, Block, beamType, overrideLevelElevation, deckingBasedLevelElevation);

                    ok = newBlock != null;
                    if (newBlock != null)
                    {
                        selectedIds.Add(newBlock.Id);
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
                // Committed whether or not placement threw, so error holds the exception text
                // while ok stays false.
                transaction.Commit();

                // This second transaction runs even when newBlock is null; any exception from the
                // phase call is swallowed.
                transaction.Start("Add Local Parameters to web stiffener");

                try
                {
                    phaseUtil.AssignToFloorPhase(newBlock, false);
                }
                catch
                {
                }
                transaction.Commit();
                if (newBlock != null)
                {
                    // Runs outside both transactions and only for a placed block, storing the
                    // record's ProductCode as a text parameter under the given group and name.
                    Importer.CreateParameters.CreateParamText("Spec", newBlock, newBlock.Name, Block.ProductCode, "Block Info", "Product Code",
                        "0203B180-6C9B-40BB-A6FF-339E38891071");

                }
            }
            else
            {
                error = "Could not find matching family type.";
            }

            return ok;
        }

        /// <summary>
        /// Same lookup as in the pipe code: an exact, case-sensitive name match first, then the
        /// active view's GenLevel, then null.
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
        /// Returns the first family type whose family name equals FamilyPath and whose type name
        /// contains Description, both compared in lower case, in collector order. E.g. FamilyPath
        /// "Filler" with Description "140" matches a type "Filler 140 x 38" in family "filler".
        /// </summary>
        public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesWebBlocksWebBlock Block, ProductIDDataWebBlock prodWebBlock)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);


            foreach (Autodesk.Revit.DB.Element e in collector.OfClass(typeof(FamilySymbol)).ToElements())
            {
                if (((ElementType)e).FamilyName.ToLower() == prodWebBlock.FamilyPath.ToLower() && e.Name.ToLower().Contains(prodWebBlock.Description.ToLower()))
                {
                    return e as FamilySymbol;
                }
            }
            return null;
        }

        /// <summary>
        /// Places the type as a brace-type instance at the record's X and Y. It returns null on any
        /// exception, such as a null level.
        /// </summary>
        public static FamilyInstance CreateJoistUsingProfile1(Document document, Autodesk.Revit.DB.Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                double scaleFactor = 304.8;

                // Height relative to the level, e.g. Z 3048 mm on a level at 8 ft gives 3048 /
                // 304.8 - 8 = 2 ft.
                double Z = (joist.Z / scaleFactor) - level.Elevation;

                if (overridefloorlevel)
                {
                    // In override mode the passed value replaces this height entirely and is used
                    // without unit conversion.
                    Z = floorelevation;

                }

                XYZ p1 = new XYZ(joist.X / scaleFactor, joist.Y / scaleFactor, Z);

                //Create framing
                return document.Create.NewFamilyInstance(p1, FamilyType, level, StructuralType.Brace);
            }
            catch
            {

            }
            return null;
        }
        /// <summary>
        /// Places, sizes and rotates an instance along an axis-aligned run between the record's two
        /// points. Runs with neither equal X nor equal Y produce nothing, and exceptions propagate
        /// to the caller.
        /// </summary>
        public static void CreateJoistUsingProfile(Document document, Autodesk.Revit.DB.Level level, iProXMLDataEntitiesWebBlocksWebBlock joist, FamilySymbol FamilyType)
        {
            double scaleFactor = 304.8;
            // Equal X means the run lies along Y.
            if (joist.Point1_x == joist.Point2_x)
            {
                XYZ location = new XYZ();
                XYZ p1 = new XYZ(joist.Point1_x / scaleFactor, joist.Point1_y / scaleFactor, joist.Point1_z / scaleFactor);
                XYZ p2 = new XYZ(joist.Point2_x / scaleFactor, joist.Point2_y / scaleFactor, joist.Point1_z / scaleFactor);
                XYZ p3 = new XYZ((joist.Point2_x + joist.Width) / scaleFactor, joist.Point2_y / scaleFactor, joist.Point2_z / scaleFactor);
                XYZ p4 = new XYZ((joist.Point1_x + joist.Width) / scaleFactor, joist.Point1_y / scaleFactor, joist.Point2_z / scaleFactor);
                // p1 to p4 crosses the width along X, so with equal end heights the guide
                // direction is (1,0,0).
                Autodesk.Revit.DB.Line guideLine = Autodesk.Revit.DB.Line.CreateBound(p1, p4);
                Autodesk.Revit.DB.Line rotationAxis = Autodesk.Revit.DB.Line.CreateBound(p4, new XYZ(p4.X, p4.Y, p4.Z + 1));

                // Only an exact "Left" or "Right" sets the location; any other value leaves it at
                // the origin. X is mid-length from Point2_x, e.g. Point2_x 1000 and Length 600
                // give 1300 mm. "Right" shifts Y by the full Width.
                if (joist.Alignment == "Left")
                {
                    location = new XYZ((joist.Point2_x + joist.Length / 2) / scaleFactor, (joist.Point1_y - joist.Width * 0) / scaleFactor, joist.Point1_z / scaleFactor);

                }
                if (joist.Alignment == "Right")
                {
                    location = new XYZ((joist.Point2_x + joist.Length / 2) / scaleFactor, (joist.Point1_y + joist.Width) / scaleFactor, joist.Point1_z / scaleFactor);
                }

                FamilyInstance fi = document.Create.NewFamilyInstance(location, FamilyType, level, StructuralType.Brace);

                foreach (Parameter p in fi.Parameters)
                {
                    // Only the first writable parameter named exactly Length, case-sensitive, gets
                    // the record's length in feet.
                    if (p.Definition.Name == "Length" && !p.IsReadOnly)
                    {
                        p.Set(joist.Length / scaleFactor);
                        break;
                    }
                }
                Location instanceLocation = fi.Location;
                // Atan2(1,0) is π/2, and Atan2 takes X before Y here, so the angle is measured
                // from the Y axis. For direction (1,0,0) this gives π/2 - π/2 = 0, no rotation
                // about the vertical axis through p4.
                double angle = Math.Atan2(1, 0) - Math.Atan2(guideLine.Direction.X, guideLine.Direction.Y);
                instanceLocation.Rotate(rotationAxis, angle);
            }
            else if (joist.Point1_y == joist.Point2_y)
            {

                Autodesk.Revit.DB.Line guideLine;
                Autodesk.Revit.DB.Line rotationAxis;
                XYZ p1 = new XYZ(joist.Point1_x / scaleFactor, joist.Point1_y / scaleFactor, joist.Point1_z / scaleFactor);
                XYZ p2 = new XYZ(joist.Point2_x / scaleFactor, joist.Point2_y / scaleFactor, joist.Point2_z / scaleFactor);
                XYZ location = new XYZ();

                // Equal Y means the run lies along X. The guide line always spans the width at
                // Point1_x, so its direction depends only on the order of p3 and p6.
                if (joist.Point1_x < joist.Point2_x)
                {
                    XYZ p3 = new XYZ(joist.Point1_x / scaleFactor, (joist.Point1_y + joist.Width / 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    XYZ p4 = new XYZ(joist.Point2_x / scaleFactor, (joist.Point2_y + joist.Width / 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    XYZ p5 = new XYZ(joist.Point2_x / scaleFactor, (joist.Point2_y - joist.Width / 2) / scaleFactor, joist.Point2_z / scaleFactor);
                    XYZ p6 = new XYZ(joist.Point1_x / scaleFactor, (joist.Point1_y - joist.Width / 2) / scaleFactor, joist.Point2_z / scaleFactor);
                    if (joist.Alignment == "Left")
                    {
                        // p3 lies Width/2 above and p6 Width/2 below Point1_y, so the direction is
                        // (0,-1,0) and the later angle is π - π/2 = π/2. "Left" offsets Y by two
                        // widths; other values offset it by half a width.
                        guideLine = Autodesk.Revit.DB.Line.CreateBound(p3, p6);
                        rotationAxis = Autodesk.Revit.DB.Line.CreateBound(p3, new XYZ(p3.X, p3.Y, p3.Z + 1));
                        location = new XYZ((joist.Point1_x + joist.Length / 2) / scaleFactor, (joist.Point1_y + joist.Width * 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    }
                    else
                    {
                        guideLine = Autodesk.Revit.DB.Line.CreateBound(p3, p6);
                        rotationAxis = Autodesk.Revit.DB.Line.CreateBound(p3, new XYZ(p3.X, p3.Y, p3.Z + 1));
                        location = new XYZ((joist.Point1_x + joist.Length / 2) / scaleFactor, (joist.Point1_y + joist.Width / 2) / scaleFactor, joist.Point1_z / scaleFactor);

                    }

                }
                else
                {
                    // For a run from higher to lower X, p3 is below and p6 above Point1_y. In both
                    // cases the location sits at Point1_x, two widths across.
                    XYZ p3 = new XYZ(joist.Point1_x / scaleFactor, (joist.Point1_y - joist.Width / 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    XYZ p4 = new XYZ(joist.Point2_x / scaleFactor, (joist.Point2_y - joist.Width / 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    XYZ p5 = new XYZ(joist.Point2_x / scaleFactor, (joist.Point2_y + joist.Width / 2) / scaleFactor, joist.Point2_z / scaleFactor);
                    XYZ p6 = new XYZ(joist.Point1_x / scaleFactor, (joist.Point1_y + joist.Width / 2) / scaleFactor, joist.Point2_z / scaleFactor);
                    if (joist.Alignment == "Right")
                    {
                        // p3 to p6 points along +Y, giving 0 - π/2 = -π/2. The else branch
                        // reverses the line to p6→p3 along -Y, giving π/2 about an axis through
                        // p6.
                        guideLine = Autodesk.Revit.DB.Line.CreateBound(p3, p6);
                        rotationAxis = Autodesk.Revit.DB.Line.CreateBound(p3, new XYZ(p3.X, p3.Y, p3.Z + 1));
                        location = new XYZ((joist.Point1_x + joist.Length * 0) / scaleFactor, (joist.Point1_y + joist.Width * 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    }
                    else
                    {
                        guideLine = Autodesk.Revit.DB.Line.CreateBound(p6, p3);
                        rotationAxis = Autodesk.Revit.DB.Line.CreateBound(p6, new XYZ(p6.X, p6.Y, p6.Z + 1));
                        location = new XYZ((joist.Point1_x + joist.Length * 0) / scaleFactor, (joist.Point1_y + joist.Width * 2) / scaleFactor, joist.Point1_z / scaleFactor);
                    }
                }

                FamilyInstance fi = document.Create.NewFamilyInstance(location, FamilyType, level, StructuralType.Brace);

                foreach (Parameter p in fi.Parameters)
                {
                    if (p.Definition.Name == "Length" && !p.IsReadOnly)
                    {
                        p.Set(joist.Length / scaleFactor);
                        break;
                    }
                }
                {
                    Location instanceLocation = fi.Location;
                    // The sign is reversed from the equal-X branch: the direction's angle from the
                    // Y axis minus π/2.
                    double angle = Math.Atan2(guideLine.Direction.X, guideLine.Direction.Y) - Math.Atan2(1, 0);
                    instanceLocation.Rotate(rotationAxis, angle);
                }
            }
        }
    }
}
