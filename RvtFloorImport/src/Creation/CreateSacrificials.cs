/*
 * Builds a sacrificial joist as one beam per ply, following the same steps as rimboard creation.
 * The bbo flag changes three things: it is passed to CreateJoistUsingLine, bbo beams are marked
 * "Illustrative only", and bbo beams are kept out of the caller's id list. Each beam gets only a
 * product code parameter and is extended at its second end. After every ply succeeds, the joist's
 * layout is recorded in InsertedJoists under its DesignID, where later steps can look it up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RvtFloorImport.XMLXObjects;
using RvtFloorImport.XMLObjects;
using System.Windows.Forms;
using GalviNor;
using Autodesk.Revit.DB.Structure;

namespace RvtFloorImport.Creation
{
    internal class CreateSacrificials : CreateJoistsBase
    {        
        #region  Construction
        internal CreateSacrificials(Document doc) : base(doc)
        {           
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// bbo true marks the beams as illustrative and keeps their ids out of elementIDList. false
        /// lists them like any other beam.
        /// </summary>
        internal bool StartProcess(DaisyXMLDataEntitiesSacrificialsSacrificial joist, DaisyXMLDataEntitiesWalls walls, out string error, ProductIDDataBeam product, ref List<ElementId> elementIDList, bool bbo, LevelInfo levelInfo, double deckingThk)
        {
            return CreateSacrificial(joist, walls, out error, product, ref elementIDList, bbo, levelInfo, deckingThk);
        }

        private bool CreateSacrificial(DaisyXMLDataEntitiesSacrificialsSacrificial joist, DaisyXMLDataEntitiesWalls walls, out string error, ProductIDDataBeam product, ref List<ElementId> elementIDList, bool bbo, LevelInfo levelInfo, double deckingThk)
        {
            error = "";
            bool created = false;
            string isCLT = null;
            Level level = _doc.GetElement(levelInfo.idLevel) as Level;
            double level1Elevation = 0;
            if (isCLT != null)
            {
                level1Elevation = (level.Elevation - deckingThk) * _scaledown;
            }
            else
            {
                level1Elevation = (double)joist.Point1_z;
            }          
            FamilySymbol famSym = null;
            famSym = GetBeamType(product.FamilyPath, product.Description);
            int Plies = DaisyXMLData.StringAsInt(joist.Plies);
            // Both ends take Point1_z, so each ply line is level whatever Point2_z holds.
            List<JoistPoints> liJoistPoints = GetAllJoistPoints((double)joist.Point1_x, (double)joist.Point1_y, level1Elevation,
                                                                (double)joist.Point2_x, (double)joist.Point2_y, level1Elevation, Plies, (double)joist.Width, joist.Justification);
            // When no family type is found, no beam is made and the result is false.
            if (famSym != null)
            {
                try
                {
                    // Each pass builds one ply. A thrown exception ends the loop, and beams from
                    // earlier plies stay in the model.
                    foreach (var jPoint in liJoistPoints)
                    {
                        FamilyInstance beam = null;
                        // This transaction object first activates the symbol and is then reused to
                        // block end joins.
                        Transaction activatetran = new Transaction(_doc);
                        {
                            try
                            {
                                activatetran.Start("Activate Beam");
                                try
                                {
                                    // Activation errors are ignored, and creation goes ahead with
                                    // the same symbol.
                                    famSym.Activate();
                                }
                                catch { }
                                activatetran.Commit();
                                // bbo is forwarded here, so the beam creation call can treat
                                // illustrative beams differently.
                                beam = CreateJoistUsingLine(walls, level, (double)joist.Width, (double)joist.Depth, joist.Justification, famSym, jPoint.End1, jPoint.End2, bbo);
                                if (beam == null)
                                {
                                    throw new Exception("Could not create sacrificial joist.");
                                }
                                // Illustrative beams are still created and set up below. Only
                                // their ids are kept from the caller's list.
                                if (beam != null && !bbo)
                                {
                                    elementIDList.Add(beam.Id);
                                }
                               
                                Transaction beamtran = new Transaction(_doc);
                                FailureHandlingOptions failOpt = beamtran.GetFailureHandlingOptions();
                                // The handler collects failures from this parameter transaction.
                                // Its message is checked after the end-join commit.
                                FailureHandler handler = new FailureHandler();
                                failOpt.SetFailuresPreprocessor(handler);
                                failOpt.SetClearAfterRollback(true);
                                beamtran.SetFailureHandlingOptions(failOpt);
                                beamtran.Start("Add Local Parameters to Beam");
                                try
                                {                                    
                                    // Any exception in this block skips the remaining steps
                                    // silently, and the transaction still commits. The mark joins
                                    // Ref and DesignID, for example "S" and "7" give "S7".
                                    RevitUtils.SetElementIdParam(beam, BuiltInParameter.STRUCTURAL_REFERENCE_LEVEL_PARAM, level.Id);
                                    RevitUtils.SetStringParam(beam, BuiltInParameter.ALL_MODEL_MARK, joist.Ref+joist.DesignID);

                                    if (bbo)
                                    {
                                        RevitUtils.SetStringParam(beam, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, "Illustrative only");
                                    }
                                    Importer.phaseUtil.AssignToFloorPhase(beam);
                                    // Justification codes map to the y-justification values 0, 1 and
                                    // 3; any other code leaves the parameter unchanged.
                                    if (joist.Justification == "0" || joist.Justification == "1" || joist.Justification == "2")
                                    {
                                        switch (joist.Justification)
                                        {
                                            case "0":
                                                RevitUtils.SetIntParam(beam, BuiltInParameter.Y_JUSTIFICATION, 0);
                                                break;
                                            case "1":
                                                RevitUtils.SetIntParam(beam, BuiltInParameter.Y_JUSTIFICATION, 1);
                                                break;
                                            case "2":
                                                RevitUtils.SetIntParam(beam, BuiltInParameter.Y_JUSTIFICATION, 3);
                                                break;
                                        }
                                    }                                    
                                }
                                catch { }
                                beamtran.Commit();

                                activatetran.Start("Disallow Join At End");
                                try
                                {
                                    // Blocking joins at both ends stops Revit from joining the
                                    // beam to nearby framing on its own.
                                    StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
                                    StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);
                                }
                                catch { }
                                activatetran.Commit();
                                // At most one message box is shown per ply, and only for a message
                                // not in the ignore list.
                                if ((handler.ErrorMessage != "") && (!Importer.DuplicateErrorsToIgnore.Contains(handler.ErrorMessage)))
                                {
                                    MessageBox.Show(handler.ErrorSeverity + " - " + handler.ErrorMessage);
                                }
                            }
                            catch
                            {
                                // A ply that fails fails the sacrificial; the catch below reports it.
                                throw;
                            }
                        }                        
                        if (beam != null)
                        {                            
                            // Only the product code is written. No analysis values go on
                            // sacrificial beams, unlike the rimboard joist set.
                            Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, joist.ProductID, "Joist Info", "Product Code", "0EFCCA6D-2A31-4ED4-9618-E9F11611BAB4");
                        }
                        if (beam != null)
                        {
                            // Each beam gets its own transaction for extension settings. Errors
                            // are ignored and the commit still runs.
                            Transaction tran = new Transaction(_doc);
                            tran.Start("Beam set extended");
                            try
                            {
                                // End 0 is left unextended and end 1 is extended, both for the
                                // physical beam and for its symbolic display.
                                beam.ExtensionUtility.set_Extended(0, false);
                                beam.ExtensionUtility.set_Extended(1, true);
                                beam.ExtensionUtility.set_SymbolicExtended(0, false);
                                beam.ExtensionUtility.set_SymbolicExtended(1, true);
                            }
                            catch { }
                            tran.Commit();
                        }
                    }
                    created = true;
                    // Recording happens once every ply has its beam; a duplicate ID writes to
                    // error but created stays true.
                    InsertedJoists.Add(joist.DesignID, liJoistPoints, joist.LevelNumber, Plies, (double)joist.Width, (double)joist.Depth, joist.Justification, out error);
                }
                catch (Exception ex)
                {
                    // The joist is then not recorded, and the ids listed so far stay in
                    // elementIDList.
                    error = ex.Message;
                    created = false;
                }
            }
            else
            {
                error = "Could not find matching family type.";
            }
            return created;
        }

        #endregion
    }
}
