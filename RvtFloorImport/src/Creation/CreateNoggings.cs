/*
 * Places one nogging as a Revit brace family instance. CreateNog works out the level name, either
 * from the list item when it overrides or from the record's trimmed level title. It finds the
 * symbol by family name and description, then calls CreateJoistUsingProfile, which converts
 * coordinates to feet, offsets for the reference face, places the instance at the start point,
 * sets its length, rotates it to the run and lowers it by the depth. Placement happens in a
 * transaction that is rolled back when nothing was created. A second transaction sets the floor
 * phase, and a shared "Block Info" product-code parameter is added last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RvtFloorImport.XMLObjects;

namespace RvtFloorImport.Creation
{
    static class CreateNoggings
    {
        public static int number = 0;

        /// <summary>
        /// Entry point for callers. It forwards everything unchanged to CreateNog.
        /// </summary>
        public static bool StartProcess(iProXMLDataEntitiesNoggingsNogging Nog, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataNogging productNog, ListItem li, double deckingwidth)
        {
            return CreateNog(Nog, uiapp, out error, ref selectedIds, productNog, li, deckingwidth);
        }

        /// <summary>
        /// Returns true only when the nogging was created. Otherwise error says why and the
        /// placement transaction is rolled back, so no half-placed instance is kept.
        /// </summary>
        public static bool CreateNog(iProXMLDataEntitiesNoggingsNogging Nog, UIApplication uiapp, out string error, ref List<ElementId> selectedIds, ProductIDDataNogging productNog, ListItem li, double deckingwidth)
        {
            error = "";
            // The document is always taken from the active UI document, so noggings go into
            // whichever document is active at the time of the call.
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            bool newitem = false;
            // A title longer than five characters loses its first five, so "ABCDE123" becomes
            // "123". Titles of five or fewer characters stay whole. This changes the record
            // itself, so a second call on the same record strips it again.
            if(Nog.LevelTitle.Length > 5)
            {
                Nog.LevelTitle = Nog.LevelTitle.Remove(0, 5);
            }
            
            string floorname = "";
            bool overridefloorlevel = false;
            // Any Stringvalue other than "0" makes the list item's Name the level and switches on
            // the elevation override.
            if(li.Stringvalue != "0")
            {
                floorname = li.Name;
                overridefloorlevel = true;
            }
            else
            {
                floorname = Nog.LevelTitle;
            }

            // The level can come from the active view or be null when no name matches; see
            // getLevel.
            Level level1 = getLevel(doc, floorname);
            double floorelevation = 0;

            if(overridefloorlevel)
            {
                // When the override is on, this value is used directly as Z in feet by
                // CreateJoistUsingProfile. When it is off, that method ignores it and scales
                // Point1_z itself.
                floorelevation = 0 - deckingwidth;
            }
            else
            {
                floorelevation = (double)Nog.Point1_z;
            }

            FamilySymbol beamtype = getBeamType(doc, Nog, productNog);
            FamilyInstance nog = null;
            if (beamtype != null)
            {
                try
                {
                    Transaction t = new Transaction(doc);
                    t.Start("Command name here");

                    try
                    {
                        beamtype.Activate();

                        nog = CreateJoistUsingProfile(doc, level1, Nog, beamtype, overridefloorlevel, floorelevation);
                        // Success depends only on an instance existing. Later failures in the
                        // phase or parameter steps do not clear it.
                        newitem = nog != null;
                        if(nog != null)
                        {
                            selectedIds.Add(nog.Id);
                        }
                        else
                        {
                            error = "Could not create nogging.";
                        }

                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;    
                    }

                    if (nog != null) t.Commit(); else t.RollBack();

                    // The same Transaction is restarted even when nothing was placed. Any
                    // exception from the phase step is swallowed and the transaction still
                    // commits.
                    t.Start("Add Local Parameters to Nogging");

                    try
                    {
                        Importer.phaseUtil.AssignToFloorPhase(nog);
                    }
                    catch
                    {
                        
                    }
                    t.Commit();

                    if(nog != null)
                    {
                        // The product code goes into a fixed-GUID shared parameter, and only when
                        // an instance exists.
                        Importer.CreateParameters.CreateParamText("Spec", nog, nog.Name, Nog.ProductCode, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                    }
                }
                catch (Exception ex)
                {
                    // This catches failures outside the inner try, such as starting or committing
                    // a transaction or adding the parameter. newitem keeps whatever value it had,
                    // so true can come back with an error.
                    error = ex.Message;
                }
            }
            else
            {
                error = "Could not find matching family type.";
            }
            
            return newitem;
        }
        /// <summary>
        /// The first level whose name matches exactly, with case counting, wins. Failing that, it
        /// takes the level associated with the active view, and otherwise returns null.
        /// </summary>
        public static Level getLevel(Document doc, string levelName)
        {
            FilteredElementCollector flcol = new FilteredElementCollector(doc);
            foreach (Element elem in flcol.OfClass(typeof(Level)).ToElements())
            {
                if (elem is Level)
                {
                    if(elem.Name == levelName)
                    {
                        return elem as Level;
                    }
                }
            }

            View view = doc.ActiveView;
            if (view != null)
            {
                Level viewLevel = view.GenLevel;
                if (viewLevel != null)
                {
                    return viewLevel;
                }
            }
            return null;
        }
        /// <summary>
        /// The family name must match ignoring case, while the type name only has to contain the
        /// description ignoring case. A short description can therefore match several types, and
        /// the collector order decides which one is returned.
        /// </summary>
        public static FamilySymbol getBeamType(Document doc, iProXMLDataEntitiesNoggingsNogging Nog, ProductIDDataNogging productNog)
        {
            FilteredElementCollector flcol = new FilteredElementCollector(doc);

            foreach (Element el in flcol.OfClass(typeof(FamilySymbol)).ToElements())
            {
                if (
                                (el as FamilySymbol).FamilyName.ToLower() == productNog.FamilyPath.ToLower() &&
                                el.Name.ToLower().Contains(productNog.Description.ToLower())
                   )
                {
                    return el as FamilySymbol;
                }
            }

            return null;
        }

        /// <summary>
        /// Any exception returns null. That includes one raised after NewFamilyInstance has
        /// succeeded, and CreateNog then rolls the placement back.
        /// </summary>
        public static FamilyInstance CreateJoistUsingProfile(Document document, Level level, iProXMLDataEntitiesNoggingsNogging joist, FamilySymbol FamilyType, bool overridefloorlevel, double floorelevation)
        {
            try
            {
                // There are 304.8 millimetres in a foot, Revit's internal length unit, so
                // coordinates are read as millimetres. For example, a Point1_x of 3048 becomes 10
                // feet.
                double scaledown = 304.8;

                Line rotationAxis;
                Line endToStartLine;
                // The default Z is Point1_z converted to feet. Point2_z is not used, so the
                // nogging is level.
                double heightelevationvalue = (double)joist.Point1_z / scaledown;
                if (overridefloorlevel)
                {
                    heightelevationvalue = floorelevation;
                }
                XYZ startpoint = new XYZ((double)joist.Point1_x / scaledown, (double)joist.Point1_y / scaledown, heightelevationvalue);
                XYZ endpoint = new XYZ((double)joist.Point2_x / scaledown, (double)joist.Point2_y / scaledown, heightelevationvalue);

                // Absolute spans in x and y decide whether the member runs mainly along y
                // (xSpan < ySpan) or along x. When the spans are equal, it is treated as
                // along x.
                decimal xSpan = joist.Point1_x - joist.Point2_x;
                if (xSpan < 0) xSpan = 0 - xSpan;

                decimal ySpan = joist.Point1_y - joist.Point2_y;
                if (ySpan < 0) ySpan = 0 - ySpan;
            
                // Left gives minus half the width and Right plus half, in feet; a 38 mm width
                // gives about 0.0623. Any other face leaves 0, and the points below are left as
                // built above.
                double adjustPosition = 0;
                if (joist.ReferenceFace == "Left")
                {
                    adjustPosition = (0 - ((double)joist.Width / 2) / scaledown);
                }
                if (joist.ReferenceFace == "Right")
                {
                    adjustPosition = ((double)joist.Width / 2) / scaledown;
                }

                if (joist.ReferenceFace == "Left" || joist.ReferenceFace == "Right")
                {
                    // For a run mainly along y, the half-width shift moves x. The sign flips when
                    // the run goes toward smaller y, so the offset keeps the same side relative to
                    // the direction of travel.
                    if (xSpan < ySpan)
                    {
                        if (joist.Point1_y < joist.Point2_y)
                        {
                            startpoint = new XYZ((double)joist.Point1_x / scaledown - adjustPosition, (double)joist.Point1_y / scaledown, heightelevationvalue);
                            endpoint = new XYZ((double)joist.Point2_x / scaledown - adjustPosition, (double)joist.Point2_y / scaledown, heightelevationvalue);
                        }
                        else
                        {
                            startpoint = new XYZ((double)joist.Point1_x / scaledown + adjustPosition, (double)joist.Point1_y / scaledown, heightelevationvalue);
                            endpoint = new XYZ((double)joist.Point2_x / scaledown + adjustPosition, (double)joist.Point2_y / scaledown, heightelevationvalue);
                        }
                    }
                    else
                    {
                        // For a run mainly along x, the same shift moves y instead, with the sign
                        // flipped when the run goes toward smaller x.
                        if (joist.Point1_x < joist.Point2_x)
                        {
                            startpoint = new XYZ((double)joist.Point1_x / scaledown, (double)joist.Point1_y / scaledown - adjustPosition, heightelevationvalue);
                            endpoint = new XYZ((double)joist.Point2_x / scaledown, (double)joist.Point2_y / scaledown - adjustPosition, heightelevationvalue);
                        }
                        else
                        {
                            startpoint = new XYZ((double)joist.Point1_x / scaledown, (double)joist.Point1_y / scaledown + adjustPosition, heightelevationvalue);
                            endpoint = new XYZ((double)joist.Point2_x / scaledown, (double)joist.Point2_y / scaledown + adjustPosition, heightelevationvalue);
                        }
                    }
                }

                // Only the start point is used for placement. The length and orientation are set
                // afterwards through the Length parameter and the rotation.
                FamilyInstance nogging = document.Create.NewFamilyInstance(startpoint, FamilyType, level, Autodesk.Revit.DB.Structure.StructuralType.Brace);

                foreach (Parameter paramTarg in nogging.Parameters)
                {
                    // The first writable parameter named "Length" gets the XML length in feet. If
                    // there is none, the family's own length stays and nothing reports it.
                    if (paramTarg.Definition.Name == "Length")
                    {
                        if (paramTarg.IsReadOnly == false)
                        {
                            paramTarg.Set((double)joist.Length / scaledown);
                            break;
                        }
                    }
                }

                endToStartLine = Line.CreateBound(endpoint, startpoint);

                // This is a vertical axis of unit height through the start point, so the rotation
                // keeps the nogging in its horizontal plane.
                rotationAxis = Line.CreateBound(startpoint, new XYZ(startpoint.X, startpoint.Y, startpoint.Z + 1));
    
                Location location = nogging.Location;

                // Rotation about the vertical axis through the start point. endToStartLine runs from
                // end to start, so pi/2 minus atan2(dx, dy) aligns the family with it. For example,
                // direction (1,0) gives 0, and (0,1) gives pi/2.
                double rotationAngle = Math.Atan2(1, 0) - Math.Atan2(endToStartLine.Direction.X, endToStartLine.Direction.Y);
                location.Rotate(rotationAxis, rotationAngle);
                // This lowers the instance by its depth in feet, so a depth of 150 mm moves it
                // down about 0.492.
                location.Move(new XYZ(0, 0, 0 - ((double)joist.Depth / scaledown)));

                return nogging;
            }
            catch
            {                   

            }
            return null;
        }
    }
}
