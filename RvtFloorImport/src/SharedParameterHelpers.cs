/*
 * Works with Revit shared parameters. It points the application at a shared parameter file,
 * creating an empty one if needed, then finds or creates a named group, then a definition inside
 * it, and binds that definition to a category as an instance parameter. A GUID can also be read
 * back from a definition. Each step returns a success flag and passes its result out through a ref
 * argument, and each step needs the one before it.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;

namespace RvtFloorImport
{
    class SharedParameterHelpers
    {
        /// <summary>
        /// existingPath receives the application's current file name so the caller can restore it
        /// later, or "" if reading it fails. With skipLibPath false, newPath goes through
        /// GetLibPath first.
        /// </summary>
        public static bool GetSharedParamsFile(Autodesk.Revit.ApplicationServices.Application app,
            ref Autodesk.Revit.DB.DefinitionFile defFile, ref String existingPath,
            String newPath, bool skipLibPath)
        {
            bool bRes = true;
            string fileName = String.Empty;

            try
            {
                // save old path to restore later
                existingPath = app.SharedParametersFilename;

                if (!skipLibPath)
                {
                    fileName = AddFamily.GetLibPath(newPath);
                }
                else
                {
                    fileName = newPath;
                }
            }
            catch (System.Exception ex)
            {
                Utils.ErrorMsg("No shared parameters file set:-\n" + ex.Message);
                existingPath = "";
                bRes = false;
            }

            if (bRes)
            {
                try
                {
                    // An empty file is made so that Revit has a file to open. If GetLibPath gave
                    // null, the StreamWriter throws and the method returns false.
                    if (!System.IO.File.Exists(fileName))
                        new System.IO.StreamWriter(fileName).Close();

                    // The application's setting changes here for the whole session. Only
                    // existingPath holds the earlier value.
                    app.SharedParametersFilename = fileName;
                    defFile = app.OpenSharedParameterFile();
                }
                catch ( System.Exception ex )
                {
                    Utils.ErrorMsg("Cannnot open shared parameters file:-\n" + ex.Message);
                    bRes = false;
                    defFile = null;
                }
            }
            return bRes;
        }

        public static bool GetOrCreateSharedParamsGroup(Autodesk.Revit.DB.DefinitionFile defFile, 
            string sGroupName, ref Autodesk.Revit.DB.DefinitionGroup defGroup)
        {
            bool bRes = true;
            // The lookup comes first, so repeated calls reuse the group. It sits outside the try,
            // so a null defFile throws to the caller.
            defGroup = defFile.Groups.get_Item(sGroupName);
            if (defGroup == null)
            {
                try{ defGroup = defFile.Groups.Create(sGroupName);}
                catch(System.Exception )
                   { defGroup = null; bRes = false; }
            }
            return bRes;
        }

        public static bool GetOrCreateSharedParamsDefinition(
            Autodesk.Revit.DB.DefinitionGroup defGroup,
            Autodesk.Revit.DB.ParameterType defType, 
            string sDefName, string sDefGuid,
            bool bVisible, ref Autodesk.Revit.DB.Definition paramDef)
        {
            bool bRes = true;
            // A definition found by name is returned as it is, even if its type or GUID differ
            // from the arguments.
            paramDef = defGroup.Definitions.get_Item(sDefName);
            if (paramDef == null)
            {
                try
                {
                    // A malformed GUID string throws here and is reported as false.
                    Guid guid = new Guid(sDefGuid);
                    ExternalDefinitionCreationOptions edOptions = new ExternalDefinitionCreationOptions(sDefName, defType);
                    edOptions.GUID = guid;
                    // Users cannot edit the value of this parameter in Revit.
                    edOptions.UserModifiable = false;
                    edOptions.Visible = bVisible;
                    paramDef = defGroup.Definitions.Create(edOptions);
                }
                catch (System.Exception )
                { paramDef = null; bRes = false; }
            }
            return bRes;
        }

        public static bool BindSharedParam(Autodesk.Revit.ApplicationServices.Application app,
            Autodesk.Revit.DB.Document doc, Autodesk.Revit.DB.Definition paramDef,
            Autodesk.Revit.DB.BuiltInCategory biCat)
        {
            bool bRes = true;
            Category catSharedParam = null;
            Autodesk.Revit.DB.CategorySet catSetSharedParams = null;

            try
            {
                // The set holds just this one category.
                catSharedParam = doc.Settings.Categories.get_Item(biCat);
                catSetSharedParams = app.Create.NewCategorySet();
                catSetSharedParams.Insert(catSharedParam);
            }
            catch (System.Exception )
            { bRes = false; }

            if (bRes)
            {
                try
                {
                    InstanceBinding instBinding = app.Create.NewInstanceBinding(catSetSharedParams);
                    // This changes the document, so the caller must have a Revit transaction open.
                    // The parameter appears under the Data group.
                    doc.ParameterBindings.Insert(paramDef, instBinding, BuiltInParameterGroup.PG_DATA);
                }
                catch (System.Exception )
                { bRes = false; }
            }
            return bRes;
        }

        public static bool GetSharedParamGuid(Definition def, ref System.Guid guid)
        {
            bool bRes = false;
            guid = System.Guid.Empty;

            try
            {
                // Only definitions from a shared parameter file carry a GUID. Any other kind
                // leaves guid as Empty and returns false.
                ExternalDefinition extDef = def as ExternalDefinition;
                if (extDef != null)
                {
                    guid = extDef.GUID;
                    bRes = true;
                }
            }
            catch (System.Exception) 
            { }

            return bRes;
        }

    }
}
