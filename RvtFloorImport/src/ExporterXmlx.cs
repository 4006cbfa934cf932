/*
 * Builds an XMLX export of the open Revit model's levels, walls, floor openings and pipes and
 * writes it with XmlSerializer to a file the user picks. StartProcess loads product data and user
 * settings, shows the settings dialog, then calls GetLevels, GetWalls, GetFloorOpenings and
 * GetPipes in that order. The order matters because the later steps read the level dictionaries,
 * material names and wall polygons that the earlier steps leave in fields. CreateXMLX then puts
 * the four lists together with the settings-driven sections, and SaveXMLX serializes the result.
 * Lengths come from Revit in feet, are converted to millimetres, and are mostly rounded to 0.1 mm
 * with midpoint values rounded away from zero.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using RvtFloorImport.Properties;
using System.Collections.Generic;
using System.Linq;
using RvtFloorImport.DaisySettings;
using GalviNor;
using Autodesk.Revit.UI;
using RvtFloorImport.XMLXObjects;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Plumbing;

namespace RvtFloorImport
{
    /// <summary>
    /// One instance runs one export. The constructor only stores the application and document, and
    /// StartProcess fills the fields as it goes, so the helper methods expect StartProcess to have
    /// reached their step first.
    /// </summary>
    class ExporterXmlx
    {

        UIApplication _uiapp;
        Document _doc;
        /// <summary>
        /// Holds the settings chosen in the dialog. After StartProcess has read them, nearly every
        /// method reads _settingsIO.Settings, including LevelIdx, which selects the level being
        /// designed.
        /// </summary>
        DaisySettingsIO _settingsIO;
        DaisyProductData _prodData;
        /// <summary>
        /// Created only after the dialog returns OK. GetLevels, for the selected level, and
        /// GetSettingCollections call into it, so both must run after StartProcess creates it.
        /// </summary>
        DaisyProductDataInterrogator _dataIntr;
        /// <summary>
        /// Its Levels list is indexed by Settings.LevelIdx to find the selected level's id and
        /// elevation, and GetLevels numbers the exported levels by their position in this list.
        /// </summary>
        GalviNor.LevelFinder _levelFinder;

        /// <summary>
        /// Maps each level id to its 1-based level number string. GetLevels fills it, and it stays
        /// null until then, so GetLevelNumFromID must not be called before GetLevels.
        /// </summary>
        Dictionary<ElementId, string> _levelNumbers = null;
        /// <summary>
        /// Maps each level id to its base height in millimetres, which is the level elevation
        /// multiplied by 1000. GetLevels fills it, and GetLevelElevFromID reads it.
        /// </summary>
        Dictionary<ElementId, decimal> _levelElevations = null;
        /// <summary>
        /// Maps material id to the lowercased material name. GetMaterials fills it, and GetWalls
        /// calls GetMaterials first so that its substring tests and GetFloorDetails can look names
        /// up.
        /// </summary>
        Dictionary<ElementId, string> _materialNames = null;
        /// <summary>
        /// Holds a closed Clipper rectangle for each wall that GetWalls marks Valid. GetWalls
        /// resets it before filling it, and GetFloorOpeningsFromFloors uses it as the subject paths
        /// of its union.
        /// </summary>
        List<List<ClipperLib.IntPoint>> _allWallPolys = null;


        /// <summary>
        /// Stores the handles only. Nothing is read from the model until StartProcess runs.
        /// </summary>
        internal ExporterXmlx(UIApplication uiapp, Document doc)
        {
            _uiapp = uiapp;
            _doc = doc;
        }

        /// <summary>
        /// Runs the whole export and reports each outcome with a message box. A failure to read
        /// product data or user settings shows the error and stops. Cancelling the dialog exits
        /// without any message. If no levels or no walls are found, the user sees "Nothing to
        /// export!".
        /// </summary>
        internal void StartProcess()
        {
            string err = null;

            _prodData = new DaisyProductData();

            _settingsIO = new DaisySettingsIO();

            _levelFinder = new LevelFinder();
            // Levels are read before the dialog opens because the form receives the finder. The
            // LevelIdx chosen there later indexes this same Levels list.
            _levelFinder.GetLevels(_doc, true);

            if (_prodData.ReadAll(out err))
                {
                    if (_settingsIO.ReadUserSettings(out err))
                    {
                        DaisySettingsForm frmSettings = new DaisySettingsForm(_prodData, _settingsIO.Settings, _levelFinder);

                        if (frmSettings.ShowDialog() == DialogResult.OK)
                        {
                            // A failure to save the settings only warns the user. The export still
                            // goes on with the settings held in memory.
                            if (!_settingsIO.WriteUserSettings(out err))
                            {
                                Utils.WarningMsg(err);
                            }

                            // This is created before GetLevels runs because GetLevels asks it for
                            // the decking and ceiling ids of the selected level.
                            _dataIntr = new DaisyProductDataInterrogator(_prodData, _settingsIO.Settings);

                            List<DaisyXMLDataLevelsLevel> levelList = new List<DaisyXMLDataLevelsLevel>();
                            List<DaisyXMLDataEntitiesWallsWall> wallList = new List<DaisyXMLDataEntitiesWallsWall>();

                            int numLevels = 0;
                            int numWalls = 0;
                            int numPipes = 0;
                            int numOpenings = 0;

                            // GetLevels must come first because every later lookup of a level
                            // number or elevation depends on its dictionaries. GetWalls must come
                            // before GetFloorOpenings because it builds _allWallPolys. Zero
                            // openings or zero pipes still produce a file.
                            if ((numLevels = GetLevels(levelList)) > 0)
                            {
                                if ((numWalls = GetWalls(wallList)) > 0)
                                {
                                    List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening> openingList = new List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening>();
                                    numOpenings = GetFloorOpenings(openingList);

                                    List<DaisyXMLDataEntitiesPipesPipe> pipeList = new List<DaisyXMLDataEntitiesPipesPipe>();
                                    numPipes = GetPipes(pipeList);

                                    DaisyXMLData xmlxData = CreateXMLX(wallList, pipeList, levelList, openingList);

                                    // The success message appears only when the file was written.
                                    // The return after it still runs if the save was cancelled or
                                    // failed, so in that case the "Nothing to export!" warning is
                                    // skipped.
                                    if (SaveXMLX(xmlxData))
                                    {
                                        Utils.InfoMsg(string.Format("Exported {0} level{1}, {2} wall{3}, {4} floor opening{5}, and {6} pipe{7}.", numLevels, numLevels.PluralSuffix(), numWalls, numWalls.PluralSuffix(), numOpenings, numOpenings.PluralSuffix(), numPipes, numPipes.PluralSuffix()));
                                    }
                                    return;
                                }
                            }

                            Utils.WarningMsg("Nothing to export!");
                        }
                    }
                    else
                    {
                        Utils.ErrorMsg(err);
                    }
                }
                else
                {
                    Utils.ErrorMsg(err);
                }
        }

        DaisyXMLData CreateXMLX(List<DaisyXMLDataEntitiesWallsWall> wallList,
                                                    List<DaisyXMLDataEntitiesPipesPipe> pipeList,
                                                    List<DaisyXMLDataLevelsLevel> levelList,
                                                    List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening> openingList)
        {
            // Starts from the default object and overwrites its sections. Each Quantity or count
            // string below is the length of the array written next to it, so the two always agree.
            DaisyXMLData xmlxData = DaisyXMLData.CreateDefault();

            GetGeneralDetails(xmlxData);

            GetDesignData(xmlxData);

            // This relies on _dataIntr, which is another reason CreateXMLX can only run after
            // StartProcess has passed the dialog.
            GetSettingCollections(xmlxData);

            // Levels
            xmlxData.Levels.NumberOfLevels = levelList.Count().ToString();
            xmlxData.Levels.Level = levelList.ToArray();

            // Walls
            DaisyXMLDataEntitiesWalls walls = new DaisyXMLDataEntitiesWalls();
            walls.Quantity = wallList.Count().ToString();
            walls.Wall = wallList.ToArray();


            // Floor openings
            DaisyXMLDataEntitiesFloorOpenings floorOpenings = new DaisyXMLDataEntitiesFloorOpenings();
            floorOpenings.Quantity = openingList.Count().ToString();
            floorOpenings.FloorOpening = openingList.ToArray();


            // Pipes
            DaisyXMLDataEntitiesPipes pipes = new DaisyXMLDataEntitiesPipes();
            pipes.Quantity = pipeList.Count().ToString();
            pipes.Pipe = pipeList.ToArray();


            // The three collections are built on their own and attached at the end. An empty list
            // gives an empty array with a Quantity of "0", not a missing element.
            xmlxData.Entities.Walls = walls;
            xmlxData.Entities.FloorOpenings = floorOpenings;
            xmlxData.Entities.Pipes = pipes;

            return xmlxData;
        }

        /// <summary>
        /// Copies the design code, hanger manufacturer, hole oversize and up to four joist centre
        /// spacings from the settings. The *Specified flags follow the XmlSerializer convention, so
        /// a false flag leaves that element out. For example, JoistCentres of [400, 600] writes
        /// Width1 = 400 and Width2 = 600 and omits Width3 and Width4. Any entries beyond the fourth
        /// are not written.
        /// </summary>
        void GetDesignData(DaisyXMLData xmlxData)
        {
            xmlxData.DesignData.Settings.DesignCodeID = _settingsIO.Settings.DesignStandard.ToString();
            xmlxData.DesignData.Settings.DesignHangerManufacturer = _settingsIO.Settings.HangerManufacturer.ToString();
            xmlxData.DesignData.Settings.HoleOversizeAllowance = _settingsIO.Settings.HoleOversize;
            xmlxData.DesignData.Settings.HoleOversizeAllowanceSpecified = true;

            if (_settingsIO.Settings.JoistCentres.Length >= 1)
            {
                xmlxData.DesignData.Spacings.Width1 = _settingsIO.Settings.JoistCentres[0];
                xmlxData.DesignData.Spacings.Width1Specified = true;
            }
            else
                xmlxData.DesignData.Spacings.Width1Specified = false;

            if (_settingsIO.Settings.JoistCentres.Length >= 2)
            {
                xmlxData.DesignData.Spacings.Width2 = _settingsIO.Settings.JoistCentres[1];
                xmlxData.DesignData.Spacings.Width2Specified = true;
            }
            else
                xmlxData.DesignData.Spacings.Width2Specified = false;

            if (_settingsIO.Settings.JoistCentres.Length >= 3)
            {
                xmlxData.DesignData.Spacings.Width3 = _settingsIO.Settings.JoistCentres[2];
                xmlxData.DesignData.Spacings.Width3Specified = true;
            }
            else
                xmlxData.DesignData.Spacings.Width3Specified = false;

            if (_settingsIO.Settings.JoistCentres.Length >= 4)
            {
                xmlxData.DesignData.Spacings.Width4 = _settingsIO.Settings.JoistCentres[3];
                xmlxData.DesignData.Spacings.Width4Specified = true;
            }
            else
                xmlxData.DesignData.Spacings.Width4Specified = false;
        }

        /// <summary>
        /// Returns the total thickness of all compound layers in millimetres, rounded to 0.1. It
        /// also reports a finish thickness and material taken from the first layer only. For layers
        /// of 20, 200 and 15 mm it returns 235.0. If the first layer is Finish1 or Finish2,
        /// finishThickness is 20.0. A null structure or one with no layers gives 0 and "Unknown".
        /// </summary>
        double GetFloorDetails(CompoundStructure cs, out double finishThickness, out string finishMaterial)
        {
            double layerWidth;
            double totalFloorThickness = 0;

            finishThickness = 0;
            finishMaterial = "Unknown";
            
            if (cs != null)
            {
                IList<CompoundStructureLayer> layers = cs.GetLayers();

                if (layers != null && layers.Count > 0)
                {
                    for (int layerIdx = 0; layerIdx < layers.Count; layerIdx++)
                    {
                        CompoundStructureLayer layer = layers[layerIdx];

                        // The layer width is converted from feet to millimetres before it is
                        // added, so the running total stays in millimetres.
                        layerWidth = layer.Width.FeetToMm();
                        totalFloorThickness += layerWidth;

                        // Only the outermost layer, at index 0, can supply the finish. A finish
                        // layer anywhere else still counts toward the total but is not reported.
                        if (layerIdx == 0)
                        {
                            if (layer.Function == MaterialFunctionAssignment.Finish1 || layer.Function == MaterialFunctionAssignment.Finish2)
                            {
                                finishThickness = layer.Width.FeetToMm();
                                finishThickness = Math.Round(finishThickness, 1, MidpointRounding.AwayFromZero);

                                string materialName;

                                // This needs _materialNames to have been filled by GetMaterials.
                                // If the material id is not found, finishMaterial keeps "Unknown".
                                if (_materialNames.TryGetValue(layer.MaterialId, out materialName))
                                {
                                    finishMaterial = materialName;
                                }
                            }
                        }
                    }
                }
            }

            // Rounding happens once, on the sum. Each layer is not rounded before it is added.
            totalFloorThickness = Math.Round(totalFloorThickness, 1, MidpointRounding.AwayFromZero);

            return totalFloorThickness;
        }

        /// <summary>
        /// Collects floor openings for the selected level into openingList and returns the list's
        /// final size. Real Opening elements are tried first. Only when none of them reaches the
        /// stair size does it also derive openings from the holes left between non-structural
        /// floors and walls. Both sources append to the same list, so their DesignIDs continue from
        /// one another.
        /// </summary>
        int GetFloorOpenings(List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening> openingList)
        {
            // The threshold is 9.0 square feet. GetFloorOpeningsFromOpenings compares it directly
            // with areas computed from Revit coordinates in feet, while GetFloorOpeningsFromFloors
            // converts it to Clipper units.
            double minOpeningArea = 9.0;
            bool gotStairOpening = false;

            GetFloorOpeningsFromOpenings(minOpeningArea, openingList, ref gotStairOpening);

            if (gotStairOpening == false)
            {
                // If neither source finds a large opening, gotStairOpening stays false. Every
                // opening found is then written with type "4".
                GetFloorOpeningsFromFloors(minOpeningArea, openingList, ref gotStairOpening);
            }

            return openingList.Count;
        }

        /// <summary>
        /// Finds openings as holes. It merges the top faces of the selected level's non-structural
        /// floors with the rectangles of the valid walls and keeps every inner loop of the merged
        /// region as an opening. It returns the list count afterwards. An exception shows an error,
        /// and any openings already appended stay in the list.
        /// </summary>
        int GetFloorOpeningsFromFloors(double minOpeningArea, List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening> openingList, ref bool gotStairOpening)
        {
            // Starting from the current count makes DesignIDs continue after openings already
            // added from Opening elements.
            int numOpenings = openingList.Count;

            try
            {
                FilteredElementCollector floorCollector = _doc.GetElementsOfType(typeof(Floor), BuiltInCategory.OST_Floors, BuiltInCategory.INVALID);
                ElementFilter designOptionFilter = _doc.GetDesignOptionFilter();

                IList<Element> floorList = floorCollector.WherePasses(designOptionFilter).ToElements();

                // These three values describe the selected level. levelNum is "" if the id is
                // missing from _levelNumbers.
                ElementId selectedFloorLevelId = _levelFinder.Levels[_settingsIO.Settings.LevelIdx].idLevel;
                string levelNum = GetLevelNumFromID(selectedFloorLevelId);
                // The level elevation is multiplied by 1000 to match the millimetre base heights
                // written by GetLevels. For example, 2.7 becomes 2700, and every coordinate of
                // these openings gets that z value.
                decimal levelElev = (decimal)(_levelFinder.Levels[_settingsIO.Settings.LevelIdx].dElevation * 1000);

                // Applying the linear conversion twice turns square feet into square millimetres.
                // The factor of 100 matches Clipper units of one tenth of a millimetre, which the
                // division by 10 below undoes for coordinates, because area scales with the square
                // of 10.
                double minOpeningAreaClipper = RevitUtils.FeetToMm(RevitUtils.FeetToMm(minOpeningArea)) * 100; 

                List<List<ClipperLib.IntPoint>> polyLst = new List<List<ClipperLib.IntPoint>>();

                foreach (Element e in floorList)
                {
                    Floor floor = e as Floor;

                    if (floor != null)
                    {
                        // Only floors hosted on the selected level count, and among them only
                        // those whose structural flag is 0.
                        if (floor.LevelId == selectedFloorLevelId)
                        {
                            Parameter structuralParam = floor.get_Parameter(BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL);

                            if (structuralParam != null && structuralParam.HasValue && structuralParam.AsInteger() == 0) // Omit structurally significant floors
                            {
                                IList<Reference> topRefs = HostObjectUtils.GetTopFaces(floor);

                                // Only the first top face of each floor is used. A face that is
                                // not planar adds no polygons, because GetPolygonsFromFace returns
                                // an empty list for it.
                                if (topRefs.Count >= 1)
                                {
                                    Face topFace = _doc.GetElement(topRefs[0].ElementId).GetGeometryObjectFromReference(topRefs[0]) as Face;

                                    if (topFace != null)
                                    {
                                        polyLst.AddRange(GetPolygonsFromFace(topFace));
                                    }
                                }
                            }
                        }
                    }
                }

                // Both floors and walls are needed. If either list is empty, no openings are
                // derived, and gotStairOpening is unchanged.
                if (polyLst.Count > 0 && _allWallPolys.Count > 0)
                {
                    List<List<ClipperLib.IntPoint>> clippedPolysLst = new List<List<ClipperLib.IntPoint>>();

                    ClipperLib.Clipper clipper = new ClipperLib.Clipper();
                    // Walls are the subject and floors the clip, with both closed. Under a
                    // positive-fill union, overlapping areas merge into solid regions, and any
                    // area enclosed by walls or floor but covered by neither comes out as a hole.
                    clipper.AddPaths(_allWallPolys, ClipperLib.PolyType.ptSubject, true);
                    clipper.AddPaths(polyLst, ClipperLib.PolyType.ptClip, true);

                    clipper.ReverseSolution = false;
                    clipper.Execute(ClipperLib.ClipType.ctUnion, clippedPolysLst, ClipperLib.PolyFillType.pftPositive, ClipperLib.PolyFillType.pftPositive);

                    int numClippedPolys = clippedPolysLst.Count;

                    // Create a new "floor opening" for each of the clipped polygons, but only keep the inner ones!
                    for (int i = 0; i < numClippedPolys; i++)
                    {
                        // Clipper gives outer boundaries of a union one orientation and holes the
                        // other. Only loops where Orientation is false, which are the holes,
                        // become openings.
                        bool polyOrient = ClipperLib.Clipper.Orientation(clippedPolysLst[i]);
                        double polyArea = ClipperLib.Clipper.Area(clippedPolysLst[i]);

                        if (polyOrient == false)
                        {
                            DaisyXMLDataEntitiesFloorOpeningsFloorOpening opening = new DaisyXMLDataEntitiesFloorOpeningsFloorOpening();
                            opening.DesignID = (numOpenings + 1).ToString();
                            opening.LevelNumber = levelNum;
                            opening.Coordinates = new DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates();

                            List<DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate> coordList = new List<DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate>();
                            
                            for (int pt = 0; pt < clippedPolysLst[i].Count; pt++)
                            {
                                // Clipper coordinates are integers in tenths of a millimetre.
                                // Dividing by 10 gives millimetres with one decimal, so 12345
                                // becomes 1234.5.
                                decimal x = ((decimal)(clippedPolysLst[i][pt].X)) / 10;
                                decimal y = ((decimal)(clippedPolysLst[i][pt].Y)) / 10;
                                coordList.Add(new DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate(x, y, levelElev));
                            }

                            // Add initial coordinate again as closing coordinate.
                            coordList.Add(coordList[0]);

                            opening.Coordinates.Coordinate = coordList.ToArray();
                            opening.Coordinates.NumberOfCoordinates = coordList.Count.ToString();

                            // A hole's Clipper area is negative, so Math.Abs is used. Both sides
                            // of the comparison are in squared Clipper units.
                            bool foundStairwell = Math.Abs(polyArea) >= minOpeningAreaClipper;
                            // Openings at or above the threshold take the stairwell type chosen in
                            // the settings. Smaller ones are written as type "4".
                            opening.Type = foundStairwell ? _settingsIO.Settings.StairwellOpeningType.ToString() : "4";
                            gotStairOpening |= foundStairwell;

                            // "2" marks an opening derived from floors. It matches no single Revit
                            // element, so its unique id is left empty.
                            opening.adf_RevitType = "2"; // Floor opening;
                            opening.adf_RevitUniqueId = "";

                            openingList.Add(opening);
                            numOpenings++;
                        }
                    }

                    // The counter is re-synced with the list, which also serves as the return
                    // value.
                    numOpenings = openingList.Count;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the floor scan. Openings appended before it stay in the list,
                // and numOpenings already counts them.
                Utils.ErrorMsg(string.Format("Error retrieving floors.\n{0}", ex.Message));
            }

            return numOpenings;
        }

        /// <summary>
        /// Adds shaft openings that pass through the selected level, and floor-hosted openings on
        /// non-structural floors of that level, with the boundary in millimetres at the level's
        /// elevation. It returns the list count. Any opening of at least minOpeningArea square feet
        /// sets gotStairOpening.
        /// </summary>
        int GetFloorOpeningsFromOpenings(double minOpeningArea, List<DaisyXMLDataEntitiesFloorOpeningsFloorOpening> openingList, ref bool gotStairOpening)
        {
            int numOpenings = openingList.Count;

            try
            {
                // Collects both shaft openings and floor openings in a single query.
                FilteredElementCollector opngCollector = _doc.GetElementsOfType(typeof(Opening), BuiltInCategory.OST_ShaftOpening, BuiltInCategory.OST_FloorOpening);
                ElementFilter designOptionFilter = _doc.GetDesignOptionFilter();
                
                IList<Element> opngList = opngCollector.WherePasses(designOptionFilter).ToElements();

                // The elevation is converted to millimetres, as in GetLevels, so it can be
                // compared with the millimetre base and top heights below.
                decimal levelElev = (decimal)(_levelFinder.Levels[_settingsIO.Settings.LevelIdx].dElevation * 1000);
                ElementId levelId = _levelFinder.Levels[_settingsIO.Settings.LevelIdx].idLevel;
                string levelNum = GetLevelNumFromID(levelId);

                foreach (Element e in opngList)
                {
                    Opening opening = e as Opening;

                    if (opening != null)
                    {
                        bool bAdd = false;
                        int openingType = -1;

                        // An opening with a level is handled as a shaft. Its base is its level
                        // elevation plus the base offset, and its top adds the user height. Both
                        // parameters must exist and have values, or the opening is not added.
                        if (opening.LevelId != ElementId.InvalidElementId)
                        {
                            // This returns 0 when the opening's level is not in _levelElevations.
                            decimal baseHeight = GetLevelElevFromID(opening.LevelId);

                            Parameter baseOffset = opening.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET);
                            Parameter height = opening.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM);

                            if (baseOffset != null && height != null && baseOffset.HasValue && height.HasValue)
                            {
                                baseHeight += (decimal)RevitUtils.FeetToMm(baseOffset.AsDouble());
                                decimal topHeight = baseHeight + (decimal)RevitUtils.FeetToMm(height.AsDouble());

                                // The shaft must start below the selected level and reach it or go
                                // past it. For example, a base of 0 and a height of 3000 give a
                                // top of 3000, which is added for a level at 2700. A shaft whose
                                // base is at 2700 is not added.
                                if (baseHeight < levelElev && topHeight >= levelElev)
                                {
                                    bAdd = true;
                                    openingType = 0;     // Shaft opening
                                }
                            }
                        }
                        else if (opening.Host != null && opening.Host is Floor)
                        {
                            // An opening without a level but hosted by a floor is taken only when
                            // that floor is on the selected level and its structural flag is 0.
                            // Openings with neither a level nor a floor host are skipped.
                            Floor floor = opening.Host as Floor;

                            if (floor.LevelId == levelId)       // Consider only those that belong to the current level
                            {
                                Parameter structuralParam = floor.get_Parameter(BuiltInParameter.FLOOR_PARAM_IS_STRUCTURAL);

                                if (structuralParam != null && structuralParam.HasValue && structuralParam.AsInteger() == 0) // Omit structurally significant floors
                                {
                                    bAdd = true;
                                    openingType = 1;     // Floor opening
                                }
                            }
                        }
                        
                        if (bAdd)
                        {
                            DaisyXMLDataEntitiesFloorOpeningsFloorOpening xmlOpening = new DaisyXMLDataEntitiesFloorOpeningsFloorOpening();
                            // IDs continue from however many openings the list already holds,
                            // counting from 1.
                            xmlOpening.DesignID = (numOpenings + 1).ToString();
                            xmlOpening.LevelNumber = levelNum;
                            xmlOpening.Coordinates = new DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates();

                            List<DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate> coordList = new List<DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate>();
                            List<XYZ> openingVertices = new List<XYZ>();


                            // Opening boundary could be a rectangle?
                            if (opening.IsRectBoundary)
                            {
                                // BoundaryRect gives two opposite corners. They are expanded to
                                // four corners plus the start point again, all at the first
                                // corner's Z. For example, (0,0) and (2,3) become (0,0), (2,0),
                                // (2,3), (0,3), (0,0).
                                XYZ pt1 = opening.BoundaryRect[0];
                                XYZ pt2 = opening.BoundaryRect[1];

                                openingVertices.Add(pt1);
                                openingVertices.Add(new XYZ(pt2.X, pt1.Y, pt1.Z));
                                openingVertices.Add(new XYZ(pt2.X, pt2.Y, pt1.Z));
                                openingVertices.Add(new XYZ(pt1.X, pt2.Y, pt1.Z));
                                openingVertices.Add(pt1);       // Close the rectangle.
                            }
                            else
                            {
                                int openingCrvCount = opening.BoundaryCurves.Size;

                                // Curves are walked in order. The first point is taken only from
                                // the first curve, and later curves skip their start point so
                                // that shared endpoints are not added twice.
                                for (int crv = 0; crv < openingCrvCount; crv++) 
                                {
                                    Curve openingCrv = opening.BoundaryCurves[crv];

                                    // Unbound curves are skipped, so their points are missing from
                                    // the boundary.
                                    if (openingCrv.IsBound)
                                    {
                                        IList<XYZ> openingPts = openingCrv.Tessellate();

                                        if (crv == 0)
                                        {
                                            openingVertices.Add(openingPts[0]);
                                        }

                                        for (int pt = 1; pt < openingPts.Count; pt++)
                                        {
                                            openingVertices.Add(openingPts[pt]);
                                        }
                                    }
                                }
                            }

                            // Only X and Y come from the vertex, converted to millimetres and
                            // rounded to 0.1. Z is the selected level's elevation for every point.
                            for (int pt = 0; pt < openingVertices.Count; pt++)
                            {
                                decimal x = Math.Round((decimal)RevitUtils.FeetToMm(openingVertices[pt].X), 1, MidpointRounding.AwayFromZero);
                                decimal y = Math.Round((decimal)RevitUtils.FeetToMm(openingVertices[pt].Y), 1, MidpointRounding.AwayFromZero);
                                coordList.Add(new DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate(x, y, levelElev));
                            }

                            // The area is computed from the unconverted vertices in feet, which is
                            // why it is compared directly with the 9.0 square-foot threshold.
                            double openingArea = ListXYZExtensions.GetSignedPolygonArea(openingVertices);

                            bool foundStairwell = Math.Abs(openingArea) >= minOpeningArea;
                            xmlOpening.Type = foundStairwell ? _settingsIO.Settings.StairwellOpeningType.ToString() : "4";
                            gotStairOpening |= foundStairwell;

                            // A positive signed area causes the coordinate list to be reversed, so
                            // openings from Opening elements are written with the winding that
                            // gives a non-positive area. The vertex list and the area used above
                            // are left as they were.
                            if (openingArea > 0)
                            {
                                coordList.Reverse();
                            }

                            xmlOpening.Coordinates.Coordinate = coordList.ToArray();
                            xmlOpening.Coordinates.NumberOfCoordinates = coordList.Count.ToString();
                            // "0" is a shaft and "1" is a floor-hosted opening. Openings derived
                            // from floors use "2".
                            xmlOpening.adf_RevitType = openingType.ToString();
                            xmlOpening.adf_RevitUniqueId = opening.UniqueId;

                            openingList.Add(xmlOpening);
                            numOpenings++;
                        }
                    }
                }

                // The counter is re-synced with the list, which holds openings from both passes.
                numOpenings = openingList.Count;
            }
            catch (Exception ex)
            {
                // An exception ends the scan. Openings already appended remain, and numOpenings
                // already counts them.
                Utils.ErrorMsg(string.Format("Error retrieving shaft openings.\n{0}", ex.Message));
            }

            return numOpenings;
        }

        /// <summary>
        /// Fills the general details from the project information and the settings. Client and
        /// house type are written only when Revit supplies them, so otherwise the defaults from
        /// CreateDefault stay.
        /// </summary>
        void GetGeneralDetails(DaisyXMLData xmlxData)
        {
            ProjectInfo projInfo = _doc.ProjectInformation;

            if (projInfo != null)
            {
                if (projInfo.ClientName != null)
                {
                    xmlxData.Details.General.Client = projInfo.ClientName;
                }

                Parameter jobNumberParam = projInfo.get_Parameter(BuiltInParameter.PROJECT_NUMBER);
                jobNumberParam = projInfo.get_Parameter(BuiltInParameter.PROJECT_NAME);

                // The house type is read from the AUTO_PROJECT_APPROVED_BY_2 built-in parameter
                // and written only if that parameter has a value.
                Parameter houseTypeParam = projInfo.get_Parameter(BuiltInParameter.AUTO_PROJECT_APPROVED_BY_2);

                if (houseTypeParam != null && houseTypeParam.HasValue)
                {
                    xmlxData.Details.General.HouseType = houseTypeParam.AsString();
                }
            }

            // A FloorLevel setting of 0 writes "Ground". Any other value writes "Upper".
            xmlxData.Details.General.FloorLevel = (_settingsIO.Settings.FloorLevel == 0) ? "Ground" : "Upper";

            // "fr" maps to "7" and "es" to "5". "en", any other code and null all fall to the
            // default and give "0".
            switch (_settingsIO.Settings.Language)
            {
                case "fr":
                    xmlxData.Details.Language = "7";
                    break;

                case "es":
                    xmlxData.Details.Language = "5";
                    break;

                case "en":
                default:
                    xmlxData.Details.Language = "0";
                    break;
            }

            xmlxData.Details.Region = _settingsIO.Settings.Region.ToString();
            xmlxData.Details.Units = _settingsIO.Settings.Units.ToString();
        }

        /// <summary>
        /// Writes one entry per level found by the finder, numbered from 1 in list order, and fills
        /// _levelNumbers and _levelElevations. Only the level at Settings.LevelIdx gets the design
        /// settings. Every other level is written as a void. It returns the number of levels
        /// mapped.
        /// </summary>
        int GetLevels(List<DaisyXMLDataLevelsLevel> levelList)
        {
            _levelNumbers = new Dictionary<ElementId, string>();
            _levelElevations = new Dictionary<ElementId, decimal>();

            for (int i = 0; i < _levelFinder.Levels.Count; i++)
            {
                LevelInfo lvlInfo = _levelFinder.Levels[i];
                DaisyXMLDataLevelsLevel xmlLevel = DaisyXMLDataLevelsLevel.CreateDefault();

                xmlLevel.LevelTitle = lvlInfo.sName;

                xmlLevel.LevelNumber = (i + 1).ToString();

                // The elevation is multiplied by 1000 for millimetres, so an elevation of 3.0
                // gives a BaseHeight of 3000. Wall and opening code reads these values back
                // through _levelElevations.
                xmlLevel.BaseHeight = ((decimal)lvlInfo.dElevation) * 1000;

                xmlLevel.Height = 0;
                xmlLevel.DeckVoid = 0;
                xmlLevel.DeckVoidSpecified = false;
                xmlLevel.adf_RevitUniqueId = lvlInfo.sUniqueId;

                // The selected level carries the floor, performance, deflection, decking, ceiling
                // and screed settings. The decking and ceiling ids come from _dataIntr.
                if (_settingsIO.Settings.LevelIdx == i)
                {
                    xmlLevel.FloorLevel = _settingsIO.Settings.FloorLevel.ToString();
                    xmlLevel.LevelVoid = "0";

                    xmlLevel.GeneralSettings.Application = _settingsIO.Settings.BuildingApplication.ToString();
                    xmlLevel.GeneralSettings.FloorPerformance = (decimal)_settingsIO.Settings.FloorPerfLevel;
                    xmlLevel.GeneralSettings.FloorPerformanceSpecified = true;
                    xmlLevel.GeneralSettings.DeflectionLimit = _settingsIO.Settings.VoluntaryDefLimit;
                    xmlLevel.GeneralSettings.DeflectionLimitSpecified = true;

                    xmlLevel.VibrationSettings.DeckingID = _dataIntr.GetDeckingId().ToString();
                    xmlLevel.VibrationSettings.DeckFixing = _settingsIO.Settings.DeckingFixity.ToString();
                    // A ceiling fixity of 0 means the ceiling is included. A screed thickness
                    // above 0 turns the screed on.
                    xmlLevel.VibrationSettings.IncludeCeiling = (_settingsIO.Settings.CeilingFixity == 0) ? "1" : "0";
                    xmlLevel.VibrationSettings.CeilingID = _dataIntr.GetCeilingId().ToString();
                    xmlLevel.VibrationSettings.IncludeScreed = (_settingsIO.Settings.ScreedToppingThickness > 0) ? "1" : "0";
                    xmlLevel.VibrationSettings.ScreedThickness = _settingsIO.Settings.ScreedToppingThickness;
                    xmlLevel.VibrationSettings.ScreedThicknessSpecified = true;
                }
                else
                {
                    // Levels that are not selected are marked as voids and carry no design
                    // settings.
                    xmlLevel.FloorLevel = "0";
                    xmlLevel.LevelVoid = "1";
                }
                
                levelList.Add(xmlLevel);

                // Dictionary.Add throws on a duplicate level id, and neither this method nor
                // StartProcess catches the exception.
                _levelNumbers.Add(lvlInfo.idLevel, xmlLevel.LevelNumber);
                _levelElevations.Add(lvlInfo.idLevel, xmlLevel.BaseHeight);
            }

            return _levelNumbers.Count;
        }

        /// <summary>
        /// Returns the level's base height in millimetres, or 0 when the id is unknown.
        /// InvalidElementId is one such unknown id.
        /// </summary>
        decimal GetLevelElevFromID(ElementId levelId)
        {
            decimal elevation;

            if (!_levelElevations.TryGetValue(levelId, out elevation))
                elevation = 0;

            return elevation;
        }

        /// <summary>
        /// Returns the 1-based level number string, or "" when the id is not one of the finder's
        /// levels.
        /// </summary>
        string GetLevelNumFromID(ElementId levelId)
        {
            string levelNumber;

            if (!_levelNumbers.TryGetValue(levelId, out levelNumber))
                levelNumber = "";

            return levelNumber;
        }

        /// <summary>
        /// Rebuilds _materialNames from every Material in the document and returns how many it
        /// holds. On an exception it shows an error and keeps the entries added so far.
        /// </summary>
        int GetMaterials()
        {
            _materialNames = new Dictionary<ElementId, string>();

            try
            {
                FilteredElementCollector matCollector = _doc.GetElementsOfType(typeof(Material), BuiltInCategory.INVALID, BuiltInCategory.INVALID);

                IList<Element> matList = matCollector.ToElements();

                foreach (Element e in matList)
                {
                    Material material = e as Material;

                    if (material != null)
                    {
                        // Names are lowercased so that GetWalls can test for "masonry" and
                        // "timber" without regard to case.
                        _materialNames.Add(material.Id, material.Name.ToLower());
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ErrorMsg(string.Format("Error retrieving materials.\n{0}", ex.Message));
            }

            return _materialNames.Count;
        }

        /// <summary>
        /// Exports every straight pipe in the active design options, on every level, with both
        /// ends, its size and its lowest point in millimetres. It returns how many pipes were
        /// added. DesignIDs run from 1 in collection order.
        /// </summary>
        int GetPipes(List<DaisyXMLDataEntitiesPipesPipe> pipeList)
        {
            int numPipes = 0;

            try
            {
                FilteredElementCollector pipeCollector = _doc.GetElementsOfType(typeof(Pipe), BuiltInCategory.OST_PipeCurves, BuiltInCategory.INVALID);
                ElementFilter designOptionFilter = _doc.GetDesignOptionFilter();
                IList<Element> pipeListAll = pipeCollector.WherePasses(designOptionFilter).ToElements();

                foreach (Element e in pipeListAll)
                {
                    Pipe pipe = e as Pipe;

                    if (pipe != null)
                    {
                        LocationCurve pipeLocCurve = pipe.Location as LocationCurve;

                        if (pipeLocCurve != null)
                        {
                            // Only pipes whose location is a Line are exported. Pipes on any other
                            // curve are skipped without a message.
                            Line pipeLine = pipeLocCurve.Curve as Line;

                            if (pipeLine != null)
                            {
                                DaisyXMLDataEntitiesPipesPipe daisyPipe = new DaisyXMLDataEntitiesPipesPipe();

                                XYZ pt1 = pipeLine.GetEndPoint(0);
                                XYZ pt2 = pipeLine.GetEndPoint(1);

                                // Each coordinate is converted to millimetres and then rounded to
                                // 0.1. The same two steps repeat for every end coordinate.
                                daisyPipe.Point1_x = (decimal)RevitUtils.FeetToMm(pt1.X);
                                daisyPipe.Point1_x = Math.Round(daisyPipe.Point1_x, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point1_xSpecified = true;

                                daisyPipe.Point1_y = (decimal)RevitUtils.FeetToMm(pt1.Y);
                                daisyPipe.Point1_y = Math.Round(daisyPipe.Point1_y, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point1_ySpecified = true;

                                daisyPipe.Point1_z = (decimal)RevitUtils.FeetToMm(pt1.Z);
                                daisyPipe.Point1_z = Math.Round(daisyPipe.Point1_z, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point1_zSpecified = true;

                                daisyPipe.Point2_x = (decimal)RevitUtils.FeetToMm(pt2.X);
                                daisyPipe.Point2_x = Math.Round(daisyPipe.Point2_x, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point2_xSpecified = true;

                                daisyPipe.Point2_y = (decimal)RevitUtils.FeetToMm(pt2.Y);
                                daisyPipe.Point2_y = Math.Round(daisyPipe.Point2_y, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point2_ySpecified = true;

                                daisyPipe.Point2_z = (decimal)RevitUtils.FeetToMm(pt2.Z);
                                daisyPipe.Point2_z = Math.Round(daisyPipe.Point2_z, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.Point2_zSpecified = true;

                                // Width and Depth are both set to the pipe diameter.
                                daisyPipe.Type = "0";
                                daisyPipe.Width = (decimal)RevitUtils.FeetToMm(pipe.Diameter);
                                daisyPipe.Width = Math.Round(daisyPipe.Width, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.WidthSpecified = true;

                                daisyPipe.Depth = (decimal)RevitUtils.FeetToMm(pipe.Diameter);
                                daisyPipe.Depth = Math.Round(daisyPipe.Depth, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.DepthSpecified = true;

                                // Height is the lower of the two end elevations. For ends at z
                                // 2500.0 and 2480.5 it is 2480.5, so rounding again changes
                                // nothing.
                                daisyPipe.Height = Math.Min(daisyPipe.Point1_z, daisyPipe.Point2_z);
                                daisyPipe.Height = Math.Round(daisyPipe.Height, 1, MidpointRounding.AwayFromZero);
                                daisyPipe.HeightSpecified = true;

                                // The level number is "" when the pipe's reference level is not
                                // one of the exported levels.
                                daisyPipe.LevelNumber = GetLevelNumFromID(pipe.ReferenceLevel.Id);

                                numPipes++;
                                daisyPipe.DesignID = numPipes.ToString();
                                daisyPipe.adf_RevitUniqueId = pipe.UniqueId;

                                pipeList.Add(daisyPipe);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Pipes added before it stay in pipeList, and
                // numPipes counts them.
                Utils.ErrorMsg(string.Format("Error retrieving pipes.\n{0}", ex.Message));
            }

            return numPipes;
        }

        /// <summary>
        /// Builds a closed four-corner outline around a wall's centre line and appends it to
        /// _allWallPolys. Half the overall thickness is set off on either side of each end, using
        /// angles 90 degrees either side of the direction from Point1 to Point2. GetWalls calls it
        /// only for valid walls, before the thicknesses are rounded.
        /// </summary>
        void GetPolygonFromWall(DaisyXMLDataEntitiesWallsWall wall)
        {
            List<ClipperLib.IntPoint> wallPoly = new List<ClipperLib.IntPoint>();

            // Wall points are already in millimetres. XYZ2IntPt with true keeps
            // millimetres and only scales, while floor faces pass false because they are still in
            // feet. The two calls must end up in the same Clipper units, or the union in
            // GetFloorOpeningsFromFloors will not line up.
            XYZ pt1 = new XYZ((double)wall.Point1_x, (double)wall.Point1_y, 0);
            XYZ pt2 = new XYZ((double)wall.Point2_x, (double)wall.Point2_y, 0);
            double wallAngle = pt1.Angle(pt2);
            double rightAngle = Math.PI / 2;
            double halfThickness = ((double)wall.OverallThickness) / 2;

            // Start of wall

            // Pt1
            XYZ pt = pt1.Polar(wallAngle + rightAngle, halfThickness);
            // The corners go start-left, start-right, end-right, end-left, so the outline runs
            // around the rectangle without crossing itself.
            wallPoly.Add(Utils.XYZ2IntPt(pt, true));

            pt = pt1.Polar(wallAngle - rightAngle, halfThickness);
            wallPoly.Add(Utils.XYZ2IntPt(pt, true));

            // Pt2
            pt = pt2.Polar(wallAngle - rightAngle, halfThickness);
            wallPoly.Add(Utils.XYZ2IntPt(pt, true));

            pt = pt2.Polar(wallAngle + rightAngle, halfThickness);
            wallPoly.Add(Utils.XYZ2IntPt(pt, true));

            // Repeating the first corner closes the outline before it is stored.
            wallPoly.Add(wallPoly[0]);

            _allWallPolys.Add(wallPoly);
        }

        /// <summary>
        /// Turns each edge loop of a planar face into one Clipper polygon in face order. This
        /// includes the outer boundary and any inner loops. A face that is not planar gives an
        /// empty list.
        /// </summary>
        List<List<ClipperLib.IntPoint>> GetPolygonsFromFace(Face topFace)
        {
            List<List<ClipperLib.IntPoint>> polygons = new List<List<ClipperLib.IntPoint>>();

            PlanarFace planarTopFace = topFace as PlanarFace;

            if (null != planarTopFace)
            {
                EdgeArrayArray edgeArrayArray = planarTopFace.EdgeLoops;

                foreach (EdgeArray eArray in edgeArrayArray)
                {
                    List<XYZ> verts = new List<XYZ>();
                    // The first edge of each loop contributes all of its tessellated points. Later
                    // edges skip their shared starting point, so each joint appears once.
                    bool bFirstPass = true;
                    int start;

                    foreach (Edge edge in eArray)
                    {
                        IList<XYZ> edgeTess = edge.Tessellate();

                        if (bFirstPass)
                        {
                            start = 0;
                            bFirstPass = false;
                        }
                        else
                        {
                            start = 1;
                        }

                        // An edge whose first face is not this top face is walked backwards so
                        // that it joins the previous edge head to tail. In that case the start
                        // value drops the last tessellated point, which is the end shared with the
                        // previous edge.
                        PlanarFace connectedFace = edge.GetFace(0) as PlanarFace;

                        if (connectedFace != null && !planarTopFace.PlanarFacesEqual(connectedFace))
                        {
                            for (int pt = (edgeTess.Count - start - 1); pt >= 0; pt--)
                            {
                                verts.Add(edgeTess[pt]);
                            }
                        }
                        else
                        {
                            for (int pt = start; pt < edgeTess.Count; pt++)
                            {
                                verts.Add(edgeTess[pt]);
                            }
                        }
                    }

                    // Loops with fewer than three points enclose no area and are dropped.
                    if (verts.Count >= 3)
                    {
                        List<ClipperLib.IntPoint> poly = new List<ClipperLib.IntPoint>(verts.Count);

                        for (int i = 0; i < verts.Count; i++)
                        {
                            poly.Add(Utils.XYZ2IntPt(verts[i], false));
                        }

                        polygons.Add(poly);
                    }
                }
            }

            return polygons;
        }

        /// <summary>
        /// Fills the joist, beam and rimboard collections and the decking product from the settings
        /// and _dataIntr. All three depths use the JoistDepth setting.
        /// </summary>
        void GetSettingCollections(DaisyXMLData xmlxData)
        {
            // Joist products
            xmlxData.SettingCollections.Joists.Depth = (decimal)_settingsIO.Settings.JoistDepth;
            xmlxData.SettingCollections.Joists.DepthSpecified = true;

            // Each product array and its Quantity string come from the same list, so the count
            // matches the array.
            List<DaisyXMLDataSettingCollectionsJoistsProductsProduct> joists = _dataIntr.GetJoists();
            xmlxData.SettingCollections.Joists.Products.Product = joists.ToArray();
            xmlxData.SettingCollections.Joists.Products.Quantity = joists.Count().ToString();


            // Beam products
            xmlxData.SettingCollections.Beams.Depth = (decimal)_settingsIO.Settings.JoistDepth;
            xmlxData.SettingCollections.Beams.DepthSpecified = true;

            List<DaisyXMLDataSettingCollectionsBeamsProductsProduct> beams = _dataIntr.GetBeams();
            xmlxData.SettingCollections.Beams.Products.Product = beams.ToArray();
            xmlxData.SettingCollections.Beams.Products.Quantity = beams.Count().ToString();


            // Rimboard products
            xmlxData.SettingCollections.Rimboards.Depth = (decimal)_settingsIO.Settings.JoistDepth;
            xmlxData.SettingCollections.Rimboards.DepthSpecified = true;

            List<DaisyXMLDataSettingCollectionsRimboardsProductsProduct> rimboards = _dataIntr.GetRimboards();
            xmlxData.SettingCollections.Rimboards.Products.Product = rimboards.ToArray();
            xmlxData.SettingCollections.Rimboards.Products.Quantity = rimboards.Count().ToString();


            // Decking product
            xmlxData.SettingCollections.Decking.Required = "1";     // Required

            // Decking is always marked required, and its product code comes from the interrogator.
            xmlxData.SettingCollections.Decking.Product = new DaisyXMLDataSettingCollectionsDeckingProduct();
            xmlxData.SettingCollections.Decking.Product.ProductID = _dataIntr.GetDeckingProductCode();
        }

        /// <summary>
        /// Exports every wall with a straight location line and readable base, offset and height
        /// parameters, on every level. Each wall gets skin and finish thicknesses, a construction
        /// type and its top elevation. Walls that cross the band from the underside of the decking
        /// and joists up to the selected level are marked Valid and added to _allWallPolys. It
        /// returns how many walls were added. An exception ends the loop and keeps the walls
        /// already added.
        /// </summary>
        int GetWalls(List<DaisyXMLDataEntitiesWallsWall> wallList)
        {
            int numWalls = 0;

            try
            {
                // Material names must be loaded before layer materials are tested below.
                GetMaterials();

                decimal levelElevation = (decimal)(_levelFinder.Levels[_settingsIO.Settings.LevelIdx].dElevation * 1000);

                // This is the underside of the floor zone. For a level at 2700 with 22 mm decking
                // and 240 mm joists, boundLow is 2438.
                decimal boundLow = levelElevation - (decimal)(_settingsIO.Settings.DeckingThickness + _settingsIO.Settings.JoistDepth);

                // One inch in feet. It is compared with Revit layer widths, which are also in
                // feet.
                double minWidth = 1.0 / 12.0;

                // The polygon list is reset so that a second call starts from an empty set.
                _allWallPolys = new List<List<ClipperLib.IntPoint>>();

                FilteredElementCollector wallCollector = _doc.GetElementsOfType(typeof(Wall), BuiltInCategory.OST_Walls, BuiltInCategory.INVALID);
                ElementFilter designOptionFilter = _doc.GetDesignOptionFilter();

                IList<Element> wallListAll = wallCollector.WherePasses(designOptionFilter).ToElements();

                foreach (Element e in wallListAll)
                {
                    Wall wall = e as Wall;

                    if (wall != null)
                    {
                        DaisyXMLDataEntitiesWallsWall daisyWall = new DaisyXMLDataEntitiesWallsWall();

                        // The level number is "" when the wall's level is not one of the exported
                        // levels.
                        daisyWall.LevelNumber = GetLevelNumFromID(wall.LevelId);

                        // Interior walls get type "1". Exterior walls and every other wall
                        // function get "0".
                        switch (wall.WallType.Function)
                        {
                            case WallFunction.Interior:
                                daisyWall.Type = "1";
                                break;

                            case WallFunction.Exterior:
                            default:
                                daisyWall.Type = "0";
                                break;
                        }


                        // Only a straight location line sets the end points. Otherwise
                        // Point1_xSpecified stays false, and the wall is dropped at the next
                        // check.
                        LocationCurve wallCurve = wall.Location as LocationCurve;

                        if (wallCurve != null)
                        {
                            Line wallLine = wallCurve.Curve as Line;

                            if (wallLine != null)
                            {
                                XYZ wallPt1 = wallLine.GetEndPoint(0);
                                XYZ wallPt2 = wallLine.GetEndPoint(1);

                                daisyWall.Point1_x = (decimal)RevitUtils.FeetToMm(wallPt1.X);
                                daisyWall.Point1_xSpecified = true;

                                daisyWall.Point1_y = (decimal)RevitUtils.FeetToMm(wallPt1.Y);
                                daisyWall.Point1_ySpecified = true;

                                // Z is set here but is replaced further down by the wall's top
                                // elevation.
                                daisyWall.Point1_z = (decimal)RevitUtils.FeetToMm(wallPt1.Z);
                                daisyWall.Point1_zSpecified = true;

                                daisyWall.Point2_x = (decimal)RevitUtils.FeetToMm(wallPt2.X);
                                daisyWall.Point2_xSpecified = true;

                                daisyWall.Point2_y = (decimal)RevitUtils.FeetToMm(wallPt2.Y);
                                daisyWall.Point2_ySpecified = true;

                                daisyWall.Point2_z = (decimal)RevitUtils.FeetToMm(wallPt2.Z);
                                daisyWall.Point2_zSpecified = true;
                            }
                        }


                        // Layers before the first insulation layer count as the outer skin, and
                        // layers after it as the inner skin. Insulation layers count toward
                        // neither.
                        bool afterInsulation = false;

                        CompoundStructure wallCS = wall.WallType.GetCompoundStructure();

                        if (daisyWall.Point1_xSpecified == true)
                        {
                            if (wallCS != null)
                            {
                                double extFinishWidth = 0;
                                double intFinishWidth = 0;


                                IList<CompoundStructureLayer> layers = wallCS.GetLayers();

                                // A wall made of a single layer one inch thick or thinner is
                                // skipped. Any wall with several layers, or a single thicker
                                // layer, is processed.
                                if ((layers.Count != 1) || (layers[0].Width > minWidth))
                                {

                                    for (int i = 0; i < layers.Count; i++)
                                    {
                                        CompoundStructureLayer layer = layers[i];

                                        if (layer.Function == MaterialFunctionAssignment.Insulation)
                                        {
                                            afterInsulation = true;
                                        }
                                        else
                                        {
                                            if (afterInsulation == false)
                                            {
                                                daisyWall.OuterSkinThickness += (decimal)RevitUtils.FeetToMm(layer.Width);
                                            }
                                            else
                                            {
                                                daisyWall.InnerSkinThickness += (decimal)RevitUtils.FeetToMm(layer.Width);
                                            }

                                            if (layers.Count > 1)
                                            {
                                                // Only the first and last layers of a multi-layer
                                                // wall can count as finishes. The layers run from
                                                // exterior to interior, and a finish layer thicker
                                                // than an inch is ignored.
                                                if (i == 0)
                                                {
                                                    if (layer.Function == MaterialFunctionAssignment.Finish1 || layer.Function == MaterialFunctionAssignment.Finish2)
                                                    {
                                                        if (layer.Width <= minWidth)
                                                        {
                                                            extFinishWidth = RevitUtils.FeetToMm(layer.Width);
                                                        }
                                                    }
                                                }
                                                else if (i == layers.Count - 1)
                                                {
                                                    if (layer.Function == MaterialFunctionAssignment.Finish1 || layer.Function == MaterialFunctionAssignment.Finish2)
                                                    {
                                                        if (layer.Width <= minWidth)
                                                        {
                                                            intFinishWidth = RevitUtils.FeetToMm(layer.Width);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Construction defaults to "0" before the layer's material
                                        // is checked.
                                        if (string.IsNullOrWhiteSpace(daisyWall.WallConstruction))
                                        {
                                            daisyWall.WallConstruction = "0";
                                        }

                                        string materialName;

                                        // Each layer whose lowercased material name contains
                                        // "masonry" sets "0", and each containing "timber" sets
                                        // "1", so the last matching layer decides. For example, a
                                        // masonry layer followed by a timber layer gives "1".
                                        if (_materialNames.TryGetValue(layer.MaterialId, out materialName))
                                        {
                                            if (materialName.Contains("masonry"))
                                            {
                                                daisyWall.WallConstruction = "0";
                                            }
                                            else if (materialName.Contains("timber"))
                                            {
                                                daisyWall.WallConstruction = "1";
                                            }
                                        }
                                    }


                                    // The overall thickness is the full wall width, so it also
                                    // includes insulation that neither skin counted.
                                    daisyWall.OverallThickness = (decimal)RevitUtils.FeetToMm(wall.Width);

                                    // singleSkin is true when the wall is wider than the two skins
                                    // together, as happens when an insulation layer was excluded
                                    // from both.
                                    bool singleSkin = daisyWall.OverallThickness > daisyWall.OuterSkinThickness + daisyWall.InnerSkinThickness;

                                    if (singleSkin == false)
                                    {
                                        // With no insulation, every layer went to the outer skin.
                                        // In that case the total is moved to the inner skin. For
                                        // example, layers of 15 and 100 mm give an outer skin of 0
                                        // and an inner skin of 115.
                                        if (RevitUtils.IsZero((double)daisyWall.InnerSkinThickness))
                                        {
                                            daisyWall.InnerSkinThickness = daisyWall.OuterSkinThickness;
                                            daisyWall.OuterSkinThickness = 0;
                                        }
                                    }


                                    // Exterior walls get "0" when singleSkin is true and "1"
                                    // otherwise. All other walls get "5" or "2".
                                    if (daisyWall.Type == "0")
                                    {
                                        daisyWall.WallConstructionType = ((singleSkin == true) ? "0" : "1");
                                    }
                                    else
                                    {
                                        daisyWall.WallConstructionType = ((singleSkin == true) ? "5" : "2");
                                    }


                                    // External side (NOT flipped => left face = external)
                                    if (wall.Flipped)
                                        daisyWall.ExternalSide = "2";
                                    else
                                        daisyWall.ExternalSide = "0";


                                    // GetWallJustification returns 1 for every wall.
                                    daisyWall.Justification = GetWallJustification(wall).ToString();

                                    Parameter wallLevelIdParam = wall.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT);
                                    Parameter wallBaseOffsetParam = wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET);
                                    Parameter wallHeightParam = wall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM);

                                    // A wall is written only when both ends are set and the base
                                    // constraint, base offset and user height parameters all exist
                                    // and have values. Walls failing this check are skipped
                                    // without a message.
                                    if ((daisyWall.Point1_xSpecified == true) && 
                                        (daisyWall.Point2_xSpecified == true) &&
                                        (wallLevelIdParam != null) && (wallBaseOffsetParam != null) && (wallHeightParam != null)
                                        && wallLevelIdParam.HasValue && wallBaseOffsetParam.HasValue && wallHeightParam.HasValue)
                                    {
                                        decimal height = (decimal)Math.Round(wallHeightParam.AsDouble().FeetToMm(), 1, MidpointRounding.AwayFromZero);

                                        daisyWall.Height = height;
                                        daisyWall.HeightSpecified = true;

                                        // The base constraint level's elevation is in millimetres,
                                        // or 0 if that level is not among the exported ones.
                                        ElementId wallLevelId = wallLevelIdParam.AsElementId();
                                        decimal baseHeight = GetLevelElevFromID(wallLevelId);
                                        decimal wallBaseOffset = (decimal)Math.Round(wallBaseOffsetParam.AsDouble().FeetToMm(), 1, MidpointRounding.AwayFromZero);
                                        // For example, a base level of 0, an offset of 150 and a
                                        // height of 2400 give a BaseHeight of 150 and a topZ of
                                        // 2550.
                                        decimal topZ = baseHeight + wallBaseOffset + height;

                                        daisyWall.BaseHeight = baseHeight + wallBaseOffset;
                                        daisyWall.BaseHeightSpecified = true;

                                        // Both end points now carry the wall's top elevation in
                                        // place of their location-line Z.
                                        daisyWall.Point1_z = topZ;
                                        daisyWall.Point2_z = topZ;

                                        daisyWall.WallSupportType = _settingsIO.Settings.JoistSupport.ToString();


                                        // Exterior walls report only the exterior finish. Other
                                        // walls report both faces, with the sides chosen by
                                        // Flipped.
                                        if (daisyWall.Type == "0")       // Exterior wall
                                        {
                                            daisyWall.ExtFinishThickness = Math.Round((decimal)extFinishWidth, 1, MidpointRounding.AwayFromZero);
                                            daisyWall.ExtFinishThicknessSpecified = true;
                                        }
                                        else
                                        {
                                            // The first layer's face is on the left unless the
                                            // wall is flipped.
                                            if (!wall.Flipped)
                                            {
                                                daisyWall.IntFinishThicknessLeft = Math.Round((decimal)extFinishWidth, 1, MidpointRounding.AwayFromZero);
                                                daisyWall.IntFinishThicknessRight = Math.Round((decimal)intFinishWidth, 1, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                daisyWall.IntFinishThicknessLeft = Math.Round((decimal)intFinishWidth, 1, MidpointRounding.AwayFromZero);
                                                daisyWall.IntFinishThicknessRight = Math.Round((decimal)extFinishWidth, 1, MidpointRounding.AwayFromZero);
                                            }

                                            daisyWall.IntFinishThicknessLeftSpecified = true;
                                            daisyWall.IntFinishThicknessRightSpecified = true;
                                        }

                                        daisyWall.adf_RevitUniqueId = wall.UniqueId;

                                        // Only walls that reach this point are counted and
                                        // numbered, so DesignIDs run from 1 without gaps.
                                        numWalls++;
                                        daisyWall.DesignID = numWalls.ToString();

                                        // Valid needs the base below the selected level and the
                                        // top above boundLow. For example, with a level at 2700
                                        // and a boundLow of 2438, a wall from 0 to 2550 is valid,
                                        // while one from 2700 upward is not.
                                        if (daisyWall.BaseHeight < levelElevation && topZ > boundLow)
                                        {
                                            GetPolygonFromWall(daisyWall);

                                            daisyWall.Valid = "1";
                                        }
                                        else
                                        {
                                            daisyWall.Valid = "0";
                                        }

                                        // Thicknesses are rounded only now, after the skin
                                        // comparison and the wall polygon have used the unrounded
                                        // values.
                                        daisyWall.OuterSkinThickness = Math.Round(daisyWall.OuterSkinThickness, 1, MidpointRounding.AwayFromZero);
                                        daisyWall.OuterSkinThicknessSpecified = true;

                                        daisyWall.InnerSkinThickness = Math.Round(daisyWall.InnerSkinThickness, 1, MidpointRounding.AwayFromZero);
                                        daisyWall.InnerSkinThicknessSpecified = true;

                                        daisyWall.OverallThickness = Math.Round(daisyWall.OverallThickness, 1, MidpointRounding.AwayFromZero);
                                        daisyWall.OverallThicknessSpecified = true;

                                        // Invalid walls and walls on other levels are still
                                        // exported. Only the Valid flag tells them apart.
                                        wallList.Add(daisyWall);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Walls added before the exception remain in wallList, and numWalls counts them.
                Utils.ErrorMsg(string.Format("Error retrieving walls.\n{0}", ex.Message));
            }

            return numWalls;
        }

        /// <summary>
        /// Returns 1 for every wall. That value becomes the wall's Justification code in the
        /// export.
        /// </summary>
        int GetWallJustification(Wall wall)
        {
            int type = 1;

            Parameter locLineParm = wall.get_Parameter(BuiltInParameter.WALL_KEY_REF_PARAM);

            return type;
        }

        /// <summary>
        /// Asks for a file name and serializes the data to it. It returns true only when
        /// serialization finished. A cancelled dialog returns false without a message, and a write
        /// error shows the error and returns false.
        /// </summary>
        bool SaveXMLX(DaisyXMLData xmlxData)
        {
            bool success = false;

            XmlSerializer xmlSer = new XmlSerializer(typeof(DaisyXMLData));

            SaveFileDialog dlgSaveXmlx = new SaveFileDialog();

            dlgSaveXmlx.Title = "Save XMLX";
            // The suggested name is the document title with the .xmlx extension added.
            dlgSaveXmlx.FileName = _doc.Title + ".xmlx";

            // A document that has never been saved has an empty PathName. The dialog then opens in
            // its default folder.
            if (!string.IsNullOrWhiteSpace(_doc.PathName))
            {
                dlgSaveXmlx.InitialDirectory = Path.GetDirectoryName(_doc.PathName);
            }

            dlgSaveXmlx.Filter = "xmlx files (*.xmlx)|*.xmlx|All files (*.*)|*.*";
            dlgSaveXmlx.FilterIndex = 1;
            dlgSaveXmlx.RestoreDirectory = true;

            if (dlgSaveXmlx.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The chosen file is opened through the dialog, and the using block closes the
                    // stream even when serialization throws.
                    using (Stream strm = dlgSaveXmlx.OpenFile())
                    {
                        xmlSer.Serialize(strm, xmlxData);

                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    Utils.ErrorMsg(string.Format("Error writing output xmlx file.\n{0}", ex.Message));
                }
            }

            return success;
        }
    }
}
