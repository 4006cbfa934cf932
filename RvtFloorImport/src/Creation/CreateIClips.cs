/*
 * Places I-clip family instances in the active Revit document from imported clip records,
 * converting millimetre coordinates to feet with 304.8. StartProcess hands every argument to
 * CreateIClip, which either strips the level title prefix or takes the level and height from the
 * list item. It then finds the level with getLevel and the family type with getIClipType, and
 * places the clip through the document-level CreateIClip overload. Each placed instance's id is
 * appended to the caller's selectedIds list, and failures are reported through the error out
 * parameter.
 */
namespace RvtFloorImport.Creation
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI;
    using RvtFloorImport.XMLObjects;
    using System;
    using System.Collections.Generic;

    internal static class CreateIClips
    {
        public static int number;

        /// <summary>
        /// Passes every argument unchanged to CreateIClip and returns its result.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesIClipsIClip Iclip, UIApplication uiapp, out string error, string productcode, double height, ref List<ElementId> selectedIds, ProductIDDataIclip prodiclip, ListItem li, double deckingwidth)                
        {
            return CreateIClip(Iclip, uiapp, out error, productcode, height, ref selectedIds, prodiclip,li,deckingwidth);
        }

        /// <summary>
        /// Placement and phase assignment run in two transactions, and the product-code parameter
        /// is added after both commit. Returns true only when a clip was placed.
        /// </summary>
        public static bool CreateIClip(iProXMLDataEntitiesIClipsIClip Iclip, UIApplication uiapp, out string error, string productcode, double height, ref List<ElementId> selectedIds, ProductIDDataIclip prodiclip, ListItem li, double deckingwidth)
        {
            error = "";
            var uidoc = uiapp.ActiveUIDocument;
            var doc = uidoc.Document;

            bool success = false;

            // Titles longer than five characters lose their first five, so a 12-character title
            // "XXXXXGround1" becomes "Ground1". Shorter titles are matched as they are.
            if (Iclip.LevelTitle.Length>5)
                Iclip.LevelTitle = Iclip.LevelTitle.Remove(0, 5);

            string levelName = "";

            bool overridefloorlevel = false;

            // Any Stringvalue other than "0" overrides the level: its Name picks the level, and
            // the clip sits at minus the decking width. The placement uses that value directly as
            // the height in feet, not divided by 304.8.
            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                overridefloorlevel = true;
            }
            else
                levelName = Iclip.LevelTitle;


            Level level = getLevel(doc, levelName);           

            double z = 0;
            
            if (overridefloorlevel)
                z = 0 - deckingwidth;
            else
                z = (double)Iclip.Z;
            

            FamilySymbol familyType;

            familyType = getIClipType(doc, Iclip, productcode,prodiclip);

            FamilyInstance fi = null;

            if (familyType != null)
            {               
                Transaction TransNewIClip = new Transaction(doc);
                TransNewIClip.Start("Command name here");
                try
                {
                    familyType.Activate();
                    fi = CreateIClip(doc, level, Iclip, familyType, height, overridefloorlevel,z);                    
                    // The placement method returns null on failure, so only a real instance
                    // counts as a result and is added.
                    success = fi != null;
                    if (fi != null)
                        selectedIds.Add(fi.Id);
                    else
                        error = "Could not create I clip.";
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                TransNewIClip.Commit();

                // The phase step runs after the placement commits, and any exception from it is
                // swallowed, so it never changes success or error.
                TransNewIClip.Start("Add Local Parameters to I clip");

                try
                {
                    Importer.phaseUtil.AssignToFloorPhase(fi, false);
                }
                catch
                {
                }

                TransNewIClip.Commit();

                

                if (fi != null)
                Importer.CreateParameters.CreateParamText("Spec", fi, fi.Name, Iclip.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
            }

            else
            {
                error = "Could not find matching family type.";
            }
            return success;
        }
        /// <summary>
        /// Returns the first level whose name equals levelName exactly, with case counting. Without
        /// a match it returns the active view's level, and otherwise null.
        /// </summary>
        public static Level getLevel(Document doc, string levelName)
        {
            FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element element in levelCollector.OfClass(typeof(Level)).ToElements())
            {
                Level lvl = element as Level;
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
        /// Returns the first family type in collector order whose family name equals FamilyPath
        /// ignoring case and whose type name contains Description ignoring case. Returns null when
        /// none matches.
        /// </summary>
        public static FamilySymbol getIClipType(Document doc, iProXMLDataEntitiesIClipsIClip Iclip, string name, ProductIDDataIclip prodiclip)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element element in collector.OfClass(typeof(FamilySymbol)).ToElements())
            {
                if (((ElementType)element).FamilyName.Equals(prodiclip.FamilyPath, StringComparison.OrdinalIgnoreCase) && element.Name.ToLower().Contains(prodiclip.Description.ToLower()))     
                    {                        
                        return element as FamilySymbol;
                    }
            }
            return null;
        }



        /// <summary>
        /// Places the instance at X and Y converted from millimetres to feet, lowers it by height
        /// millimetres, then turns it about a vertical axis through the insertion point. Any
        /// exception makes it return null.
        /// </summary>
        public static FamilyInstance CreateIClip(Document document, Level level, iProXMLDataEntitiesIClipsIClip iclip, FamilySymbol FamilyType, double height, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                double mmPerFoot = 304.8;

                // Z becomes feet above the level: Z 3048 on a level at 10 ft gives 10 - 10 = 0.
                // level.Elevation is read before the override check, so a null level throws here
                // in both cases and the method returns null.
                double insertZ = (double)iclip.Z / mmPerFoot - level.Elevation;

                if (overridefloorlevel)
                    insertZ = floorelevation;

                var insertPoint = new XYZ((double)iclip.X / mmPerFoot, (double)iclip.Y / mmPerFoot, insertZ);

                FamilyInstance fi = document.Create.NewFamilyInstance(insertPoint, FamilyType, level, StructuralType.Brace);

                var location = fi.Location;

                // Height 50 gives a move of -50/304.8 ≈ -0.164 ft. The move comes before the
                // rotation, but the axis is vertical through the same plan point, so the turn is
                // unaffected.
                location.Move(new XYZ(0, 0, (-1 * height) / mmPerFoot));

                Autodesk.Revit.DB.Line lineZ = Autodesk.Revit.DB.Line.CreateBound(new XYZ((double)iclip.X / mmPerFoot, (double)iclip.Y / mmPerFoot, insertZ), new XYZ((double)iclip.X / mmPerFoot, (double)iclip.Y / mmPerFoot, insertZ + 1));

                // This is pi/2 minus atan2(XD, YD), the angle of the direction from +X. Direction
                // (1,0) gives 0, and (0,1) gives pi/2.
                double angle = Math.Atan2(1, 0) - Math.Atan2((double)iclip.XD, (double)iclip.YD);

                // Direction (-1,0) gives pi/2 - (-pi/2) = pi, a half turn.
                location.Rotate(lineZ, angle);

                return fi;
            }
            catch
            {

            }
            return null;
        }
    }
}
