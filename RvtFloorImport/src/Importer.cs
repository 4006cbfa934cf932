/*
 * Imports a floor design from an xmlx file into the active Revit project. StartProcess
 * deserializes the file and checks that its levels and walls match the open project. It then
 * places joists, sacrificial joists, hangers, rimboards and web blocks inside one transaction
 * group, and groups the new elements. Static fields carry the run: the parsed file, product-code
 * data, the file-to-Revit level map, and four error lists that the Add methods fill and ShowErrors
 * shows and empties. The level finder must be filled before GetOption builds the level map,
 * product data must load before any product-code lookup, and joists are placed before web blocks
 * look up their host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Bralevia;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms;
using ClosedXML.Excel;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.DB.Structure;
using GalviNor;
using RvtFloorImport.XMLXObjects;
using WinForms = System.Windows.Forms;
using RvtFloorImport.Creation;
using RvtFloorImport.XMLObjects;

namespace RvtFloorImport
{
    /// <summary>
    /// All state is static, so values from an earlier import stay in these fields until a later run
    /// overwrites or clears them.
    /// </summary>
    static class Importer
    {

        /// <summary>
        /// Set by ImportFile from the chosen file. Every later step reads levels, entities and
        /// settings from it, so it must be non-null before GetOption runs.
        /// </summary>
        public static XMLXObjects.DaisyXMLData _daisyData = null;
        /// <summary>
        /// Filled by LoadProductID. StartProcess reaches the Get*Name lookups that read it only
        /// after LoadProductID returns true.
        /// </summary>
        public static ProductIDData _productData = null;

        /// <summary>
        /// StartProcess places each kind of element only when its switch is true. GetOption turns
        /// on the joist, hanger, sacrificial, rimboard and web block switches once the project
        /// matches.
        /// </summary>
        private static bool addlevels = false;
        private static bool addwalls = false;
        private static bool addwallsLines = false;
        private static bool addgridLines = false;
        private static bool addfloors = false;
        private static bool addJoists = false;
        private static bool addHangers = false;

        private static bool addiclips = false;
        private static bool addpipes = false;
        private static bool addnoggings = false;
        private static bool addblocking = false;
        private static bool addstrap = false;
        private static bool addWebBlocks = false;
        private static bool addRimboard = false;
        private static bool addSacrificial = false;




        /// <summary>
        /// Reset to null at the start of each run. CreateGridLineLevel reads its Name and
        /// Stringvalue to choose a level to reuse or to decide whether to create one.
        /// </summary>
        private static ListItem addSelectedLevel = null;
        /// <summary>
        /// Created for each run after product data loads. Once placement finishes it switches the
        /// active view to the floor phase.
        /// </summary>
        public static PhaseUtil phaseUtil = null;
        /// <summary>
        /// Rebuilt by SetupDuplicateErrors on every run that loads product data.
        /// </summary>
        public static List<string> DuplicateErrorsToIgnore = null;
        /// <summary>
        /// Placement helpers report this exact text through their out error. Each Add method
        /// compares against it to count the failure in NotAddedMaster as "family path :
        /// description" instead of sending it to OtherErrorMaster.
        /// </summary>
        internal const string NoMatchingFamilyType = "Could not find matching family type.";

        /// <summary>
        /// Assigned by the using statement in StartProcess, so it is disposed when that block ends.
        /// </summary>
        internal static RvtFloorImport.Creation.CreateParameters CreateParameters;
        /// <summary>
        /// Holds the project's Revit levels. CheckExactLevelMatch indexes its Levels list, and
        /// _levelMap stores those indices.
        /// </summary>
        internal static GalviNor.LevelFinder _levelFinder;
        /// <summary>
        /// Settings product data. The lookup built on it resolves decking ids to deck boards for
        /// the floor zone and the decking thickness.
        /// </summary>
        internal static RvtFloorImport.DaisySettings.DaisyProductData _daisyProdData;
        internal static RvtFloorImport.DaisySettings.DaisyProductDataLookup _daisyProdDataLookup;
        /// <summary>
        /// Maps a file level number to an index in _levelFinder.Levels. CheckExactLevelMatch
        /// rebuilds it on each run and GetLevelInfoFromNumber reads it.
        /// </summary>
        internal static Dictionary<int, int> _levelMap;

        public static void StartProcess(UIApplication uiapp)
        {
            // Cleared so that CreateGridLineLevel does not reuse a level chosen in an earlier run.
            addSelectedLevel = null;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            // A cancelled dialog or an unreadable file returns false and ends the run; any read
            // error has already been shown by ImportFile.
            if (ImportFile())
            {
                _levelFinder = new GalviNor.LevelFinder();
                // The levels must be gathered here, because GetOption maps file levels onto this
                // list through CheckExactLevelMatch.
                _levelFinder.GetLevels(doc, true);
                _daisyProdData = new RvtFloorImport.DaisySettings.DaisyProductData();
                string error;
                // When reading fails, nothing is created and the error text is shown at the end of
                // the method.
                if (_daisyProdData.ReadAll(out error))
                {
                    _daisyProdDataLookup = new RvtFloorImport.DaisySettings.DaisyProductDataLookup(_daisyProdData);

                    // GetOption fails, with a message in error, unless the file's creator field,
                    // levels and walls all match this project. Only then are the creation switches
                    // set.
                    if (GetOption(uiapp, out error))
                    {
                        using (CreateParameters = new RvtFloorImport.Creation.CreateParameters(doc, uiapp))
                        {
                            // Every transaction of the run sits in this group, so Assimilate at
                            // the end merges them into one undo step. If an exception escapes
                            // before that, disposing the un-assimilated group rolls the whole run
                            // back.
                            using (TransactionGroup transGroup = new TransactionGroup(doc, "Insert floor"))
                            {
                                transGroup.Start();
                                // Runs its own transaction inside the group, so the two line
                                // subcategories exist before any deletion or placement.
                                CreateLineStyle(uiapp);
                                ICollection<ElementId> addedGroups = new List<ElementId>();
                                List<ElementId> deckingIds = new List<ElementId>();
                                List<ElementId> wallIds = new List<ElementId>();
                                List<ElementId> joistIds = new List<ElementId>();

                                // Cleared before creation, so web blocks can only find host joists
                                // recorded during this run. It is cleared again after the group is
                                // assimilated.
                                InsertedJoists.TheJoists.Clear();

                                // Convert.ToInt32 gives 0 for a null quantity, so a missing
                                // section adds nothing to the progress total.
                                int NoOfWalls = Convert.ToInt32(_daisyData.Entities.Walls?.Quantity);
                                int NoOfJoists = 0;
                                if (_daisyData.Entities.Joists != null)
                                {
                                    NoOfJoists = Convert.ToInt32(_daisyData.Entities.Joists.Quantity);
                                }

                                // Each Add method advances the progress form once per entity it
                                // loops over, and these counts mirror those loops. Hangers advance
                                // once per joist, even when a joist has two hangers, and
                                // sacrificial joists and sacrificial hangers each advance once per
                                // sacrificial record.
                                int NoOfHangers = 0;
                                if (_daisyData.Entities.Joists != null)
                                {
                                    NoOfHangers = Convert.ToInt32(_daisyData.Entities.Joists.Quantity);
                                }

                                int NoOfSacrificialJoists = 0;
                                if (_daisyData.Entities.Joists != null)
                                {
                                    NoOfSacrificialJoists = Convert.ToInt32(_daisyData.Entities.Joists.Quantity);
                                }


                                int NoOfNoggings = Convert.ToInt32(_daisyData.Entities.Noggings?.Quantity);
                                int NoOfBlockings = 0;
                                if (_daisyData.Entities.Blockings != null)
                                {
                                    NoOfBlockings = Convert.ToInt32(_daisyData.Entities.Blockings.Quantity);
                                }

                                int NoOfIClips = 0;
                                if (_daisyData.Entities.IClips != null)
                                {
                                    NoOfIClips = Convert.ToInt32(_daisyData.Entities.IClips.Quantity);
                                }

                                // Z-clip and strap quantities are summed into one counter, because
                                // only their sum feeds the progress total.
                                int NoOfZClipsAndStraps = 0;
                                if (_daisyData.Entities.ZClips != null)
                                {
                                    NoOfZClipsAndStraps += Convert.ToInt32(_daisyData.Entities.ZClips.Quantity);
                                }
                                if (_daisyData.Entities.Straps != null)
                                {
                                    NoOfZClipsAndStraps += Convert.ToInt32(_daisyData.Entities.Straps.Quantity);
                                }

                                int NoOfWebBlocks = 0;
                                if (_daisyData.Entities.WebBlocks != null)
                                {
                                    NoOfWebBlocks = Convert.ToInt32(_daisyData.Entities.WebBlocks.Quantity);
                                }

                                int NoOfPipes = 0;
                                if (_daisyData.Entities.Pipes != null)
                                {
                                    NoOfPipes = Convert.ToInt32(_daisyData.Entities.Pipes.Quantity);
                                }
                                int NoOfLines = 0;
                                int NoOfRimboards = 0;
                                if (_daisyData.Entities.Rimboards != null)
                                {
                                    NoOfRimboards = Convert.ToInt32(_daisyData.Entities.Rimboards.Quantity);
                                }
                                int NoOfSacrificials = 0;
                                if (_daisyData.Entities.Sacrificials != null)
                                {
                                    NoOfSacrificials = Convert.ToInt32(_daisyData.Entities.Sacrificials.Quantity);
                                }
                                int NoOfSacrificialHangers = 0;
                                if (_daisyData.Entities.Sacrificials != null)
                                {
                                    NoOfSacrificialHangers = Convert.ToInt32(_daisyData.Entities.Sacrificials.Quantity);
                                }
                                int moduleJoistCount = 0;

                                // Sum of all step counts. Kinds that are not placed in this run
                                // still add to it. For example, 5 walls, 10 joists and 4 rimboards
                                // with nothing else give 5 + 10 + 10 + 10 + 4 = 39, and the form
                                // below is sized 40.
                                int progressTotal = NoOfWalls + NoOfJoists + NoOfHangers + NoOfSacrificialJoists + NoOfNoggings + NoOfBlockings + NoOfIClips +
                                    NoOfZClipsAndStraps + NoOfWebBlocks + NoOfPipes + NoOfLines + moduleJoistCount + NoOfRimboards + NoOfSacrificials + NoOfSacrificialHangers;

                                // Product codes load only after the counts. If loading fails
                                // nothing is placed, but the queued load errors still reach
                                // ShowErrors below.
                                if (LoadProductID())
                                {
                                    phaseUtil = new PhaseUtil(uiapp);
                                    DuplicateErrorsToIgnore = SetupDuplicateErrors();

                                    // The form's maximum is one step above the entity total.
                                    ProgressForm progressForm = new ProgressForm("Floor Import Progress", "Creating Levels", progressTotal + 1);
                                    try
                                    {
                                        // Joists already in the floor zone are offered for
                                        // deletion before new joists are placed. Declining keeps
                                        // them, and placement continues.
                                        if (addJoists)
                                        {
                                            DeleteExistingJoists(doc, progressForm);
                                            progressForm.SetFormat("Creating joists");
                                            AddJoists(uiapp, ref joistIds, ref progressForm);
                                        }

                                        // Every Add method receives joistIds by ref, so whatever
                                        // ids they put there all end up in the JOISTS group below.
                                        if (addSacrificial)
                                        {
                                            progressForm.SetFormat("Creating sacrificial joists");
                                            AddSacrificialJoists(uiapp, ref joistIds, ref progressForm);
                                        }

                                        if (addHangers)
                                        {
                                            progressForm.SetFormat("Creating hangers");
                                            AddHangers(uiapp, ref joistIds, ref progressForm);
                                        }

                                        if (addSacrificial)
                                        {
                                            progressForm.SetFormat("Creating sacrificial hangers");
                                            AddSacrificialHangers(uiapp, ref joistIds, ref progressForm);
                                        }

                                        if (addRimboard)
                                        {
                                            progressForm.SetFormat("Creating rimboards");
                                            AddRimboards(uiapp, ref joistIds, ref progressForm);
                                        }

                                        // Web blocks come last because they look up their host
                                        // joist in InsertedJoists.TheJoists by design id.
                                        if (addWebBlocks)
                                        {
                                            progressForm.SetFormat("Creating Webblocks");
                                            AddWebBlocks(uiapp, ref joistIds, ref progressForm);
                                        }






                                        // Reached only when every Add step finished. An exception
                                        // skips the remaining steps and this phase change, shows
                                        // its message, and the run carries on to grouping.
                                        phaseUtil.SetViewToFloorPhase(uidoc.ActiveView);
                                    }
                                    catch (Exception ex)
                                    {
                                        Utils.ErrorMsg(ex.Message);
                                    }
                                    progressForm.SetFormat("Closing");
                                    progressForm.Close();
                                }
                                // This runs even when product data failed to load, so the load
                                // errors gathered by LoadProductID are still shown. It also empties
                                // the error lists for the next run.
                                ShowErrors();
                                GroupType groupType = null;
                                Group deckingGroup = null;
                                Group wallGroup = null;
                                Group joistGroup = null;
                                // Grouping runs only when joistIds is non-empty; decking or wall
                                // ids on their own create no groups.
                                if (joistIds.Count > 0)
                                {
                                    // A separate transaction with its own failure preprocessor, so
                                    // that failures raised while grouping are handed to
                                    // FailureHandler and read back afterwards.
                                    // SetClearAfterRollback discards them if the transaction is
                                    // rolled back.
                                    Transaction failTrans = new Transaction(doc);
                                    FailureHandlingOptions failureOptions = failTrans.GetFailureHandlingOptions();
                                    FailureHandler preproc = new FailureHandler();
                                    failureOptions.SetFailuresPreprocessor(preproc);
                                    failureOptions.SetClearAfterRollback(true);
                                    failTrans.SetFailureHandlingOptions(failureOptions);

                                    failTrans.Start("Create floor groups");
                                    try
                                    {
                                        // Each non-empty id list becomes a group whose type is
                                        // renamed. The groups collected in addedGroups are then
                                        // grouped again into one whose type is named FLOOR.
                                        if (deckingIds.Count > 0)
                                        {
                                            deckingGroup = doc.Create.NewGroup(deckingIds);
                                            deckingGroup.GroupType.Name = "DECKING";
                                            addedGroups.Add(deckingGroup.Id);
                                        }
                                        if (wallIds.Count > 0)
                                        {
                                            wallGroup = doc.Create.NewGroup(wallIds);
                                            wallGroup.GroupType.Name = "WALLLINES";
                                            addedGroups.Add(wallGroup.Id);
                                        }
                                        if (joistIds.Count > 0)
                                        {
                                            joistGroup = doc.Create.NewGroup(joistIds);
                                            joistGroup.GroupType.Name = "JOISTS";
                                            addedGroups.Add(joistGroup.Id);
                                        }
                                        groupType = doc.Create.NewGroup(addedGroups).GroupType;
                                        groupType.Name = "FLOOR";
                                    }
                                    catch { }

                                    // Any exception during grouping is swallowed, and the
                                    // transaction is committed with whatever groups were made
                                    // before it.
                                    failTrans.Commit();
                                    // The handler's message is shown with its severity unless it
                                    // is empty or is the notice about changing a group outside
                                    // group edit mode, which is passed over.
                                    if (preproc.ErrorMessage != "" && preproc.ErrorMessage != "A group has been changed outside group edit mode.  The change is being allowed because there is only one instance of the type.")
                                    {
                                        Utils.ErrorMsg(preproc.ErrorSeverity + " - " + preproc.ErrorMessage);
                                    }
                                }
                                // Merges every transaction of the run (line styles, deletion,
                                // placement and grouping) into one undo entry.
                                transGroup.Assimilate();
                                InsertedJoists.TheJoists.Clear();
                            }
                        }
                    }
                }
                // error holds the message from ReadAll or from GetOption, whichever ran last. It
                // is shown even after a successful import when GetOption left text in it.
                if (!string.IsNullOrWhiteSpace(error))
                {
                    Utils.ErrorMsg(error);
                }
            }
        }

        private static string result = "";
        /// <summary>
        /// Largest joist or sacrificial depth placed so far, in feet. AddJoists and
        /// AddSacrificialJoists only ever raise it.
        /// </summary>
        private static double JoistHeight = 0;
        /// <summary>
        /// Millimetres per foot. Dividing a millimetre value by it gives feet, Revit's internal
        /// length unit; for example, a 240 mm joist depth becomes 240 / 304.8 ≈ 0.787 ft.
        /// </summary>
        static double scaledown = 304.8;
        /// <summary>
        /// Pending level renames, applied in reverse order and then cleared by RenameLevels.
        /// </summary>
        private static List<RenameLevel> RenameLevelList = new List<RenameLevel>();
        /// <summary>
        /// Each of the four error lists holds a name and a count per entry. They cover families
        /// that failed to load, elements not placed for lack of a matching type, other placement or
        /// load problems, and product-code problems. They build up across the Add calls until
        /// ShowErrors empties them.
        /// </summary>
        private static List<ListItem> NotLoadedMaster = new List<ListItem>();
        private static List<ListItem> NotAddedMaster = new List<ListItem>();
        private static List<ListItem> OtherErrorMaster = new List<ListItem>();
        private static List<ListItem> XMLErrorMaster = new List<ListItem>();

        public static void CreateLineStyle(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            // Line subcategories live under the Lines category. An existing subcategory with
            // either name is kept as it is, including its colour.
            Autodesk.Revit.DB.Category linesCategory = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);

            string floorgridline = "Floor Grid Lines";
            Color floorgridcolor = new Color(0, 0, 0);

            string wallLine = "Wall Lines";
            Color wallcolor = new Color(255, 0, 0);

            bool addFloorGridLine = true;
            bool addWallLine = true;

            foreach (Autodesk.Revit.DB.Category lineSubcategory in linesCategory.SubCategories)
            {
                if (lineSubcategory.Name == floorgridline)
                {
                    addFloorGridLine = false;
                }
                if (lineSubcategory.Name == wallLine)
                {
                    addWallLine = false;
                }
            }
            // The transaction opens only when at least one subcategory is missing. Any exception
            // while creating them is ignored, so the import continues without them.
            if (addFloorGridLine || addWallLine)
            {
                try
                {

                    using (Transaction t = new Transaction(doc, "Create Floor Grid and Wall Line SubCategories"))
                    {
                        t.Start();

                        if (addFloorGridLine)
                        {
                            var cats = doc.Settings.Categories;
                            Autodesk.Revit.DB.Category subcategory = cats.NewSubcategory(linesCategory, floorgridline);
                            subcategory.LineColor = floorgridcolor;
                        }
                        if (addWallLine)
                        {
                            var cats = doc.Settings.Categories;
                            Autodesk.Revit.DB.Category subcategory = cats.NewSubcategory(linesCategory, wallLine);
                            subcategory.LineColor = wallcolor;
                        }

                        t.Commit();
                    }
                }
                catch (Exception)
                {
                }
            }

        }

        public static bool ImportFile()
        {
            bool ret = false;
            Stream myStream = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            string defaultStartDir = @"C:\";
            try
            {
                // Reading the user domain can throw; any failure keeps the default start folder.
                // One particular domain switches the dialog to a fixed start folder instead.
                if (Environment.UserDomainName.Equals("WELVIDEX", StringComparison.OrdinalIgnoreCase))
                {
                    defaultStartDir = @"P:\Melnonia\Sample files\Daisy";
                }
            }
            catch { }
            openFileDialog.InitialDirectory = defaultStartDir;
            // Filter index 1 selects the first filter, xmlx files. RestoreDirectory puts the
            // process's current directory back after the dialog closes.
            openFileDialog.Filter = "xmlx files (*.xmlx)|*.xmlx|All floor files (*.xmlx)|*.xmlx|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            // Cancelling returns false without any message.
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            // The whole file is deserialized into DaisyXMLData. XmlSerializer
                            // wraps parse problems in an exception whose inner message carries the
                            // detail, so both messages are shown.
                            System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(XMLXObjects.DaisyXMLData));

                            _daisyData = (XMLXObjects.DaisyXMLData)reader.Deserialize(myStream);
                            if (_daisyData != null)
                            {
                                ret = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string msg = string.Format("Error: Could not read xmlx file from disk.\n{0}", ex.Message);
                    if (ex.InnerException != null)
                    {
                        msg += "\n" + ex.InnerException.Message;
                    }
                    Utils.ErrorMsg(msg);
                    ret = false;
                }
            }
            return ret;
        }

        public static bool LoadProductID()
        {
            bool ret = false;
            // The product-code table is read from the family library folder through
            // AddFamily.GetLibPath.
            string productCodeXML = AddFamily.GetLibPath("XML ProductCodes\\ProductCodes.xml");
            Stream stream = null;
            try
            {
                System.Xml.Serialization.XmlSerializer reader = new XmlSerializer(typeof(ProductIDData));
                stream = File.OpenRead(productCodeXML);

                if (stream != null)
                {
                    using (stream)
                    {
                        _productData = (ProductIDData)reader.Deserialize(stream);
                    }
                    // Success needs both a non-null result and LoadDictionaries returning true.
                    ret = _productData != null && _productData.LoadDictionaries();
                }
            }
            catch (Exception e)
            {
                // Failures are not shown here. They are queued in OtherErrorMaster between
                // separator lines, so ShowErrors presents them with any other errors, and
                // StartProcess then places nothing.
                OtherErrorMaster.Add(new ListItem("---", 1));
                OtherErrorMaster.Add(new ListItem("Could not read product data XML", 1));
                OtherErrorMaster.Add(new ListItem("Issue: " + e.Message, 1));
                OtherErrorMaster.Add(new ListItem("---", 1));
            }
            return ret;
        }

        public static bool GetOption(UIApplication uiapp, out string error)
        {
            bool ret = false;
            error = null;
            // The switches are set only for a matching project. On a mismatch they keep their
            // earlier values, and error explains the mismatch to the user.
            if (CheckExactProjMatch(uiapp.ActiveUIDocument.Document))
            {
                addJoists = true;
                addHangers = true;
                addSacrificial = true;
                addRimboard = true;
                addWebBlocks = true;
                ret = true;
            }
            else
            {
                error = "Daisy output xmlx files must be imported back into their original Revit project.";
            }

            return ret;
        }

        private static bool CheckExactProjMatch(Document doc)
        {
            // The && operators short-circuit. The level map is rebuilt only when the file's
            // creator field is the literal "3", and walls are checked only when every file level
            // found a Revit level.
            return _daisyData.Details.CreatedBy == "3" && CheckExactLevelMatch() && CheckExactWallMatch(doc);
        }

        private static bool CheckExactLevelMatch()
        {
            // Rebuilt from scratch on each call, so a mismatched file leaves it holding only the
            // matches that were found.
            _levelMap = new Dictionary<int, int>();
            int numRevitLevels = _levelFinder.Levels.Count;

            List<KeyValuePair<double, int>> sortList = new List<KeyValuePair<double, int>>(numRevitLevels);
            for (int currIxR = 0; currIxR < numRevitLevels; currIxR++)
            {
                // Revit elevations are multiplied by 1000 before comparison with BaseHeight. For
                // example, a level at elevation 3.0 gives the key 3000, which matches a file level
                // whose BaseHeight is 3000 under RevitUtils.IsEqual with a tolerance of 0.1.
                sortList.Add(new KeyValuePair<double, int>(_levelFinder.Levels[currIxR].dElevation*1000, currIxR));
            }

            // Every file level is tried against every Revit level, so the work grows with the
            // product of the two counts.
            for (int currIxD = 0; currIxD < _daisyData.Levels.Level.Length; currIxD++)
            {
                for (int currIxSortList = 0; currIxSortList < sortList.Count; currIxSortList++)
                {
                    if (GalviNor.RevitUtils.IsEqual(sortList[currIxSortList].Key, (double)_daisyData.Levels.Level[currIxD].BaseHeight, 0.1))
                    {
                        // Each file level number maps to one Revit level; when two Revit levels
                        // lie within tolerance of the same base height, the last one is kept.
                        _levelMap[RvtFloorImport.XMLXObjects.DaisyXMLData.StringAsInt(_daisyData.Levels.Level[currIxD].LevelNumber)] = sortList[currIxSortList].Value;
                    }
                }
            }

            // Succeeds only when every file level produced its own key. A level with no Revit
            // match, or two file levels sharing a level number, leaves fewer keys than file
            // levels. Two file levels with different numbers may still map to the same Revit
            // level.
            return _levelMap.Count == _daisyData.Levels.Level.Length;
        }

        private static bool CheckExactWallMatch(Document doc)
        {
            // A positive wall quantity is required, so a file without walls never matches.
            bool ret = RvtFloorImport.XMLXObjects.DaisyXMLData.StringAsInt(_daisyData.Entities?.Walls?.Quantity) > 0;
            if (ret)
            {
                // Each wall's stored unique id must resolve to a Wall in this document. The first
                // missing or non-wall element ends the loop with false.
                for (int currIx = 0; currIx < _daisyData.Entities.Walls.Wall.Length; currIx++)
                {
                    Autodesk.Revit.DB.Element elem = doc.GetElement(_daisyData.Entities.Walls.Wall[currIx].adf_RevitUniqueId);
                    if (elem == null || !(elem is Autodesk.Revit.DB.Wall))
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }


        public static void AddJoists(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            var loadedFamilies = new List<string>();
            var notFoundFamilies = new List<string>();

            // Nothing is done when the file has no joist list, and the not-loaded merge below is
            // skipped too.
            if (_daisyData.Entities.Joists?.Joist != null)
            {
                CreateJoists createJoists = new CreateJoists(doc);
                foreach (DaisyXMLDataEntitiesJoistsJoist joist in _daisyData.Entities.Joists.Joist)
                {
                    // Progress advances once per joist whatever the outcome, matching the
                    // per-joist count in StartProcess.
                    progressForm.Increment(1);

                    string error = "";

                    bool isValueJoist = false;
                    // A null beam means the product code is missing or its entry lacks a family
                    // path or description. error then holds the reason, which is counted in
                    // XMLErrorMaster.
                    ProductIDDataBeam beam = GetJoistName(joist.ProductID, false, ref error);

                    if (beam != null)
                    {
                        error = "";

                        // CreateFamily is called for every joist, even when the same family loaded
                        // for an earlier joist. The family file is Beams\ plus the family path
                        // plus .rfa.
                        if (AddFamily.CreateFamily(uiapp, doc, beam.FamilyPath, AddFamily.GetLibPath("Beams\\" + beam.FamilyPath + ".rfa")))
                        {

                            // The depth is converted from millimetres to feet before it is
                            // compared with JoistHeight.
                            if ((double)joist.Depth / scaledown > JoistHeight)
                            {
                                JoistHeight = (double)joist.Depth / scaledown;
                            }

                            // The first success for a family removes one earlier failure entry for
                            // that family from notFoundFamilies.
                            if (!loadedFamilies.Contains(beam.FamilyPath))
                            {
                                loadedFamilies.Add(beam.FamilyPath);
                                if (notFoundFamilies.Contains(beam.FamilyPath))
                                {
                                    notFoundFamilies.Remove(beam.FamilyPath);
                                }
                            }

                            // The level is null when the joist's level number has no entry in
                            // _levelMap, and it is passed on as it is.
                            var level = GetLevelInfoFromNumber(joist.LevelNumber);
                            // There are three outcomes. Success with warning text goes to
                            // OtherErrorMaster. Failure with NoMatchingFamilyType is counted in
                            // NotAddedMaster under "family path : description". Any other failure
                            // goes to OtherErrorMaster prefixed with the family path.
                            if (createJoists.StartProcess(joist, _daisyData.Entities.Walls, out error, beam, ref selectedIds, isValueJoist, level, GetDeckingThickness(joist.LevelNumber)))
                            {
                                if (!string.IsNullOrWhiteSpace(error))
                                {
                                    OtherErrorMaster.Add(new ListItem(error, 1));
                                }
                            }
                            else
                            {
                                if (error == NoMatchingFamilyType)
                                {
                                    error = beam.FamilyPath + " : " + beam.Description;
                                    AddToErrorList(NotAddedMaster, error);
                                }
                                else
                                {
                                    OtherErrorMaster.Add(new ListItem(beam.FamilyPath + error, 1));
                                }
                            }
                        }
                        else
                        {
                            // Each failing joist adds its family again, so the duplicates become a
                            // count when merged below.
                            notFoundFamilies.Add(beam.FamilyPath);
                        }
                    }
                    else
                    {
                        AddToErrorList(XMLErrorMaster, error);
                    }

                }
                // Merges the failed family names into NotLoadedMaster with counts. For example,
                // failures [A, A, B] with A already listed once raise A's count to 3 and add B
                // with count 1.
                NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
            }
        }

        public static void AddSacrificialJoists(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            var loadedFamilies = new List<string>();
            var notFoundFamilies = new List<string>();

            // Same flow as AddJoists, for sacrificial records with their own creator. The
            // sacrificial flag only adds a prefix to the lookup messages.
            if (_daisyData.Entities.Sacrificials != null)
            {
                if (_daisyData.Entities.Sacrificials.Sacrificial != null)
                {
                    CreateSacrificials createSacrificial = new CreateSacrificials(doc);
                    foreach (DaisyXMLDataEntitiesSacrificialsSacrificial sacrificial in _daisyData.Entities.Sacrificials.Sacrificial)
                    {
                        progressForm.Increment(1);

                        string error = "";

                        bool isValueJoist = false;
                        // Sacrificial joists use the same beam product table as joists.
                        ProductIDDataBeam beam = GetJoistName(sacrificial.ProductID, true, ref error);

                        if (beam != null)
                        {
                            error = "";

                            if (AddFamily.CreateFamily(uiapp, doc, beam.FamilyPath, AddFamily.GetLibPath("Beams\\" + beam.FamilyPath + ".rfa")))
                            {

                                // Sacrificial depths also raise JoistHeight, in feet.
                                if ((double)sacrificial.Depth / scaledown > JoistHeight)
                                {
                                    JoistHeight = (double)sacrificial.Depth / scaledown;
                                }

                                if (!loadedFamilies.Contains(beam.FamilyPath))
                                {
                                    loadedFamilies.Add(beam.FamilyPath);
                                    if (notFoundFamilies.Contains(beam.FamilyPath))
                                    {
                                        notFoundFamilies.Remove(beam.FamilyPath);
                                    }
                                }

                                var level = GetLevelInfoFromNumber(sacrificial.LevelNumber);
                                // Outcomes are routed exactly as in AddJoists: warnings and other
                                // failures go to OtherErrorMaster, and missing family types are
                                // counted in NotAddedMaster.
                                if (createSacrificial.StartProcess(sacrificial, _daisyData.Entities.Walls, out error, beam, ref selectedIds, isValueJoist, level, GetDeckingThickness(sacrificial.LevelNumber)))
                                {
                                    if (!string.IsNullOrWhiteSpace(error))
                                    {
                                        OtherErrorMaster.Add(new ListItem(error, 1));
                                    }
                                }
                                else
                                {
                                    if (error == NoMatchingFamilyType)
                                    {
                                        error = beam.FamilyPath + " : " + beam.Description;
                                        AddToErrorList(NotAddedMaster, error);
                                    }
                                    else
                                    {
                                        OtherErrorMaster.Add(new ListItem(beam.FamilyPath + error, 1));
                                    }
                                }
                            }
                            else
                            {
                                notFoundFamilies.Add(beam.FamilyPath);
                            }
                        }
                        else
                        {
                            AddToErrorList(XMLErrorMaster, error);
                        }

                    }
                }

                NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
            }
        }

        public static void AddHangers(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            var loadedFamilies = new List<string>();
            var notFoundFamilies = new List<string>();

            // Hangers come from joist records. Each joist may name a start and an end hanger
            // model, and blank or whitespace-only models are skipped.
            if (_daisyData.Entities.Joists?.Joist != null)
            {
                CreateHangers createHanger = new CreateHangers(doc);
                foreach (DaisyXMLDataEntitiesJoistsJoist joist in _daisyData.Entities.Joists.Joist)
                {

                    // Progress advances once per joist, even when two hangers are placed.
                    progressForm.Increment(1);
                    string startHanger = "";
                    string endHanger = "";

                    if (!string.IsNullOrWhiteSpace(joist.StartHangerModel))
                    {
                        startHanger = joist.StartHangerModel;
                    }
                    if (!string.IsNullOrWhiteSpace(joist.EndHangerModel))
                    {
                        endHanger = joist.EndHangerModel;
                    }
                    string error = "";
                    if (startHanger != "")
                    {
                        error = "";

                        // A missing or incomplete entry falls back to the GENERIC hanger when
                        // App.Daisy is set. Otherwise the hanger is null, and error is counted in
                        // XMLErrorMaster.
                        ProductIDDataHanger hanger = GetHangerName(startHanger, false, ref error);
                        if (hanger != null)
                        {
                            // Families are tracked by hanger model, so a model that loaded
                            // successfully is not loaded again in this call. A failed load is
                            // retried for the next joist that uses the same model.
                            if (!loadedFamilies.Contains(startHanger))
                            {
                                if (AddFamily.CreateFamily(uiapp, doc, hanger.FamilyPath, AddFamily.GetLibPath("Hangers\\" + hanger.FamilyPath + ".rfa")))
                                {
                                    loadedFamilies.Add(startHanger);
                                    if (notFoundFamilies.Contains(startHanger))
                                    {
                                        notFoundFamilies.Remove(startHanger);
                                    }
                                }
                                else
                                {
                                    notFoundFamilies.Add(startHanger);
                                }
                            }
                            // Placement is attempted even after a failed family load. The failed
                            // load is reported separately through notFoundFamilies.
                            var level = GetLevelInfoFromNumber(joist.LevelNumber);
                            // "Start" here and "End" below are passed for the joist's two hanger
                            // ends. A failure is routed to NotAddedMaster or OtherErrorMaster as
                            // for joists.
                            if (!createHanger.StartProcess(joist, "Start", hanger, out error, ref selectedIds, level, GetDeckingThickness(joist.LevelNumber)))
                            {
                                if (error == NoMatchingFamilyType)
                                {
                                    error = hanger.FamilyPath + " : " + hanger.Description;
                                    AddToErrorList(NotAddedMaster, error);
                                }
                                else
                                {
                                    OtherErrorMaster.Add(new ListItem(hanger.FamilyPath + error, 1));
                                }
                            }
                        }
                        else
                        {
                            AddToErrorList(XMLErrorMaster, error);
                        }
                    }
                    if (endHanger != "")
                    {
                        error = "";

                        ProductIDDataHanger hanger = GetHangerName(endHanger, false, ref error);
                        if (hanger != null)
                        {
                            if (!loadedFamilies.Contains(endHanger))
                            {
                                if (AddFamily.CreateFamily(uiapp, doc, hanger.FamilyPath, AddFamily.GetLibPath("Hangers\\" + hanger.FamilyPath + ".rfa")))
                                {
                                    loadedFamilies.Add(endHanger);
                                    if (notFoundFamilies.Contains(endHanger))
                                    {
                                        notFoundFamilies.Remove(endHanger);
                                    }
                                }
                                else
                                {
                                    notFoundFamilies.Add(endHanger);
                                }
                            }
                            var level = GetLevelInfoFromNumber(joist.LevelNumber);
                            if (!createHanger.StartProcess(joist, "End", hanger, out error, ref selectedIds, level, GetDeckingThickness(joist.LevelNumber)))
                            {
                                if (error == NoMatchingFamilyType)
                                {
                                    error = hanger.FamilyPath + " : " + hanger.Description;
                                    AddToErrorList(NotAddedMaster, error);
                                }
                                else
                                {
                                    OtherErrorMaster.Add(new ListItem(hanger.FamilyPath + error, 1));
                                }
                            }
                        }
                        else
                        {
                            AddToErrorList(XMLErrorMaster, error);
                        }
                    }

                }
            }
            // This merge runs even when the file has no joists, in which case it merges an empty
            // list.
            NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
        }

        public static void AddSacrificialHangers(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            var loadedFamilies = new List<string>();
            var notFoundFamilies = new List<string>();

            // Mirrors AddHangers for sacrificial records, passing the sacrificial flag to
            // GetHangerName and using the sacrificial hanger creator.
            if (_daisyData.Entities.Sacrificials != null)
            {
                if (_daisyData.Entities.Sacrificials.Sacrificial != null)
                {

                    CreateSacrificialHangers createHanger = new CreateSacrificialHangers(doc);
                    foreach (DaisyXMLDataEntitiesSacrificialsSacrificial sacrificial in _daisyData.Entities.Sacrificials.Sacrificial)
                    {
                        progressForm.Increment(1);
                        string startHanger = "";
                        string endHanger = "";

                        if (!string.IsNullOrWhiteSpace(sacrificial.StartHangerModel))
                        {
                            startHanger = sacrificial.StartHangerModel;
                        }
                        if (!string.IsNullOrWhiteSpace(sacrificial.EndHangerModel))
                        {
                            endHanger = sacrificial.EndHangerModel;
                        }
                        string error = "";
                        if (startHanger != "")
                        {
                            error = "";

                            // A missing sacrificial hanger code also falls back to GENERIC when
                            // App.Daisy is set.
                            ProductIDDataHanger hanger = GetHangerName(startHanger, true, ref error);
                            if (hanger != null)
                            {
                                if (!loadedFamilies.Contains(startHanger))
                                {
                                    if (AddFamily.CreateFamily(uiapp, doc, hanger.FamilyPath, AddFamily.GetLibPath("Hangers\\" + hanger.FamilyPath + ".rfa")))
                                    {
                                        loadedFamilies.Add(startHanger);
                                        if (notFoundFamilies.Contains(startHanger))
                                        {
                                            notFoundFamilies.Remove(startHanger);
                                        }
                                    }
                                    else
                                    {
                                        notFoundFamilies.Add(startHanger);
                                    }
                                }
                                var level = GetLevelInfoFromNumber(sacrificial.LevelNumber);
                                if (!createHanger.StartProcess(sacrificial, "Start", hanger, out error, ref selectedIds, level, GetDeckingThickness(sacrificial.LevelNumber)))
                                {
                                    if (error == NoMatchingFamilyType)
                                    {
                                        error = hanger.FamilyPath + " : " + hanger.Description;
                                        AddToErrorList(NotAddedMaster, error);
                                    }
                                    else
                                    {
                                        OtherErrorMaster.Add(new ListItem(hanger.FamilyPath + error, 1));
                                    }
                                }
                            }
                            else
                            {
                                AddToErrorList(XMLErrorMaster, error);
                            }
                        }
                        if (endHanger != "")
                        {
                            error = "";

                            ProductIDDataHanger hanger = GetHangerName(endHanger, true, ref error);
                            if (hanger != null)
                            {
                                if (!loadedFamilies.Contains(endHanger))
                                {
                                    if (AddFamily.CreateFamily(uiapp, doc, hanger.FamilyPath, AddFamily.GetLibPath("Hangers\\" + hanger.FamilyPath + ".rfa")))
                                    {
                                        loadedFamilies.Add(endHanger);
                                        if (notFoundFamilies.Contains(endHanger))
                                        {
                                            notFoundFamilies.Remove(endHanger);
                                        }
                                    }
                                    else
                                    {
                                        notFoundFamilies.Add(endHanger);
                                    }
                                }
                                var level = GetLevelInfoFromNumber(sacrificial.LevelNumber);
                                if (!createHanger.StartProcess(sacrificial, "End", hanger, out error, ref selectedIds, level, GetDeckingThickness(sacrificial.LevelNumber)))
                                {
                                    if (error == NoMatchingFamilyType)
                                    {
                                        error = hanger.FamilyPath + " : " + hanger.Description;
                                        AddToErrorList(NotAddedMaster, error);
                                    }
                                    else
                                    {
                                        OtherErrorMaster.Add(new ListItem(hanger.FamilyPath + error, 1));
                                    }
                                }
                            }
                            else
                            {
                                AddToErrorList(XMLErrorMaster, error);
                            }
                        }

                    }
                }

                NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
            }
        }

        public static void AddRimboards(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            // Rimboards need both the section and its array. Without them nothing is done and no
            // not-loaded merge happens.
            if (_daisyData.Entities.Rimboards != null && _daisyData.Entities.Rimboards.Rimboard != null)
            {
                var loadedFamilies = new List<string>();
                var notFoundFamilies = new List<string>();

                CreateRimboards createRimboard = new CreateRimboards(doc);
                foreach (DaisyXMLDataEntitiesRimboardsRimboard rimboard in _daisyData.Entities.Rimboards.Rimboard)
                {
                    progressForm.Increment(1);

                    string error = "";
                    // Rimboards are looked up in the beam product table, like joists.
                    ProductIDDataBeam beam = GetJoistName(rimboard.ProductID, false, ref error);

                    if (beam != null)
                    {
                        error = "";
                        bool beamAdded = true;
                        // A rimboard family is loaded once per call after a success. A failed load
                        // skips that rimboard, and the next rimboard with the same family tries
                        // the load again.
                        if (!loadedFamilies.Contains(beam.FamilyPath))
                        {
                            if (AddFamily.CreateFamily(uiapp, doc, beam.FamilyPath, AddFamily.GetLibPath("Beams\\" + beam.FamilyPath + ".rfa")))
                            {
                                loadedFamilies.Add(beam.FamilyPath);
                                if (notFoundFamilies.Contains(beam.FamilyPath))
                                {
                                    notFoundFamilies.Remove(beam.FamilyPath);
                                }
                            }
                            else
                            {
                                notFoundFamilies.Add(beam.FamilyPath);
                                beamAdded = false;
                            }
                        }
                        if (beamAdded)
                        {
                            bool isValueJoist = false;
                            string otherBeamID = "";
                            var level = GetLevelInfoFromNumber(rimboard.LevelNumber);
                            // Outcomes are routed as for joists, with the family path and
                            // description naming missing types.
                            if (createRimboard.StartProcess(rimboard, _daisyData.Entities.Walls, out error, ref selectedIds, isValueJoist, otherBeamID, beam, level, GetDeckingThickness(rimboard.LevelNumber)))
                            {
                                if (!string.IsNullOrWhiteSpace(error))
                                {
                                    OtherErrorMaster.Add(new ListItem(error, 1));
                                }
                            }
                            else
                            {
                                if (error == NoMatchingFamilyType)
                                {
                                    error = beam.FamilyPath + " : " + beam.Description;
                                    AddToErrorList(NotAddedMaster, error);
                                }
                                else
                                {
                                    OtherErrorMaster.Add(new ListItem(beam.FamilyPath + error, 1));
                                }
                            }
                        }

                    }
                    else
                    {
                        AddToErrorList(XMLErrorMaster, error);
                    }

                }
                NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
            }
        }

        public static void AddWebBlocks(UIApplication uiapp, ref List<ElementId> selectedIds, ref ProgressForm progressForm)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            if (_daisyData.Entities.WebBlocks != null && _daisyData.Entities.WebBlocks.WebBlock != null)
            {
                var loadedFamilies = new List<string>();
                var notFoundFamilies = new List<string>();
                CreateWebBlocks createWebBlock = new CreateWebBlocks(doc);
                foreach (DaisyXMLDataEntitiesWebBlocksWebBlock webblock in _daisyData.Entities.WebBlocks.WebBlock)
                {
                    progressForm.Increment(1);

                    string error = "";
                    // Every web block uses the GENERIC web block product, whatever the file says.
                    // The lookup runs for each web block, but its error is recorded only when the
                    // host joist is found.
                    ProductIDDataWebBlock beam = GetWebBlockName("GENERIC", ref error);
                    // The host joist is found by the web block's RefDesignID among the joists
                    // recorded during this run. Without a host, the web block is reported in
                    // OtherErrorMaster and skipped.
                    if (InsertedJoists.TheJoists.TryGetValue(webblock.RefDesignID, out JoistInfo inserted))
                    {
                        if (beam != null)
                        {
                            error = "";
                            bool beamAdded = true;
                            if (!loadedFamilies.Contains(beam.FamilyPath))
                            {
                                // Web block families are read from the WebBlock folder of the
                                // library and loaded once per call after a success.
                                if (AddFamily.CreateFamily(uiapp, doc, beam.FamilyPath, AddFamily.GetLibPath("WebBlock\\" + beam.FamilyPath + ".rfa")))
                                {
                                    loadedFamilies.Add(beam.FamilyPath);
                                    if (notFoundFamilies.Contains(beam.FamilyPath))
                                    {
                                        notFoundFamilies.Remove(beam.FamilyPath);
                                    }
                                }
                                else
                                {
                                    notFoundFamilies.Add(beam.FamilyPath);
                                    beamAdded = false;
                                }
                            }
                            if (beamAdded)
                            {
                                // The level comes from the host joist, not the web block, and no
                                // decking thickness is passed.
                                var level = GetLevelInfoFromNumber(inserted.LevelNumber);
                                if (!createWebBlock.StartProcess(webblock, beam, inserted, out error, ref selectedIds, level))
                                {
                                    if (error == NoMatchingFamilyType)
                                    {
                                        error = beam.FamilyPath + " : " + beam.Description;
                                        AddToErrorList(NotAddedMaster, error);
                                    }
                                    else
                                    {
                                        OtherErrorMaster.Add(new ListItem(beam.FamilyPath + error, 1));
                                    }
                                }
                            }

                        }
                        else
                        {
                            AddToErrorList(XMLErrorMaster, error);
                        }
                    }
                    else
                    {
                        OtherErrorMaster.Add(new ListItem(string.Format("Could not find joist DesignID '{0}' referenced by web block.", webblock.RefDesignID), 1));
                    }

                }
                NotLoadedMaster.AddRange(AddListToMasterError(notFoundFamilies, NotLoadedMaster));
            }
        }

        //delete all joist family instances that are in the Floor Zone.
        private static void DeleteExistingJoists(Document doc, ProgressForm progressForm)
        {
            double top, bot;
            // Without a floor zone (for example, when no joist depth is set) nothing is checked or
            // deleted.
            if (GetFloorZone(out top, out bot))
            {
                //Start transaction
                Transaction tran = new Transaction(doc);
                tran.Start("Delete existing joists");

                //get list of all beams.
                IList<Autodesk.Revit.DB.Element> lstBeams = RevitUtils.GetElementsOfType(doc, typeof(Autodesk.Revit.DB.FamilyInstance), BuiltInCategory.OST_StructuralFraming, BuiltInCategory.INVALID).ToElements();

                //get elementIds of beams in the floor zone
                List<ElementId> elementIdsToDel = new List<ElementId>();
                double beamOffset;
                foreach (Autodesk.Revit.DB.Element elem in lstBeams)
                {
                    Autodesk.Revit.DB.FamilyInstance fi = elem as Autodesk.Revit.DB.FamilyInstance;
                    if (fi != null)
                    {
                        bool hasValue;
                        // Beams with no end elevation value are left alone.
                        beamOffset = RevitUtils.GetDoubleParam(fi, BuiltInParameter.STRUCTURAL_ELEVATION_AT_END, out hasValue);
                        if (hasValue)
                        {
                            // Compared in millimetres, a beam is in the zone when bot < elevation
                            // ≤ top. With top 3000, decking 22 and joist depth 240, bot is 2738,
                            // so a beam at 2738 stays while beams at 2900 or 3000 are deleted.
                            beamOffset = RevitUtils.FeetToMm(beamOffset);
                            if (beamOffset <= top && beamOffset > bot)
                            {
                                elementIdsToDel.Add(fi.Id);
                            }
                        }
                    }
                }

                //delete the existing joists, if any.
                if (elementIdsToDel.Count > 0)
                {
                    // The progress form is hidden while the question is asked, with Yes as the
                    // default answer, and shown again afterwards.
                    progressForm.Hide();
                    bool userDel = Utils.QuestionMsg(string.Format("Found {0} existing joist{1} in the floor zone. Delete {2}?", elementIdsToDel.Count, RevitUtils.PluralSuffix(elementIdsToDel.Count), elementIdsToDel.Count == 1 ? "it" : "them"), TaskDialogResult.Yes) == TaskDialogResult.Yes;
                    progressForm.Show();

                    if (userDel)
                    {
                        progressForm.SetFormat("Deleting existing joists");
                        try
                        {
                            // Deletion is the transaction's only change. A failure shows a message
                            // and rolls back if the transaction is still open.
                            doc.Delete(elementIdsToDel);
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            Utils.ErrorMsg(string.Format("Could not delete existing joists!\n{0}", ex.Message));
                            if (!tran.HasEnded())
                            {
                                tran.RollBack();
                            }
                            return;
                        }
                    }
                    else
                    {
                        // Declining rolls back and keeps every existing beam. The import still
                        // goes on to place new joists.
                        tran.RollBack();
                        return;
                    }

                }
                else
                {
                    // With no beam in the zone, the empty transaction is rolled back.
                    tran.RollBack();
                }
            }
        }

        // Finds the floor zone top and bottom from the first non-void level, its decking thickness and the joist depth
        private static bool GetFloorZone(out double floorZoneTop, out double floorZoneBot)
        {
            // double.MinValue marks "not found" for both outputs.
            floorZoneTop = floorZoneBot = double.MinValue;
            int deckingID = -1;
            double deckingThickness = 0;
            double joistDepth = 0;
            // Each non-void level overwrites the top, and the loop stops at the first non-void
            // level that has vibration settings. If no non-void level has them, the last non-void
            // level sets the top and no decking is used.
            for (int i = 0; i < _daisyData.Levels.Level.Length; i++)
            {
                if (_daisyData.Levels.Level[i].LevelVoid == "0") // Not a void level
                {
                    floorZoneTop = (double)_daisyData.Levels.Level[i].BaseHeight;
                    if (_daisyData.Levels.Level[i].VibrationSettings != null)
                    {
                        deckingID = RvtFloorImport.XMLXObjects.DaisyXMLData.StringAsInt(_daisyData.Levels.Level[i].VibrationSettings.DeckingID);
                        break;
                    }
                }
            }
            // The decking thickness stays 0 when no decking id was found or the deck board is
            // unknown.
            if (deckingID > -1)
            {
                RvtFloorImport.DaisySettings.DeckBoard deckBoard;
                if (_daisyProdDataLookup.GetDeckBoard(deckingID, out deckBoard))
                {
                    deckingThickness = deckBoard.Thickness;
                }
            }
            if (_daisyData.SettingCollections != null && _daisyData.SettingCollections.Joists != null)
            {
                joistDepth = (double)_daisyData.SettingCollections.Joists.Depth;
            }
            // Both a positive joist depth from the joist settings and a top are needed. For
            // example, top 2600, decking 18 and depth 300 give a bottom of 2282.
            if (joistDepth > 0 && floorZoneTop > double.MinValue)
            {
                floorZoneBot = floorZoneTop - deckingThickness - joistDepth;
                return true;
            }
            return false;
        }

        //this will insert the item name into the list if it doe not exsit else it wil increment the number of errors.

        private static void AddToErrorList(List<ListItem> errorList, string error)
        {
            // Entries are matched by exact text. For example, adding "X" twice to an empty list
            // leaves one entry with count 2.
            var results = errorList.Where(p => p.Name == error);
            if (results.ToList().Count > 0)
            {
                foreach (ListItem item in results.ToList())
                {
                    item.Value += 1;
                }
            }
            else
            {
                errorList.Add(new ListItem(error, 1));
            }
        }
        //this will show all the errors

        public static void ShowErrors()
        {
            // The dialog is modal. The lists are cleared whether or not it was shown, so the next
            // run starts empty.
            if (NotLoadedMaster.Count() + NotAddedMaster.Count() + OtherErrorMaster.Count() + XMLErrorMaster.Count() > 0)
            {
                ErrorForm errorForm = new ErrorForm(NotLoadedMaster, NotAddedMaster, OtherErrorMaster, XMLErrorMaster);
                errorForm.ShowDialog();
            }
            NotLoadedMaster.Clear();
            NotAddedMaster.Clear();
            OtherErrorMaster.Clear();
            XMLErrorMaster.Clear();
        }

        public static void RenameLevels(UIApplication uiapp)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            if (RenameLevelList.Count > 0)
            {
                Transaction transaction = new Transaction(doc);
                transaction.Start("Command name here");

                // Reverse works in place. When one level is listed twice, the entry added first is
                // applied last and its name wins.
                RenameLevelList.Reverse();
                foreach (RenameLevel renamelevel in RenameLevelList)
                {
                    FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
                    // Each rename scans every level for the matching id; an id that is not in the
                    // document is skipped.
                    foreach (Element element in levelCollector.OfClass(typeof(Autodesk.Revit.DB.Level)).ToElements())
                    {
                        if (element is Autodesk.Revit.DB.Level level)
                        {
                            if (level.Id == renamelevel.LevelID)
                            {
                                level.Name = renamelevel.Name;
                                break;
                            }
                        }
                    }
                }
                // Cleared inside the transaction, so the same renames are not applied again.
                RenameLevelList.Clear();
                transaction.Commit();
            }
        }

        public static string CreateGridLineLevel(UIApplication uiapp, double floorheight)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            string result = "";
            bool createLevel = true;
            // Levels are scanned in collector order. The first level either at floorheight
            // (converted from millimetres to feet) or named like addSelectedLevel stops the scan.
            FilteredElementCollector levelCollector = new FilteredElementCollector(doc);
            foreach (Element element in levelCollector.OfClass(typeof(Autodesk.Revit.DB.Level)).ToElements())
            {
                if (element is Autodesk.Revit.DB.Level level)
                {
                    if (GalviNor.RevitUtils.IsEqual(level.Elevation, floorheight / scaledown))
                    {
                        createLevel = false;
                        FilteredElementCollector viewCollector = new FilteredElementCollector(doc);
                        foreach (Element viewElement in viewCollector.OfClass(typeof(Autodesk.Revit.DB.ViewPlan)).ToElements())
                        {
                            if (viewElement is Autodesk.Revit.DB.ViewPlan viewplan)
                            {
                                // Returns the name of the first plan view generated from the found
                                // level. If that level has no plan view, the method returns an
                                // empty string and creates nothing.
                                if (viewplan.GenLevel.Id == level.Id)
                                {
                                    return viewplan.ViewName;
                                }
                            }
                        }
                        break;
                    }
                    if (level.Name == addSelectedLevel.Name)
                    {
                        createLevel = false;
                        FilteredElementCollector viewCollector = new FilteredElementCollector(doc);
                        foreach (Element viewElement in viewCollector.OfClass(typeof(Autodesk.Revit.DB.ViewPlan)).ToElements())
                        {
                            if (viewElement is Autodesk.Revit.DB.ViewPlan viewplan)
                            {
                                if (viewplan.GenLevel.Id == level.Id)
                                {
                                    return viewplan.ViewName;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            if (createLevel)
            {
                // A new level is made only when no level matched and the selected item's
                // Stringvalue is "0". Otherwise the empty result is returned.
                if (addSelectedLevel.Stringvalue == "0")
                {
                    Transaction transaction = new Transaction(doc);
                    transaction.Start("Command name here");
                    try
                    {
                        Autodesk.Revit.DB.Level level = Autodesk.Revit.DB.Level.Create(doc, floorheight / scaledown);
                        ElementId id = level.Id;
                        // Uses the first floor-plan view family type in the document. First throws
                        // when there is none; the catch below swallows that, the level already
                        // created stays, and the transaction still commits.
                        var viewPlanType = (from elem in new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType))
                                            let type = elem as ViewFamilyType
                                            where type.ViewFamily == ViewFamily.FloorPlan
                                            select type).First();

                        ViewPlan viewplan = ViewPlan.Create(doc, viewPlanType.Id, id);
                        // The new plan view is set to Fine detail, and its name is the default
                        // result.
                        viewplan.DetailLevel = ViewDetailLevel.Fine;
                        result = viewplan.ViewName;
                        // A space is inserted after the word Level in names without one, so Level3
                        // becomes Level 3. The level name, not the view name, is then returned.
                        if (!level.Name.StartsWith("Level "))
                        {
                            level.Name = level.Name.Replace("Level", "Level ");
                            result = level.Name;
                        }
                    }
                    catch { }
                    transaction.Commit();
                }
            }
            return result;
        }

        private static List<ListItem> AddListToMasterError(List<string> errorNames, List<ListItem> MasterList)
        {
            // Names already in MasterList raise that entry's count in place. New names are counted
            // in a separate list, which is returned for the caller to append, so MasterList is
            // never extended here.
            List<ListItem> newErrors = new List<ListItem>();
            foreach (string input in errorNames)
            {
                string error = input;
                var masterMatches = MasterList.Where(p => p.Name == error);
                if (masterMatches.ToList().Count == 0)
                {
                    var newMatches = newErrors.Where(p => p.Name == error);
                    if (newMatches.ToList().Count == 0)
                    {
                        newErrors.Add(new ListItem(input, 1));
                    }
                    else
                    {
                        foreach (ListItem item in newMatches.ToList())
                        {
                            item.Value = item.Value + 1;
                        }
                    }
                }
                else
                {
                    foreach (ListItem item in masterMatches.ToList())
                    {
                        item.Value = item.Value + 1;
                    }
                }
            }

            return newErrors;
        }

        public static ProductIDDataHanger GetHangerName(string hangerId, bool sacrificial, ref string error)
        {
            ProductIDDataHanger hanger = null;
            // A found entry with an empty family path or description is treated as a failure, with
            // a message saying which field is missing.
            if (_productData.TryGetHanger(hangerId, out hanger))
            {
                if (hanger.FamilyPath == "")
                {
                    error = string.Format("Issue: {0}Hanger | The Product Code: {1} has no set Family path in the ProductCodes.XML", sacrificial ? "Sacrificial " : "", hangerId);
                    hanger = null;
                }
                else if (hanger.Description == "")
                {
                    error = string.Format("Issue: {0}Hanger | The Product Code: {1} has no set Description in the ProductCodes.XML", sacrificial ? "Sacrificial " : "", hangerId);
                    hanger = null;
                }
            }
            else
            {
                error = string.Format("Issue: Hanger | The Product Code: {0} could not be found in the ProductCodes.XML", hangerId);
                hanger = null;
            }

            // With App.Daisy set, any failure falls back to the GENERIC hanger and clears the
            // error. If GENERIC cannot be found either, the message is kept.
            if (hanger == null && App.Daisy && _productData.TryGetHanger("GENERIC", out hanger))
            {
                error = "";
            }

            return hanger;
        }

        public static string GetPipeName(DaisyXMLDataEntitiesPipesPipe Pipe)
        {

            // Returns one fixed family type name for every pipe.
            return "Joist-Hanger_Timber_Cullen_I-Clip";
        }

        public static ProductIDDataZclip GetZClipName(string productCode, ref string error)
        {
            // Linear scan. An entry with the right code but a missing field records a message and
            // the scan goes on, so a later complete entry with the same code is still returned.
            foreach (ProductIDDataZclip zclip in _productData.Zclips)
            {
                if (zclip.ProductID == productCode)
                {
                    if (zclip.FamilyPath == "")
                    {
                        error = "Issue: ZClip | The Product Code: " + productCode + " has no set Family path in the ProductCodes.XML";
                    }
                    else if (zclip.Description == "")
                    {
                        error = "Issue: ZClip | The Product Code: " + productCode + " has no set Description in the ProductCodes.XML";
                    }
                    else
                    {
                        return zclip;
                    }
                }

            }

            // The not-found message is set only when nothing else was recorded, including any text
            // the caller passed in.
            if (string.IsNullOrEmpty(error))
            {
                error = "Issue: ZClip | The Product Code: " + productCode + " could not be Found in the ProductCodes.XML";
            }

            return null;
        }

        public static ProductIDDataStrap GetStrapName(string productCode, ref string error, bool overrideDefault)
        {
            // Without overrideDefault the given code is searched. With it, one fixed product code
            // is searched instead, with the same checks on missing fields.
            if (!overrideDefault)
            {
                foreach (ProductIDDataStrap strap in _productData.Straps)
                {
                    if (strap.ProductID == productCode)
                    {
                        if (strap.FamilyPath == "")
                        {
                            error = "Issue: Strap | The Product Code: " + productCode + " has no set Family path in the ProductCodes.XML";
                        }
                        else if (strap.Description == "")
                        {
                            error = "Issue: Strap | The Product Code: " + productCode + " has no set Description in the ProductCodes.XML";
                        }
                        else
                        {
                            return strap;
                        }
                    }

                }

                if (string.IsNullOrEmpty(error))
                {
                    error = "Issue: Strap | The Product Code: " + productCode + " could not be Found in the ProductCodes.XML";
                }
            }
            else
            {
                foreach (ProductIDDataStrap strap in _productData.Straps)
                {
                    if (strap.ProductID == "G8305")
                    {
                        if (strap.FamilyPath == "")
                        {
                            error = "Issue: Strap | The Product Code: G8305 has no set Family path in the ProductCodes.XML";
                        }
                        else if (strap.Description == "")
                        {
                            error = "Issue: Strap | The Product Code: G8305 has no set Description in the ProductCodes.XML";
                        }
                        else
                        {
                            return strap;
                        }
                    }

                }

                if (string.IsNullOrEmpty(error))
                {
                    error = "Issue: Strap | The Product Code: " + productCode + " could not be Found in the ProductCodes.XML";
                }
            }

            return null;
        }

        public static ProductIDDataBeam GetJoistName(string joistId, bool sacrificial, ref string error)
        {
            ProductIDDataBeam product;
            // On success error is left untouched, which is why callers reset it themselves.
            // Failures return null with the reason, and the Sacrificial prefix appears only when
            // the entry exists but is incomplete.
            if (_productData.TryGetBeam(joistId, out product))
            {
                if (product.FamilyPath == "")
                {
                    error = string.Format("Issue: {0}Joist | The Product Code: {1} has no set Family path in the ProductCodes.XML", sacrificial ? "Sacrificial " : "", joistId);
                }
                else if (product.Description == "")
                {
                    error = string.Format("Issue: {0}Joist | The Product Code: {1} has no set Description in the ProductCodes.XML", sacrificial ? "Sacrificial " : "", joistId);
                }
                else
                {
                    return product;
                }
            }
            else
            {
                error = "Issue: Joist | The Product Code: " + joistId + " could not be found in the ProductCodes.XML";
            }
            return null;
        }

        public static string GetWallName(DaisyXMLDataEntitiesWallsWall wall)
        {
            try
            {

                double skin1 = 0;
                double skin2 = 0;
                double overAll = 0;
                string type = "";

                // The thicknesses are parsed only to be compared. A wall whose overall thickness
                // equals its inner skin gets the fixed sizes 0, 100, 100, and every other wall
                // gets 100, 100, 300.
                Double.TryParse(wall.OuterSkinThickness.ToString(), out skin1);
                Double.TryParse(wall.InnerSkinThickness.ToString(), out skin2);
                Double.TryParse(wall.OverallThickness.ToString(), out overAll);

                if (overAll == skin2)
                {
                    skin1 = 0;
                    skin2 = 100;
                    overAll = 100;
                }
                else
                {
                    skin1 = 100;
                    skin2 = 100;
                    overAll = 300;
                }

                // Any type other than Internal counts as external.
                if (wall.Type == "Internal")
                {
                    type = "Int";
                }
                else
                {
                    type = "Ext";
                }

                string wallSize = "Wall_";
                // Timber construction is accepted either as the word or as "1".
                if (wall.WallConstruction == "Timber" || wall.WallConstruction == "1")
                {

                    wallSize = "WallTimber_";
                }

                // For example, an internal timber wall whose overall thickness equals its inner
                // skin gets a name starting WallTimber_Int_ and ending _0_100_100.
                return wallSize + type + "_Melnonia_" + skin1 + "_" + skin2 + "_" + overAll;
            }
            catch { }
            // Any exception while reading the wall gives an empty name.
            return "";
        }

        public static ProductIDDataWebBlock GetWebBlockName(string webBlockId, ref string error)
        {
            ProductIDDataWebBlock product;
            // Same rules as GetJoistName: missing or incomplete entries return null with a reason,
            // and success leaves error as it was.
            if (_productData.TryGetWebBlock(webBlockId, out product))
            {
                if (product.FamilyPath == "")
                {
                    error = string.Format("Issue: WebBlock | The Product Code: {0}: Has no set Family path in the ProductCodes.XML", webBlockId);
                }
                else if (product.Description == "")
                {
                    error = string.Format("Issue: WebBlock | The Product Code: {0}: Has no set Description in the ProductCodes.XML", webBlockId);
                }
                else
                {
                    return product;
                }
            }
            else
            {
                error = "Issue: WebBlock | The Product Code: " + webBlockId + " could not be found in the ProductCodes.XML";
            }
            return null;
        }

        public static double GetDeckingThickness(string levelNumber)
        {
            // Level numbers are compared as strings, so the first level with exactly the same text
            // is used.
            foreach (DaisyXMLDataLevelsLevel lvl in _daisyData.Levels.Level)
            {
                if (lvl.LevelNumber == levelNumber)
                {
                    int deckId = RvtFloorImport.XMLXObjects.DaisyXMLData.StringAsInt(lvl.VibrationSettings?.DeckingID);
                    double thickness = 0;
                    RvtFloorImport.DaisySettings.DeckBoard deck;
                    // A missing deck board gives 0. The millimetre thickness is converted to feet,
                    // so 22 mm gives about 0.072 ft.
                    if (_daisyProdDataLookup.GetDeckBoard(deckId, out deck))
                    {
                        thickness = deck.Thickness;
                    }
                    return thickness / scaledown;
                }
            }
            // An unknown level number also gives 0.
            return 0;
        }

        private static GalviNor.LevelInfo GetLevelInfoFromNumber(string levelNumber)
        {
            GalviNor.LevelInfo level = null;
            // Returns null for a negative parsed number or one not in _levelMap, so the creators
            // can receive a null level.
            int lvlNo = RvtFloorImport.XMLXObjects.DaisyXMLData.StringAsInt(levelNumber);
            if (lvlNo > -1 && _levelMap.ContainsKey(lvlNo))
            {
                level = _levelFinder.Levels[_levelMap[lvlNo]];
            }
            return level;
        }

        private static List<string> SetupDuplicateErrors()
        {
            // Two spellings of the same warning, with single and with double quotes around Mark.
            return new List<string>() { "Elements have duplicate 'Mark' values.", "Elements have duplicate \"Mark\" values." };
        }
    }
}
