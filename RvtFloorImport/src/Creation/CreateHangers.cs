/*
 * Places one hanger for a joist. StartProcess passes straight to CreateHanger, which picks a
 * family symbol from the joist depth, the direction and the hanger product, then places an
 * instance in an "Add hanger" transaction. Only when an instance exists does a second transaction
 * write generic-hanger values and the floor phase. It returns true on success and adds the new id
 * to selectedIds; otherwise error holds a message.
 */
using System;
using System.Collections.Generic;
using GalviNor;
using Autodesk.Revit.DB;

namespace RvtFloorImport.Creation
{
    class CreateHangers:CreateHangersBase
    {
        #region Constructor
        internal CreateHangers(Document doc) : base(doc)
        {

        }
        #endregion

        /// <summary>
        /// Entry point for callers. It forwards every argument unchanged to CreateHanger, including
        /// selectedIds, which gains the new hanger's id on success.
        /// </summary>
        internal bool StartProcess(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist
                                 , string direction
                                 , XMLObjects.ProductIDDataHanger hanger
                                 , out string error
                                 , ref List<ElementId> selectedIds
                                 , LevelInfo levelInfo
                                 , Double deckingThk)
        {
            return CreateHanger(joist, direction, hanger, out error, ref selectedIds, levelInfo, deckingThk);
        }

        /// <summary>
        ///     Create the new hanger
        /// </summary>
        /// <param name="joist"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private bool CreateHanger(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist
                                , string direction
                                , XMLObjects.ProductIDDataHanger hanger
                                , out string error, ref List<ElementId> selectedIds
                                , LevelInfo levelInfo
                                , Double deckingThk)
        {
            error = "";

            bool success = false;

            // The cast yields null when levelInfo.idLevel does not refer to a Level, and that null
            // is passed on to placement as it is.
            Level level = (_doc.GetElement(levelInfo.idLevel)) as Level;

            // With the flag set to false, floorelevation comes from the joist's Point1_z divided
            // by _scaledown, never from the decking thickness.
            bool overridefloorlevel = false;
            double floorelevation = 0;

            if (overridefloorlevel)
            {
                floorelevation = (0 - deckingThk);
            }
            else
            {
                floorelevation = (double)joist.Point1_z / _scaledown;
            }

            #region The family symbol goes without saying. But we should setup a few variables here too
            FamilySymbol hangerType = null;
            // A null result raises no exception. It skips placement and reports the missing family
            // type.
            hangerType = GetFamilyType(joist.Depth, direction, hanger);
            #endregion
            
            Transaction trans = new Transaction(_doc);
            FamilyInstance hangerInstance = null;

            trans.Start("Add hanger");

            try
            {
                if (hangerType != null)
                {
                // The symbol is activated inside the transaction because Revit needs an active
                // symbol before instances of it can be placed.
                hangerType.Activate();                
                hangerInstance = CreateHangerUsingFamily(level
                                                        , (double)joist.Point1_x
                                                        , (double)joist.Point1_y
                                                        , (double)joist.Point1_z
                                                        , (double)joist.Point2_x
                                                        , (double)joist.Point2_y
                                                        , (double)joist.Point2_z
                                                        , joist.Justification
                                                        , (double)joist.Width
                                                        , (double)joist.Depth
                                                        , joist.StartHangerModel
                                                        , joist.EndHangerModel
                                                        , hangerType, direction
                                                        , overridefloorlevel
                                                        , floorelevation);
                // Only a non-null instance counts as success. Its id goes into selectedIds before
                // the parameter step, so it stays there even if that step later fails.
                if (hangerInstance != null)
                    {
                        success = true;
                        selectedIds.Add(hangerInstance.Id);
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
                // An exception from activation or placement leaves hangerInstance null, so the
                // transaction below is rolled back and this message is returned.
                error = ex.Message;
            }
            
            // Rolled back when no hanger was placed, so a half-built one does not stay.
            if (hangerInstance != null) trans.Commit(); else trans.RollBack();

            if (hangerInstance != null)
            {

                // The same Transaction object is started again after its first commit, so the
                // placement is kept even if this second step fails.
                trans.Start("Add local parameters to hanger");

                try
                {
                    // Only the GENERIC product gets width, depth, start and end capacities and
                    // direction written. Other products keep their family values.
                    if (hanger.ProductID == "GENERIC")
                    {
                        if (!(SetHangerParams(hangerInstance, (double)joist.Width, (double)joist.Depth, (double)joist.StartHangerCapacity, (double)joist.EndHangerCapacity, direction)))
                        {
                            error = "Could not set generic hanger parameters.";
                            // The hanger stays committed and stays in selectedIds, yet the method
                            // now returns false with this message.
                            success = false;
                        }
                    }

                    Importer.phaseUtil.AssignToFloorPhase(hangerInstance);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    success = false;
                }
                // This commits even after a caught exception, so parameters set before the failure
                // are kept.
                trans.Commit();
            }
            
            return success;
        }
    }
}
