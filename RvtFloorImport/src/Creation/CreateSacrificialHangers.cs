/*
 * Places one hanger family instance for a sacrificial joist. For a generic hanger product it also
 * sizes the instance from the joist section. StartProcess forwards to CreateSacrificialHanger,
 * which picks the hanger type and places the instance in one transaction. Parameters and phase are
 * set in a second transaction that runs only when placement produced an instance, and the new
 * instance id is added to the caller's list.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RvtFloorImport.XMLXObjects;
using RvtFloorImport.XMLObjects;
using GalviNor;

namespace RvtFloorImport.Creation
{
    internal class CreateSacrificialHangers : CreateHangersBase
    {                
        #region  Construction
        internal CreateSacrificialHangers(Document doc) : base(doc) {           
        }
        #endregion

        #region Methods

        internal bool StartProcess(DaisyXMLDataEntitiesSacrificialsSacrificial joist, string direction, ProductIDDataHanger hanger, out string error, ref List<ElementId> selectedIds, LevelInfo levelInfo, double deckingThk)
        {
            return CreateSacrificialHanger(joist, direction, hanger, out error, ref selectedIds, levelInfo, deckingThk);
        }

        private bool CreateSacrificialHanger(DaisyXMLDataEntitiesSacrificialsSacrificial joist, string direction, ProductIDDataHanger hanger, out string error, ref List<ElementId> selectedIds, LevelInfo levelInfo, double deckingThk)
        {
            error = "";
            bool created = false;
            bool isCLT = false;
            Level level = _doc.GetElement(levelInfo.idLevel) as Level;
            double level1Elevation = 0;
            if (isCLT)
            {
                level1Elevation = 0 - deckingThk;
            }
            else
            {
                // Dividing by 304.8 turns millimetres into feet. This converted height is passed
                // as the last argument, while the raw point coordinates are passed unconverted
                // beside it.
                level1Elevation = (double)joist.Point1_z / _scaledown;
            }
            FamilySymbol famSym = GetFamilyType(joist.Depth, direction, hanger);            
            Transaction tran = new Transaction(_doc);
            FamilyInstance fi = null;
            tran.Start("Add hanger");
            try
            {
                if (famSym != null)
                {
                    // The symbol is activated inside the open transaction, before the instance is
                    // placed.
                    famSym.Activate();
                    fi = CreateHangerUsingFamily(level, (double)joist.Point1_x, (double)joist.Point1_y, (double)joist.Point1_z,
                        (double)joist.Point2_x, (double)joist.Point2_y, (double)joist.Point2_z,
                        joist.Justification, (double)joist.Width, (double)joist.Depth, joist.StartHangerModel, joist.EndHangerModel, famSym, direction,
                        isCLT, level1Elevation);
                    if (fi != null)
                    {
                        created = true;
                        selectedIds.Add(fi.Id);
                    }
                    else
                    {
                        error = "Could not place hanger.";
                    }
                }
                else
                {
                    error = "Could not find matching family type.";
                }
            }
            catch (Exception ex)
            {
                // An exception during placement leaves fi null, so the transaction below is rolled
                // back and created stays false.
                error = ex.Message;
            }
            // Rolled back when no hanger was placed, so a half-built one does not stay.
            if (fi != null) tran.Commit(); else tran.RollBack();
            if (fi != null)
            {
                // The same transaction object is started again for a separate commit, after
                // placement has been committed.
                tran.Start("Add local parameters to hanger");
                try
                {
                    // Only the "GENERIC" product receives width, depth and the start and end
                    // capacities. Other products keep the sizes their family type defines.
                    if (hanger.ProductID == "GENERIC")
                    {
                        if (!(SetHangerParams(fi, (double)joist.Width, (double)joist.Depth, (double)joist.StartHangerCapacity, (double)joist.EndHangerCapacity, direction)))
                        {
                            error = "Could not set generic hanger parameters.";
                            // The hanger stays in the model and in selectedIds, but the method
                            // reports failure.
                            created = false;
                        }
                    }
                    // The phase is assigned to every placed hanger, even when generic sizing has
                    // failed.
                    Importer.phaseUtil.AssignToFloorPhase(fi, true);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    created = false;
                }
                tran.Commit();
            }
            // The result is true only when a hanger was placed and no later step failed or threw.
            return created;
        }
        #endregion
    }
}
