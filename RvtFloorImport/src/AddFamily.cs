/*
 * Brings named types into the active Revit document from outside files. CreateFamily loads a
 * family file unless a family of that name is already loaded. CreateWall and CreateFloor open a
 * source project found through GetLibPath, look up a wall or floor type by exact name, and copy it
 * across only when the target has no type of that name. Each change to the target runs in its own
 * transaction. Results are reported as booleans, with caught exceptions turned into false.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RvtFloorImport
{
    static partial class AddFamily
    {
        const string _source_project_path = @"Z:/a/case/sfdc/06676034/test/NewWallType.rvt";
        const string _wall_type_name = "NewWallType";   //Source wall type name

        //Start all process
        public static void StartProcess(UIApplication uiapp)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
        }

        /// <summary>
        /// Builds the path by plain string joining with a fixed version folder, so AppPath must end
        /// with a separator; for example "Types.rvt" becomes AppPath + "Resources\2018\Types.rvt".
        /// </summary>
        public static string GetLibPath(string _libraryFilename)
        {
            string _version = "2018";
            string _resourcePath = String.Format("{0}Resources\\", Utils.AppPath());
            return _resourcePath + _version + "\\" + _libraryFilename;
        }

        //Create family
        public static bool CreateFamily(UIApplication uiapp, Document doc, string FamilyName, string FamilyPath)
        {
            try
            {
                
                // Matches exactly and case-sensitively against families already in the document,
                // and takes the first match.
                var fam = new FilteredElementCollector(doc)
                    .OfClass(typeof(Family))
                    .FirstOrDefault(e => e.Name.Equals(FamilyName)) as Family;
                if (fam == null)
                {
                    // On this branch the method returns this check, made before the load, rather
                    // than anything reported by LoadFamily.
                    bool famExistsAtPath = File.Exists(FamilyPath);
                    using (Transaction tx = new Transaction(doc))
                    {
                        // Loading a family changes the document, so it runs inside a started
                        // transaction.
                        tx.Start("Load Family");
                        doc.LoadFamily(@FamilyPath, out fam);
                        tx.Commit();
                    }
                    return famExistsAtPath;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                // Any exception, from the collector or from LoadFamily, ends as false with no
                // further detail.
                return false;
            }
        }

        //Create Wall
        public static bool CreateWall(ref string message, UIApplication uiapp, string _wall_type_name, string _source_project_path)
        {            
            // Declared outside the try so that finally can reach it; it stays null if opening
            // fails, which the null-conditional close allows for.
            Document sourceDoc = null;
            try
            {
                // The parameter shadows the class constant of the same name and is treated as a
                // file name under the resources folder, so the error message shows the resolved
                // path, not the value passed in.
                _source_project_path = GetLibPath(_source_project_path);
                UIDocument uidoc = uiapp.ActiveUIDocument;
                Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
                Document doc = uidoc.Document;

                //Get Source Document
                sourceDoc = app.OpenDocumentFile(_source_project_path);    //Open source file without UI
                WallType sourceWallType = null;
                //Find source wall type by name
                foreach (WallType wt in new FilteredElementCollector(sourceDoc).OfClass(typeof(WallType)))
                {
                    // The comparison is exact and case-sensitive, and the loop stops at the first
                    // match.
                    if (wt.Name.Equals(_wall_type_name))
                    {
                        sourceWallType = wt;
                        break;
                    }
                }

                if (sourceWallType == null)
                {
                    // Only this path fills message; an exception returns false and leaves message
                    // unchanged.
                    message = string.Format(
                        "Cannot find source wall type '{0}' in source document '{1}'. ",
                          _wall_type_name, _source_project_path);
                    return false;
                }

                //Check target with source, if exist, do not transfer
                foreach (WallType wt in new FilteredElementCollector(doc).OfClass(typeof(WallType)))
                {
                    // Any same-named type in the target counts as success without comparing its
                    // properties, so nothing is copied over it.
                    if (wt.Name == sourceWallType.Name)
                    {
                        return true;
                    }
                }

                //If not exist, transfer wall type from source to target
                IList<ElementId> Ids_to_be_copied = new List<ElementId>();
                Ids_to_be_copied.Add(sourceWallType.Id);
                //Transaction
                using (Transaction tx = new Transaction(doc))
                {
                    tx.Start("Transfer Wall Type");
                    // Copies across documents with no transform and default paste options, inside
                    // the target document's transaction.
                    ElementTransformUtils.CopyElements(sourceDoc, Ids_to_be_copied, doc, null, new CopyPasteOptions());
                    tx.Commit();
                    return true;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // The source document is closed unsaved on every path.
                sourceDoc?.Close(false);
            }
        }

        public static bool CreateFloor(ref string message, UIApplication uiapp, string _floor_type_name, string _source_project_path)
        {
            Document sourceDoc = null;
            try
            {

                // Resolved as in CreateWall, relative to the versioned resources folder.
                _source_project_path = GetLibPath(_source_project_path);
                UIDocument uidoc = uiapp.ActiveUIDocument;
                Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
                Document doc = uidoc.Document;

                //Get Source Document
                sourceDoc = app.OpenDocumentFile(_source_project_path);    //Open source file without UI
                FloorType sourceFloorType = null;

                //Find source floor type by name
                foreach (FloorType ft in new FilteredElementCollector(sourceDoc).OfClass(typeof(FloorType)))
                {
                    // The match is exact and case-sensitive, and the first floor type found is
                    // used.
                    if (ft.Name.Equals(_floor_type_name))
                    {
                        sourceFloorType = ft;
                        break;
                    }
                }

                if (sourceFloorType == null)
                {
                    message = string.Format(
                        "Cannot find source wall type '{0}' in source document '{1}'. ",
                          _floor_type_name, _source_project_path);
                    return false;
                }

                //Check target with source, if exist, do not transfer
                foreach (FloorType ft in new FilteredElementCollector(doc).OfClass(typeof(FloorType)))
                {
                    // An existing floor type with that name returns true and skips the copy.
                    if (ft.Name == sourceFloorType.Name)
                    {
                        return true;
                    }
                }

                //If not exist, transfer floor type from source to target
                IList<ElementId> Ids_to_be_copied = new List<ElementId>();
                Ids_to_be_copied.Add(sourceFloorType.Id);
                //Transaction
                using (Transaction tx = new Transaction(doc))
                {
                    // Unlike CreateWall, this transaction gets a failures preprocessor and is set
                    // to clear failures after a rollback.
                    FailureHandlingOptions failureHandlingOptions = tx.GetFailureHandlingOptions();
                    FailureHandler preprocessor = new FailureHandler();
                    failureHandlingOptions.SetFailuresPreprocessor(preprocessor);
                    failureHandlingOptions.SetClearAfterRollback(true);
                    tx.SetFailureHandlingOptions(failureHandlingOptions);
                    tx.Start("Transfer Wall Type");
                    ElementTransformUtils.CopyElements(sourceDoc, Ids_to_be_copied, doc, null, new CopyPasteOptions());
                    tx.Commit();
                    return true;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                // Closes the source unsaved, as in CreateWall, whether the method returned or
                // threw.
                sourceDoc?.Close(false);
            }
        }
    }
}
