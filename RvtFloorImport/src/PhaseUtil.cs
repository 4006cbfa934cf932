/*
 * Finds the document's phases named Floor installation, Stair installation and New Construction
 * once, at construction, and uses them to set the created and demolished phases of elements and
 * the phase of a view. Each index stays -1 when no phase of that name exists, and each method
 * checks its index before use, so a missing phase skips that assignment instead of throwing. Only
 * SetViewToFloorPhase opens its own transaction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;

namespace RvtFloorImport
{
    class PhaseUtil
    {
        // Keep a list in document order of the phases of interest.
        List<Phase> _phaseList;
        /// <summary>
        /// Indices into _phaseList, not into _doc.Phases, because the list holds only the matching
        /// phases.
        /// </summary>
        int _idxNewConstPhase;
        int _idxFloorPhase;
        int _idxStairPhase;
        Autodesk.Revit.DB.Document _doc;
        internal
        PhaseUtil(UIApplication uiapp)

  {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            _doc = uidoc.Document;
            GetPhases();
        }

        /// <summary>
        /// Assign a particular element to the New Construction phase.
        /// </summary>
        internal bool AssignToNewConstPhase(Element elem)
        {
            bool bRetVal = false;
            Parameter phaseCreated = elem.get_Parameter(BuiltInParameter.PHASE_CREATED);
            if ((phaseCreated != null) && (_idxNewConstPhase != -1))
            {
                bRetVal = phaseCreated.Set(_phaseList[_idxNewConstPhase].Id);
            }
            return bRetVal;
        }
        internal bool AssignToFloorPhase(Element elem, bool bDemolish = false)
        {
            bool bRetVal = false;
            Parameter phaseParam = elem.get_Parameter(BuiltInParameter.PHASE_CREATED);
            if ((phaseParam != null) && (_idxFloorPhase != -1))
            {
                bRetVal = phaseParam.Set(_phaseList[_idxFloorPhase].Id);
            }
            // With bDemolish the demolish result overwrites the return value, so a failed
            // created-phase set is hidden when the demolish set succeeds. If the stair phase is
            // missing, the created-phase result stands.
            if (bDemolish)
            {
                phaseParam = elem.get_Parameter(BuiltInParameter.PHASE_DEMOLISHED);
                if ((phaseParam != null) && (_idxStairPhase != -1))
                {
                    bRetVal = phaseParam.Set(_phaseList[_idxStairPhase].Id);
                }
            }
            return bRetVal;
        }
        internal bool SetViewToFloorPhase(View view)
        {
            bool bret = false;
            if(_idxFloorPhase != -1)
            {
                Parameter param = view.get_Parameter(BuiltInParameter.VIEW_PHASE);
                if(param != null)
                {
                    using(Transaction tx = new Transaction(_doc))
                    {
               
                        // Parameter changes need an open transaction. If Start fails, nothing is
                        // set and false is returned.
                        if(TransactionStatus.Started == tx.Start("Change to floor installation phase"))
                        {
                            param.Set(_phaseList[_idxFloorPhase].Id);
                            bret = (tx.Commit () == TransactionStatus.Committed);

                        }
                    }
                }
            }
            return bret;
        }
        // To make subsequent code easier, keep a List 
        // of phases of interest in document order, stash indices
        // of phases of interest in the main List. 
        void GetPhases()
        {
            try
            {
                _phaseList = new List<Phase>();
                _idxNewConstPhase = -1;
                _idxFloorPhase = -1;
                _idxStairPhase = -1;
                // The name checks are independent and each match appends, so a name that matches
                // twice keeps the later index while both phases stay in the list.
                foreach (Phase ph in _doc.Phases)
                {
                    if (ph.Name.Equals("Floor installation", StringComparison.OrdinalIgnoreCase))
                    {
                        _idxFloorPhase = _phaseList.Count;
                        _phaseList.Add(ph);
                    }
                    if (ph.Name.Equals("Stair installation", StringComparison.OrdinalIgnoreCase))
                    {
                        _idxStairPhase = _phaseList.Count;
                        _phaseList.Add(ph);
                    }
                    if (ph.Name.Equals("New Construction", StringComparison.OrdinalIgnoreCase))
                    {
                        _idxNewConstPhase = _phaseList.Count;
                        _phaseList.Add(ph);
                    }
                }
            }
            catch { }
        }
    }
}
