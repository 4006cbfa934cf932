/*
 * Places Z-clip family instances in the active Revit document from Z-clip records, or from
 * metalwork items converted into them. Both StartProcess overloads end in CreateZClip, which
 * strips the level title prefix or applies the list-item override, then looks up the level and
 * family type. It then places the clip inside a single transaction. The document-level overload
 * converts millimetre coordinates to feet, places an unrotated instance and assigns its floor
 * phase before returning it. Failures show up as a false result with a message in error.
 */
namespace RvtFloorImport.Creation
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using Autodesk.Revit.UI;
    using RvtFloorImport.XMLObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class CreateZClips
    {
        public static int number;

        /// <summary>
        /// Copies the level title, product code, position and XD/YD from the metalwork item into a
        /// new Z-clip record, then places it.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesMetalworkItem metalworkItem, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataZclip prodZClip, ListItem li, double deckingThickness)
        {
            iProXMLDataEntitiesZClipsZClip zclip = new iProXMLDataEntitiesZClipsZClip {
                LevelTitle = metalworkItem.LevelTitle,
                ProductCode = metalworkItem.ProductCode,
                X = metalworkItem.X,
                Y = metalworkItem.Y,
                Z = metalworkItem.Z,
                XD = metalworkItem.XD,
                YD = metalworkItem.YD
            };
            return CreateZClip(zclip, uiapp, out error, ref selectedIds, prodZClip, li, deckingThickness);
        }

        public static bool StartProcess(iProXMLDataEntitiesZClipsZClip zclip, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataZclip prodZClip, ListItem li, double deckingThickness)
        {
            return CreateZClip(zclip, uiapp, out error, ref selectedIds,prodZClip, li, deckingThickness);
        }

        public static bool CreateZClip(iProXMLDataEntitiesZClipsZClip zclip, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataZclip prodZClip, ListItem li, double deckingThickness)
        {
            error = "";
            var uidoc = uiapp.ActiveUIDocument;
            var doc = uidoc.Document;

            bool Result = false;

            // A title longer than five characters loses its first five, so "XXXXXRoof" becomes
            // "Roof".
            if (zclip.LevelTitle.Length > 5)
                zclip.LevelTitle = zclip.LevelTitle.Remove(0, 5);

            string levelName = "";

            bool custom = false;

            // Any Stringvalue other than "0" takes the level from the list item's Name. It also
            // sets the height to minus deckingThickness, used in feet as given.
            if (li.Stringvalue != "0")
            {
                levelName = li.Name;
                custom = true;
            }
            else
                levelName = zclip.LevelTitle;

            Level level = getLevel(doc, levelName);

            double z = 0;

            if (custom)
                z = 0 - deckingThickness;
            else
                z = (double)zclip.Z;

            FamilySymbol Familytype;

            Familytype = getZClipType(doc, zclip,prodZClip);

            if (Familytype != null)
            {
                // create the zclip

                Transaction TransNewZClip = new Transaction(doc);
                // Placement and phase assignment share this one transaction. Result becomes true
                // once placement returns without throwing, and an exception leaves it false and
                // puts its message in error.
                TransNewZClip.Start("Add Z clip");
                try
                {
                    Familytype.Activate();
                    // selectedIds is not changed on this path.
                    CreateZClip(doc, level, zclip, Familytype, custom, z);
                    Result = true;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                TransNewZClip.Commit();
            }
            else
            {
                error = "Could not find matching family type.";
            }
            return Result;            
        }

        /// <summary>
        /// Returns the exactly named level, otherwise the active view's level, otherwise null.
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

            View currentView = doc.ActiveView;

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
        /// Returns the first family type whose family name equals FamilyPath ignoring case and
        /// whose type name contains Description in lower case. Returns null when none matches.
        /// </summary>
        public static FamilySymbol getZClipType(Document doc, iProXMLDataEntitiesZClipsZClip zclip, ProductIDDataZclip prodZClip)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            foreach (Autodesk.Revit.DB.Element elem in collector.OfClass(typeof(FamilySymbol)).ToElements())           
                    if (((ElementType)elem).FamilyName.Equals(prodZClip.FamilyPath, StringComparison.OrdinalIgnoreCase) && elem.Name.ToLower().Contains(prodZClip.Description.ToLower()))
                    {                
                        return elem as FamilySymbol;
                    }
                        
           
            return null;
        }


        /// <summary>
        /// This overload has no catch, so a failure in placement or phase assignment reaches the
        /// catch in CreateZClip's record overload.
        /// </summary>
        public static FamilyInstance CreateZClip(Document document, Level level, iProXMLDataEntitiesZClipsZClip zclip, FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
        {
            double mmPerFoot = 304.8;

            // Z in millimetres becomes feet, so Z 2438.4 gives 8 ft. With the override,
            // floorelevation is used unchanged.
            double Height = (double)zclip.Z / mmPerFoot;

            if (overridefloorlevel)
                Height = floorelevation;

            var Point1 = new XYZ((double)zclip.X / mmPerFoot, (double)zclip.Y / mmPerFoot, Height);

            // The instance keeps this point exactly, with no rotation or vertical move.
            FamilyInstance fi = document.Create.NewFamilyInstance(Point1, FamilyType, level, StructuralType.Brace);

            Importer.phaseUtil.AssignToFloorPhase(fi, false);

            return fi;

        }
    }
}
