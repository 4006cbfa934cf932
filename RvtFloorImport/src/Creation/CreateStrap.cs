/*
 * Places strap family instances in the active Revit document from strap records, or from metalwork
 * items converted into strap records. Both StartProcess overloads end in CreateAStrap, which
 * resolves the level name from the stripped title or the list-item override, then finds the level
 * and family type. It then calls the document-level CreateAStrap overload inside a transaction.
 * That overload lays a horizontal line from Point1 to Point2, places the instance at Point1, turns
 * it to the line's plan direction and lowers it. Placed ids go into the caller's selectedIds, and
 * messages go into error. GetStrapLength separately measures axis-aligned strap lengths.
 */
namespace RvtFloorImport.Creation
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI;
    using RvtFloorImport.XMLObjects;
    using System;
    using System.Collections.Generic;

    internal static class CreateStrap
    {
        public static int number;

        /// <summary>
        /// Copies the metalwork item's level title, product code and both points into a new strap
        /// record with Length 0. The placement path reads the title, the product code, Point1_z and
        /// the x and y of both points.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesMetalworkItem metalworkItem, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataStrap prodStrap, ListItem li, double deckingThickness)
        {
            iProXMLDataEntitiesStrapsStrap strap = new iProXMLDataEntitiesStrapsStrap {
                Length = 0,
                LevelTitle = metalworkItem.LevelTitle,
                ProductCode = metalworkItem.ProductCode,
                Point1_x = metalworkItem.Point1_x,
                Point1_y = metalworkItem.Point1_y,
                Point1_z = metalworkItem.Point1_z,
                Point2_x = metalworkItem.Point2_x,
                Point2_y = metalworkItem.Point2_y,
                Point2_z = metalworkItem.Point2_z
            };
            return CreateAStrap(strap, uiapp, out error, ref selectedIds, prodStrap, li, deckingThickness);
        }

        /// <summary>
        /// Forwards the strap record unchanged to CreateAStrap.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesStrapsStrap strap, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataStrap prodStrap, ListItem li, double deckingThickness)                
        {
            return CreateAStrap(strap, uiapp, out error, ref selectedIds, prodStrap, li, deckingThickness);
        }

        /// <summary>
        /// Places one strap in its own transaction, then assigns its phase in a second one. Returns
        /// true only when a strap was placed, and sets error otherwise.
        /// </summary>
        public static bool CreateAStrap(iProXMLDataEntitiesStrapsStrap strap, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataStrap prodStrap, ListItem li, double deckingThickness)
        {
            error = "";
            var uidoc = uiapp.ActiveUIDocument;
            var doc = uidoc.Document;
            double scalingFactor = 304.8;

            bool Result = false;

            // Titles longer than five characters drop their first five before matching, so
            // "XXXXXFirst" becomes "First".
            if (strap.LevelTitle.Length > 5)
                strap.LevelTitle = strap.LevelTitle.Remove(0, 5);

            string levelName = "";

            bool custom = false;

            // Any Stringvalue other than "0" selects the list item's level by Name. It also sets z
            // to minus deckingThickness, which becomes the strap height in feet as given.
            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                custom = true;
            }
            else
                levelName = strap.LevelTitle;

            Level level = getLevel(doc, levelName);

            double z = 0;

            if (custom)
                z = 0 - deckingThickness;
            else
                z = (double)strap.Point1_z;

            double strapSeriesHeight = 85;

            FamilySymbol Familytype;

            Familytype = getStrapType(doc, strap, ref strapSeriesHeight, prodStrap);

            FamilyInstance fi = null;

            if (Familytype != null)
            {
                // The outer catch covers the transaction calls, the phase step and the parameter
                // creation. A failure there can set error even after Result is already true.
                try
                {
                    // create the strap

                    Transaction TransNewStrap = new Transaction(doc);
                    TransNewStrap.Start("Command name here");

                    Familytype.Activate();
                    try
                    {
                        fi = CreateAStrap(doc, level, strap, Familytype, strapSeriesHeight / scalingFactor, custom, z);
                        // The placement method catches its own exceptions and returns null, so a
                        // null instance is a failure.
                        Result = fi != null;
                        if (fi != null)
                            selectedIds.Add(fi.Id);
                        else
                            error = "Could not create strap.";
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }

                    TransNewStrap.Commit();

                    // The same Transaction object is started a second time for phase assignment,
                    // and exceptions from that step are swallowed.
                    TransNewStrap.Start("Add Local Parameters to strap");

                    try
                    {
                        Importer.phaseUtil.AssignToFloorPhase(fi, false);
                    }
                    catch
                    {
                    }

                    TransNewStrap.Commit();

                    

                    if (fi != null)
                        Importer.CreateParameters.CreateParamText("Spec", fi, fi.Name, strap.ProductCode, "Block Info", "Product Code", "83D1B6D0-A48F-4E49-9A57-210C4217D8E0");
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }

            else
            {
                error = "Could not find matching family type.";
            }
            return Result;
        }

        /// <summary>
        /// Tries an exact, case-sensitive name match first, then the active view's level, and
        /// returns null when neither exists.
        /// </summary>
        public static Level getLevel(Document doc, string levelName)
        {
            FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element elem in levelCollector.OfClass(typeof(Level)).ToElements())
            {
                Level lvl = elem as Level;
                if (lvl != null)
                {
                    if (lvl.Name == levelName)
                    {
                        return lvl;
                    }
                }
            }

            var currentView = doc.ActiveView;

            if (currentView != null)
            {
                var currentlevel = currentView.GenLevel;

                if (currentlevel != null)
                {
                    return currentlevel;
                }
            }

            return null;
        }


        /// <summary>
        /// Picks the first family type whose family name equals FamilyPath and whose type name
        /// contains Description, with both compared in lower case. Returns null when none matches.
        /// </summary>
        public static FamilySymbol getStrapType(Document doc, iProXMLDataEntitiesStrapsStrap strap, ref double seriesHeight, ProductIDDataStrap prodStrap)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element elem in collector.OfClass(typeof(FamilySymbol)).ToElements())
            {
                if (((ElementType)elem).FamilyName.ToLower() == prodStrap.FamilyPath.ToLower() && elem.Name.ToLower().Contains(prodStrap.Description.ToLower()))  
                    {
                        return elem as FamilySymbol;
                    }               
            }
            return null;
        }
        /// <summary>
        /// Returns the gap along the shared axis: the y gap when x matches, otherwise the x gap
        /// when y matches. For example, (100, 200) to (100, 1400) gives 1200. Points that differ in
        /// both x and y give 0, and so does any exception.
        /// </summary>
        public static double GetStrapLength(iProXMLDataEntitiesMetalworkItem Strap)
        {
            try
            {
                if (Strap.Point1_x == Strap.Point2_x)
                {
                    if (Strap.Point1_y > Strap.Point2_y)
                        return (double)Strap.Point1_y - (double)Strap.Point2_y;
                    else
                        return (double)Strap.Point2_y - (double)Strap.Point1_y;
                }
                else if (Strap.Point2_y == Strap.Point1_y)
                {
                    if (Strap.Point1_x > Strap.Point2_x)
                    {
                        return (double)Strap.Point1_x - (double)Strap.Point2_x;
                    }
                    else
                        return (double)Strap.Point2_x - (double)Strap.Point1_x;
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Builds a plan line from Point1 to Point2, places the instance at Point1, turns it to the
        /// line's direction and lowers it. Any exception returns null.
        /// </summary>
        public static FamilyInstance CreateAStrap(Document document, Level level, iProXMLDataEntitiesStrapsStrap strap, FamilySymbol FamilyType, double Range, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                Autodesk.Revit.DB.Line strapLine = null;

                double mmPerFoot = 304.8;

                // Both endpoints take this one height, so the strap line is horizontal. With the
                // override, the height is floorelevation as given.
                double Height = (double)strap.Point1_z/ mmPerFoot ;

                if (overridefloorlevel)
                    Height = floorelevation;

                decimal xdif = strap.Point1_x - strap.Point2_x;
                if (xdif < 0)
                    xdif = 0 - xdif;

                decimal ydif = strap.Point1_y - strap.Point2_y;
                if (ydif < 0)
                    ydif = 0 - ydif;

                // Endpoints that coincide in plan make Line.CreateBound throw, which the catch
                // turns into a null result.
                var Point1 = new XYZ((double)strap.Point1_x / mmPerFoot, (double)strap.Point1_y / mmPerFoot, Height);

                var Point2 = new XYZ((double)strap.Point2_x / mmPerFoot, (double)strap.Point2_y / mmPerFoot, Height);

                // The line runs from Point1 to Point2, so its direction follows the strap.
                if (ydif < xdif)
                    strapLine = Autodesk.Revit.DB.Line.CreateBound(Point1, Point2);
                else
                    strapLine = Autodesk.Revit.DB.Line.CreateBound(Point1, Point2);

                var Point3 = new XYZ(Point1.X, Point1.Y, Point1.Z + 1);

                Autodesk.Revit.DB.Line rotationAxis = Autodesk.Revit.DB.Line.CreateBound(Point1, Point3);

                FamilyInstance fi = document.Create.NewFamilyInstance(Point1, FamilyType, level, StructuralType.Brace);

                var location = fi.Location;

                // Direction is a unit vector, so the angle is pi/2 - atan2(dx, dy). Point2 1000 mm
                // east of Point1 gives (1,0) and angle 0, and 1000 mm north gives (0,1) and angle
                // pi/2.
                double angle = Math.Atan2(1, 0) - Math.Atan2(strapLine.Direction.X, strapLine.Direction.Y);

                // The axis runs vertically through Point1, the insertion point, so the turn keeps
                // the strap's start in place.
                location.Rotate(rotationAxis, angle);

                // Lowers the instance by 99/304.8 ≈ 0.325 ft. Because the rotation axis is
                // vertical, doing this move before the turn would give the same result.
                location.Move(new XYZ(0, 0, (-1 * 99) / mmPerFoot));

                return fi;
            }
            catch
            {
            }
            return null;
        }
    }
}
