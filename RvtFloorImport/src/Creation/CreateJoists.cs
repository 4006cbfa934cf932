/*
 * Builds a joist as one Revit beam per ply. CreateJoist finds the beam symbol from the product's
 * family path and description, gets ply end points from GetAllJoistPoints, then handles each ply
 * through a series of short transactions: activate the type, create the beam, write level, mark,
 * comments, phase and justification, block end joins, add holes and shared "Joist Info"
 * parameters, and set end extensions. Once every ply is done, the points are recorded in
 * InsertedJoists and true is returned. An exception in any ply stops the remaining plies and
 * returns false, while changes already committed for earlier plies stay. With bbo set, beam ids
 * are not collected and the comment marks them illustrative.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalviNor;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using Autodesk.Revit.DB.Structure;

namespace RvtFloorImport.Creation
{
    class CreateJoists:CreateJoistsBase
    {
        #region Constructor
        internal CreateJoists(Document doc) : base(doc)
        {

        }
        #endregion

        /// <summary>
        /// Entry point for callers. It forwards all arguments to CreateJoist, and elementIDList
        /// collects the new beam ids unless bbo is set.
        /// </summary>
        internal bool StartProcess(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist
                                , XMLXObjects.DaisyXMLDataEntitiesWalls walls
                                , out string error
                                , XMLObjects.ProductIDDataBeam product
                                , ref List<ElementId> elementIDList
                                , bool bbo
                                , LevelInfo levelInfo
                                , Double deckingThk)
        {
            return CreateJoist(joist, walls, out error, product, ref elementIDList, bbo, levelInfo, deckingThk);
        }

        /// <summary>
        ///     Create the new Joist
        /// </summary>
        /// <param name="joist"></param>
        /// <param name="walls"></param>
        /// <returns></returns>
        private bool CreateJoist(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist
                            , XMLXObjects.DaisyXMLDataEntitiesWalls walls
                            , out string error
                            , XMLObjects.ProductIDDataBeam product
                            , ref List<ElementId> elementIDList
                            , bool bbo
                            , LevelInfo levelInfo
                            , Double deckingThk)
        {
            error = "";

            // This becomes true only after every ply has been processed and the points have been
            // handed to InsertedJoists.
            bool newitem = false;

            // With the flag set to false, floorelevation is Point1_z in the same unscaled units as
            // the x and y values passed to GetAllJoistPoints below. The NaN start value is
            // replaced on either branch.
            bool overridefloorlevel = false;

            Level level = (_doc.GetElement(levelInfo.idLevel)) as Level;

            double floorelevation = Double.NaN;

            if (overridefloorlevel)
            {
                floorelevation = (level.Elevation - deckingThk) * _scaledown;
            }
            else
            {
                floorelevation = (double)joist.Point1_z;
            }

            #region The family symbol goes without saying. But we should setup a few variables here too
            FamilySymbol beamtype = null;
            // Both the family path and the description come from the product. A null result skips
            // all creation and reports the missing family type.
            beamtype = GetBeamType(product.FamilyPath, product.Description);
            // Plies is parsed from the XML string. Both ends are given floorelevation, so each ply
            // line is level at Point1_z and Point2_z plays no part.
            int Plies = XMLXObjects.DaisyXMLData.StringAsInt(joist.Plies);
            List<JoistPoints> points = GetAllJoistPoints((double)joist.Point1_x, (double)joist.Point1_y, floorelevation, (double)joist.Point2_x, (double)joist.Point2_y, floorelevation, Plies, (double)joist.Width, joist.Justification);
            #endregion

            if (beamtype != null)
            {
                try
                {
                    #region Main entity creation loop
                    //Loop over points and create as many Revit beams as we have plies
                    foreach (JoistPoints plyPoints in points)
                    {
                        FamilyInstance familyInstance = null;
                        string justification = "";

                        // One Transaction object is reused for the activation, end-join and
                        // extension steps of this ply, each started and committed in turn.
                        Transaction t = new Transaction(_doc);

                        try
                        {
                            #region Activate Beam Type
                            t.Start("Activate Beam");
                            try
                            {
                                // A failure to activate is ignored, and creation is still
                                // attempted with the symbol as it stands.
                                beamtype.Activate();
                            }
                            catch
                            {
                            }
                            t.Commit();
                            #endregion

                            #region Create Beam
                            // The beam is built from the ply's own end points, with the walls
                            // passed on. The bbo flag is also passed through.
                            familyInstance = CreateJoistUsingLine(walls, level, (double)joist.Width, (double)joist.Depth, joist.Justification, beamtype, plyPoints.End1, plyPoints.End2, bbo);
                            if (familyInstance == null)
                            {
                                // A null beam is turned into an exception. It passes the rethrow
                                // below and reaches the outer catch, ending the whole joist with
                                // this message.
                                throw new Exception("Could not create joist.");
                            }
                            if ((familyInstance != null) && (!bbo))//Ignore for BBO
                            {
                                // Illustrative (bbo) beams are left out of the id list, so callers
                                // never see them there.
                                elementIDList.Add(familyInstance.Id);
                            }
                            #endregion

                            #region Set Key Attributes of the Revit model
                            // This is a separate transaction whose failures go to FailureHandler,
                            // which records a severity and message checked after the end-join
                            // step. SetClearAfterRollback(true) clears recorded failures if this
                            // transaction rolls back.
                            Transaction t_attr = new Transaction(_doc);
                            FailureHandlingOptions failOptions = t_attr.GetFailureHandlingOptions();
                            FailureHandler failureHandler = new FailureHandler();
                            failOptions.SetFailuresPreprocessor(failureHandler);
                            failOptions.SetClearAfterRollback(true);
                            t_attr.SetFailureHandlingOptions(failOptions);
                            t_attr.Start("Add Local Parameters to Beam");
                            // The first parameter that throws skips the rest of this block
                            // silently, yet the transaction is still committed with whatever was
                            // set before it.
                            try
                            {
                                #region Set level
                                RevitUtils.SetElementIdParam(familyInstance, BuiltInParameter.FAMILY_LEVEL_PARAM, level.Id);
                                #endregion

                                #region Set model name
                                // The mark joins Ref and DesignID with nothing between them, so a
                                // Ref of "J" and a DesignID of 12 give "J12".
                                RevitUtils.SetStringParam(familyInstance, BuiltInParameter.ELEM_MARK, joist.Ref + joist.DesignID);
                                #endregion

                                #region Set Comments for BBO
                                if (bbo == true)
                                {
                                    RevitUtils.SetStringParam(familyInstance, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, "Illustrative only");
                                }
                                #endregion

                                #region Set Phase
                                Importer.phaseUtil.AssignToFloorPhase(familyInstance);
                                #endregion

                                #region Set Justification
                                // Code "0" writes 0 and sets the shift to "left", "1" writes 1
                                // with an empty shift, and "2" writes 3 (not 2) with "right". Any
                                // other code leaves the parameter untouched and the shift empty,
                                // and that shift is later handed to hole creation.
                                if (joist.Justification == "0" || joist.Justification == "1" || joist.Justification == "2")
                                {
                                    switch (joist.Justification)
                                    {
                                        case "0":
                                            {
                                                RevitUtils.SetIntParam(familyInstance, BuiltInParameter.Y_JUSTIFICATION, 0);
                                                justification = "left";
                                                break;
                                            }
                                        case "1":
                                            {
                                                RevitUtils.SetIntParam(familyInstance, BuiltInParameter.Y_JUSTIFICATION, 1);
                                                justification = "";
                                                break;
                                            }
                                        case "2":
                                            {
                                                RevitUtils.SetIntParam(familyInstance, BuiltInParameter.Y_JUSTIFICATION, 3);
                                                justification = "right";
                                                break;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                                #endregion
                            }
                            catch
                            {
                            }
                            t_attr.Commit();
                            #endregion

                            #region Disallow joins on both ends for the joist.
                            t.Start("Disallow Join At End");
                            try
                            {
                                // Indices 0 and 1 are the two beam ends. Any failure here is
                                // ignored so the beam is kept.
                                StructuralFramingUtils.DisallowJoinAtEnd(familyInstance, 0);
                                StructuralFramingUtils.DisallowJoinAtEnd(familyInstance, 1);
                            }
                            catch
                            {
                            }
                            t.Commit();
                            #endregion

                            // A message box appears for each ply whose attribute transaction
                            // recorded a failure, unless the message is empty or is listed in
                            // Importer.DuplicateErrorsToIgnore.
                            if (!(failureHandler.ErrorMessage == "" || Importer.DuplicateErrorsToIgnore.Contains(failureHandler.ErrorMessage)))
                            {
                                MessageBox.Show(failureHandler.ErrorSeverity + " - " + failureHandler.ErrorMessage);
                            }
                        }
                        catch
                        {
                            // A ply that fails fails the joist; the catch below reports it.
                            throw;
                        }

                        #region Create holes and notches - these also exist for headers and posts too
                        if (joist.Notches != null)
                        {
                            CreateNotch(joist, plyPoints.End1, plyPoints.End2, familyInstance, justification, bbo, level, ref elementIDList, deckingThk);
                        }
                        if (joist.Holes != null)
                        {
                            // Holes are placed for each ply, using that ply's ends, so a multi-ply
                            // joist gets one set of holes per ply.
                            CreateHole(joist, plyPoints.End1, plyPoints.End2, familyInstance, justification, bbo, level, ref elementIDList, deckingThk);
                        }
                        #endregion

                        #region Create user params
                        if (familyInstance != null)
                        {
                            // Each shared parameter has a fixed GUID, so the same definition is
                            // reused across joists. All of them go in the "Joist Info" group.
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.ProductID, "Joist Info", "Product Code", "0EFCCA6D-2A31-4ED4-9618-E9F11611BAB4");
                            Importer.CreateParameters.CreateParamNumber("Joist", familyInstance, familyInstance.Name, (double)joist.StartReaction, "Joist Info", "StartReaction", "a97f09dd-1395-49fb-b501-615c7240bb14");
                            Importer.CreateParameters.CreateParamNumber("Joist", familyInstance, familyInstance.Name, (double)joist.EndReaction, "Joist Info", "EndReaction", "b125b3c5-cba5-4f47-a118-4691ca7a11a9");
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.TotalDeflection.ToString(), "Joist Info", "TotalDeflection", "cc6fdaab-a3e3-4af4-8c27-1b58df5295d2");
                            // Ratio is the only text value checked for null, and a missing ratio
                            // is written as an empty string.
                            string ratio = joist.Ratio != null ? joist.Ratio : "";
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, ratio, "Joist Info", "Ratio", "71c57c70-d68d-41e1-a0ed-5ab626124886");
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.Weight.ToString(), "Joist Info", "Weight", "5BF6C213-4377-4A27-BA88-47A0FCFB0BC1");
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.M.ToString(), "Joist Info", "M", "34a6d46e-27be-4924-b931-f9b93b97a8dd");
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.V.ToString(), "Joist Info", "V", "7c9a589e-1395-49a6-8ede-4e73ce601f32");
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.R.ToString(), "Joist Info", "R", "02ff84e5-7597-4ddd-a58a-7f7e2f3dca97");
                            // The reference joins Ref and Number, while the mark above uses Ref
                            // and DesignID.
                            Importer.CreateParameters.CreateParamText("Joist", familyInstance, familyInstance.Name, joist.Ref + joist.Number.ToString(), "Joist Info", "Joist Reference", "E3186F3C-B77A-468C-8A01-A12E7F342328");
                        }
                        #endregion

                        #region Ensure join End 1 of Beam
                        if (familyInstance != null)
                        {
                            t.Start("Beam set extended");
                            try
                            {
                                // End 0 is set not extended and end 1 extended, for both the
                                // physical and the symbolic extension. Errors are swallowed so the
                                // ply is kept.
                                familyInstance.ExtensionUtility.set_Extended(0, false);
                                familyInstance.ExtensionUtility.set_Extended(1, true);
                                familyInstance.ExtensionUtility.set_SymbolicExtended(0, false);
                                familyInstance.ExtensionUtility.set_SymbolicExtended(1, true);
                            }
                            catch
                            {
                                //More errors here, just catch so that the whole operation isn't rolled back.
                            }
                            t.Commit();
                        }
                        #endregion
                    }
                    #endregion

                    #region Write joist points to InsertedJoists file
                    newitem = true;
                    // The out argument overwrites error here, so a message from Add can come back
                    // alongside a true result.
                    InsertedJoists.Add(joist.DesignID, points, joist.LevelNumber, Plies, (double)joist.Width, (double)joist.Depth, joist.Justification, out error);
                    #endregion

                }//End main joist operation
                catch (Exception ex)
                {
                    // Any ply failure, including a null beam, ends here. Plies not yet reached are
                    // never created, and the points are not recorded.
                    error = ex.Message;
                    newitem = false;
                }
            }
            else
            {
                error = "Could not find matching family type.";
            }

            return newitem;
        }

        #region Holes and notches

        /// <summary>
        /// This overload walks each hole in joist.Holes.Hole and hands its horizontal and vertical
        /// position, size and type, together with this ply's ends, beam and shift, to the per-hole
        /// overload.
        /// </summary>
        private void CreateHole(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist, XYZ end1,XYZ end2, FamilyInstance beam, string shift, bool newLevel, Level level1, ref List<ElementId> elementIDList, Double deckingThk)
        {
                                        
            foreach (XMLXObjects.DaisyXMLDataEntitiesJoistsJoistHolesHole hole in joist.Holes.Hole)
            {
                CreateHole((double)hole.HorizPos, (double)hole.VertPos, (double)hole.Width, (double)hole.Height, hole.Type, end1, end2, beam, shift, (double)joist.Width, newLevel, level1, ref elementIDList, deckingThk);
            }
        }
        private void CreateNotch(XMLXObjects.DaisyXMLDataEntitiesJoistsJoist joist, XYZ end1, XYZ end2, FamilyInstance beam, string shift, bool newlevel, Level level1, ref List<ElementId> ElementIDList, Double deckingWidth)
        {
        }
        #endregion
    }
}
