/*
 * Places a rimboard in the Revit model as one structural framing beam per ply, then tags each beam
 * with design data and records the rimboard's layout for later lookup. StartProcess only forwards
 * to CreateRimBoard. CreateRimBoard resolves the beam family type and splits the design line into
 * ply lines through GetAllJoistPoints. For each ply it runs separate transactions to activate the
 * type, set level, mark, phase and justification on the new beam, and block joins at its ends.
 * Element ids go into the caller's list as beams are made, and the rimboard is added to
 * InsertedJoists under its DesignID only after every ply has succeeded.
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
    internal class CreateRimboards : CreateJoistsBase
    {        
        #region  Construction
        internal CreateRimboards(Document doc) : base(doc)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// elementIDList is passed by ref so the caller sees ids added here. blockOrJoist chooses
        /// which parameter set is written on each beam: true writes only a block product code,
        /// false writes the joist product code and analysis values.
        /// </summary>
        internal bool StartProcess(DaisyXMLDataEntitiesRimboardsRimboard rimboard, DaisyXMLDataEntitiesWalls walls, out string error, ref List<ElementId> elementIDList, bool blockOrJoist, string blockname, ProductIDDataBeam product, LevelInfo levelInfo, double deckingThk)
        {
            return CreateRimBoard(rimboard, walls, out error, ref elementIDList, blockOrJoist, blockname, product, levelInfo, deckingThk);
        }

        private bool CreateRimBoard(DaisyXMLDataEntitiesRimboardsRimboard rimboard, DaisyXMLDataEntitiesWalls walls, out string error, ref List<ElementId> elementIDList, bool blockOrJoist, string blockname, ProductIDDataBeam product, LevelInfo levelInfo, double deckingThk)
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
                level1Elevation = (double)rimboard.Point1_z;
            }            
            FamilySymbol famSym = null;            
            famSym = GetBeamType(product.FamilyPath, product.Description);
            int Plies = DaisyXMLData.StringAsInt(rimboard.Plies);
            // Both ends get the same elevation from Point1_z, so Point2_z is never read and every
            // ply line is level. Plies and Width let GetAllJoistPoints return one line per ply,
            // offset according to Justification.
            List<JoistPoints> liJoistPoints = GetAllJoistPoints((double)rimboard.Point1_x, (double)rimboard.Point1_y, level1Elevation,
                                                                (double)rimboard.Point2_x, (double)rimboard.Point2_y, level1Elevation, Plies, (double)rimboard.Width, rimboard.Justification);
            
            // Without a family type no beam is attempted, and the method returns false with the
            // message set below.
            if (famSym != null)
            {
                try
                {
                    // Each pass creates and sets up one ply. An exception from any ply leaves the
                    // loop for the outer catch, so later plies are not built.
                    foreach (var jPoint in liJoistPoints)
                    {
                        FamilyInstance beam = null;
                        // This one transaction object is used twice: first to activate the symbol,
                        // and again after the parameter transaction to block end joins.
                        Transaction activatetran = new Transaction(_doc);
                        {
                            try
                            {
                                activatetran.Start("Activate Beam");
                                try
                                {
                                    // Activation errors are ignored, and the symbol is still used
                                    // to create the beam.
                                    famSym.Activate();
                                }
                                catch { }
                                activatetran.Commit();
                                beam = CreateJoistUsingLine(walls, level, (double)rimboard.Width, (double)rimboard.Depth, rimboard.Justification, famSym, jPoint.End1, jPoint.End2, false);
                                if (beam == null)
                                {
                                    // The throw is caught by the outer catch, which turns the
                                    // message into the returned error.
                                    throw new Exception("Could not create rimboard.");
                                }
                                if (beam != null)
                                {
                                    // The id is listed before any parameter is set, so a beam
                                    // whose parameter step fails is still in the caller's list.
                                    elementIDList.Add(beam.Id);
                                }
                                Transaction beamtran = new Transaction(_doc);
                                FailureHandlingOptions failOpt = beamtran.GetFailureHandlingOptions();
                                FailureHandler handler = new FailureHandler();
                                // The handler sees failures raised by this parameter transaction
                                // only. Its message is read after the end-join commit below.
                                failOpt.SetFailuresPreprocessor(handler);
                                failOpt.SetClearAfterRollback(true);
                                beamtran.SetFailureHandlingOptions(failOpt);
                                beamtran.Start("Add Local Parameters to Beam");
                                try
                                {
                                    // An exception in any step of this block is swallowed, so the
                                    // remaining steps are skipped and the transaction still
                                    // commits. The mark joins Ref and DesignID as strings, so Ref
                                    // "R" and DesignID "12" give "R12".
                                    RevitUtils.SetElementIdParam(beam, BuiltInParameter.STRUCTURAL_REFERENCE_LEVEL_PARAM, level.Id);
                                    RevitUtils.SetStringParam(beam, BuiltInParameter.ALL_MODEL_MARK, rimboard.Ref + rimboard.DesignID);
                                    Importer.phaseUtil.AssignToFloorPhase(beam);
                                    // Design justifications 0, 1 and 2 become y-justification values
                                    // 0, 1 and 3.
                                    if (rimboard.Justification == "0" || rimboard.Justification == "1" || rimboard.Justification == "2")
                                    {
                                        switch (rimboard.Justification)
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
                                    // Ends 0 and 1 are the beam's start and end. Blocking joins at
                                    // both stops Revit from joining either end to nearby framing
                                    // on its own.
                                    StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
                                    StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);
                                }
                                catch { }
                                activatetran.Commit();
                                // A message box appears for each ply whose parameter transaction
                                // reported a message that is not in the ignore list.
                                if ((handler.ErrorMessage != "") && (!Importer.DuplicateErrorsToIgnore.Contains(handler.ErrorMessage)))
                                {
                                    MessageBox.Show(handler.ErrorSeverity + " - " + handler.ErrorMessage);
                                }
                            }
                            catch
                            {
                                // A ply that fails fails the rimboard; the catch below reports it.
                                throw;
                            }
                        }                        
                        if (beam != null)
                        {
                            if (blockOrJoist)
                            {
                                // In block mode only the product code is written, in the Block
                                // Info group.
                                Importer.CreateParameters.CreateParamText("Spec", beam, beam.Name, rimboard.ProductID, "Block Info", "Product Code", "0203B180-6C9B-40BB-A6FF-339E38891071");
                            }
                            else
                            {
                                // In joist mode the product code, reactions, deflection, ratio,
                                // weight, M, V, R and a reference are written in the Joist Info
                                // group. Each call passes a fixed GUID string with the group and
                                // the parameter name.
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.ProductID, "Joist Info", "Product Code", "0EFCCA6D-2A31-4ED4-9618-E9F11611BAB4");
                                Importer.CreateParameters.CreateParamNumber("Joist", beam, beam.Name, (double)rimboard.StartReaction, "Joist Info", "StartReaction", "a97f09dd-1395-49fb-b501-615c7240bb14");
                                Importer.CreateParameters.CreateParamNumber("Joist", beam, beam.Name, (double)rimboard.EndReaction, "Joist Info", "EndReaction", "b125b3c5-cba5-4f47-a118-4691ca7a11a9");
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.TotalDeflection.ToString(), "Joist Info", "TotalDeflection", "cc6fdaab-a3e3-4af4-8c27-1b58df5295d2");
                                // A missing ratio is written as an empty string.
                                string ratio = rimboard.Ratio == null ? "" : rimboard.Ratio;
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, ratio, "Joist Info", "Ratio", "71c57c70-d68d-41e1-a0ed-5ab626124886");
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.Weight.ToString(), "Joist Info", "Weight", "5BF6C213-4377-4A27-BA88-47A0FCFB0BC1");
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.M.ToString(), "Joist Info", "M", "34a6d46e-27be-4924-b931-f9b93b97a8dd");
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.V.ToString(), "Joist Info", "V", "7c9a589e-1395-49a6-8ede-4e73ce601f32");
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.R.ToString(), "Joist Info", "R", "02ff84e5-7597-4ddd-a58a-7f7e2f3dca97");
                                // The reference uses Number, not DesignID, so Ref "R" and Number 4
                                // give "R4", while the mark of the same beam ends in the DesignID.
                                Importer.CreateParameters.CreateParamText("Joist", beam, beam.Name, rimboard.Ref + rimboard.Number.ToString(), "Joist Info", "Joist Reference", "E3186F3C-B77A-468C-8A01-A12E7F342328");
                            }
                        }
                    }
                    // This line is reached only when every ply produced a beam.
                    created = true;
                    // The out error is overwritten here: it becomes null after a successful add. A
                    // DesignID already present leaves the earlier entry in place and sets a
                    // duplicate message, while created stays true.
                    InsertedJoists.Add(rimboard.DesignID, liJoistPoints, rimboard.LevelNumber, Plies, (double)rimboard.Width, (double)rimboard.Depth, rimboard.Justification, out error);
                }
                catch (Exception ex)
                {
                    // Beams from plies built before the failure stay in the model and in
                    // elementIDList, but the rimboard is not added to InsertedJoists.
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
