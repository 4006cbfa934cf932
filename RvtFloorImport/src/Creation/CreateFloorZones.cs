/*
 * Builds Revit floors from imported floor-zone data. Zone coordinates in millimetres are converted
 * to feet and joined into a boundary, and a floor of the named type is created on each level whose
 * name matches the chosen title, inside a transaction that uses a custom failure preprocessor. An
 * opening is cut when an imported opening lies within the zone's bounding box, and the first three
 * layers of the floor type's compound structure are then resized from the vibration settings and
 * the joist height. A second transaction assigns a phase, and each vibration setting is written to
 * the floor as a text parameter. The private helpers rebuild a floor from the outline of a solid's
 * top face.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RvtFloorImport.XMLObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using RvtFloorImport;
using System.Windows.Forms;

namespace RvtFloorImport.Creation
{
	internal static class CreateFloorZones
	{
		public static int number = 0;
		/// <summary>
		/// Tolerance GetTopFace uses to decide that a face normal has zero X and Y components, so
		/// the face is horizontal.
		/// </summary>
		private const double _eps = 1.0e-9;

		/// <summary>
		/// Creates a floor on every level whose name equals the chosen level title, so duplicate
		/// level names yield duplicate floors. Returns false with error set when the opening or the
		/// layer widths could not be applied; other failures are shown in a message box.
		/// </summary>
		public static bool CreateRegion( iProXMLDataEntitiesFloorZonesFloorZone Floorzone, iProXMLDataEntitiesFloorZonesFloorZoneCoordinates coords, iProXMLDataEntitiesFloorOpenings FloorOpenings, UIApplication uiapp, out string error, iProXMLDataLevelsLevelVibrationSettings Vibsettings
			                        , double joistHeight, ref List<ElementId> selectedIds, ListItem li, string floorzoneFloorName )
		{
			error = "";

			string levelTitle = "";
			bool IsLowest = false;
			// Any Stringvalue other than "0" makes the list item's Name pick the level and its
			// elevation; with "0" the zone's own level title is used and the elevation comes from
			// the coordinates.
			if( li.Stringvalue!="0" )
			{
				levelTitle = li.Name;
				IsLowest = true;
			}
			else
			{
				levelTitle = Floorzone.LevelTitle;
			}
			var uidoc = uiapp.ActiveUIDocument;
			var doc = uidoc.Document;

			//find the level id to create the floor on
			FilteredElementCollector levelCollector = new FilteredElementCollector(doc).OfClass(typeof(Level));

			//find the floor type to create
			FloorType floorType = getFloorType(doc, floorzoneFloorName);

			CurveArray curveArray = new CurveArray();
			CurveArray openingCurveArray = new CurveArray();

			// Imported values are in millimetres and Revit works internally in feet; for example,
			// X = 6096 mm becomes 6096 / 304.8 = 20 ft.
			double mmPerFoot = 304.8;



			XYZ[] Points = new XYZ[coords.Coordinate.Count( )];
			int pointIndex = 0;
			
			double levelElev = 0;
			// levelElev takes the elevation of the last matching level in collector order, and
			// stays 0 if no level name matches.
			if( IsLowest )
			{
				foreach( Level level in levelCollector )
				{
					if( level.Name == levelTitle )
					{
						levelElev = level.Elevation;
					}
				}
			}
			else
			{
				// The highest Z among the zone coordinates is used, starting from 0, so Z values
				// of 2700 and 3048 mm give 10 ft, and all-negative Z values leave the elevation at
				// 0.
				foreach( iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate coord in coords.Coordinate )
				{
					//loop through all the coordinates for this floor zone, and only pick one or the max one.
					if( coord.Z / mmPerFoot > levelElev )
					{
						levelElev = coord.Z / mmPerFoot;
					}
				}
			}


			foreach( iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate coord in coords.Coordinate )
			{
				// Every boundary point is flattened onto levelElev, so differing input Z values
				// cannot tilt the sketch.
				Points[pointIndex] = new XYZ( coord.X / mmPerFoot, coord.Y / mmPerFoot, levelElev );
				pointIndex++;
			}

			// Consecutive points are joined pairwise, and no segment is added from the last point
			// back to the first, so the loop closes only if the input repeats its first point
			// (A,B,C,D,A gives four lines); a segment too short for CreateBound throws and is
			// silently dropped.
			for(int ic = 0; ic < Points.Count() - 1; ic++ )
			{

				try
				{
					Line geomLine = Line.CreateBound( Points[ic], Points[ic + 1] );
					curveArray.Append( geomLine );
				}
				catch
				{

				}
			}

			// Stays false unless an opening vertex lands inside the zone's box, in which case
			// openingCurveArray gets that opening's edges.
			bool hasOpenings = false;
			if( FloorOpenings != null )
			{
				if( FloorOpenings.FloorOpening != null )
				{
					if( FloorOpenings.FloorOpening.Count( ) > 0 )
					{
						hasOpenings = false;
						double MaxX = double.NaN;
						double MinX = double.NaN;
						double MaxY = double.NaN;
						double MinY = double.NaN;
						// Bounding box of the zone in raw millimetres. NaN stands for "unset", so
						// the first point sets every bound.
						foreach( iProXMLDataEntitiesFloorZonesFloorZoneCoordinatesCoordinate zoneCoord in coords.Coordinate )
						{
							if( double.IsNaN( MaxX ) )
							{
								MaxX = zoneCoord.X;
							}
							if( double.IsNaN( MinX ) )
							{
								MinX = zoneCoord.X;
							}
							if( double.IsNaN( MaxY ) )
							{
								MaxY = zoneCoord.Y;
							}
							if( double.IsNaN( MinY ) )
							{
								MinY = zoneCoord.Y;
							}
							// The box is axis-aligned, so for an L-shaped zone a vertex can fall
							// inside the box while lying outside the zone itself.
							if( zoneCoord.X > MaxX )
							{
								MaxX = zoneCoord.X;
							}
							if( zoneCoord.X < MinX )
							{
								MinX = zoneCoord.X;
							}
							if( zoneCoord.Y > MaxY )
							{
								MaxY = zoneCoord.Y;
							}
							if( zoneCoord.Y < MinY )
							{
								MinY = zoneCoord.Y;
							}
						}

						// An opening counts if any of its vertices falls inside the zone's box;
						// the break only exits the inner loop, so scanning goes on through the
						// remaining openings. The first opening found is the one cut.
						iProXMLDataEntitiesFloorOpeningsFloorOpening zoneOpening = null;
						foreach( iProXMLDataEntitiesFloorOpeningsFloorOpening opening in FloorOpenings.FloorOpening )
						{
							foreach( iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate openingCoord in opening.Coordinates.Coordinate )
							{
								// Both bounds are inclusive and in raw millimetres, the same units
								// as the box, so a vertex lying exactly on the box edge counts.
								if( openingCoord.X >= MinX && openingCoord.X <= MaxX )
								{
									if( openingCoord.Y >= MinY && openingCoord.Y <= MaxY )
									{
										hasOpenings = true;
										// The null-coalescing assignment keeps the first matching
										// opening, and later matches do not replace it.
										zoneOpening = zoneOpening ?? opening;
										break;
									}
								}
							}
						}

						XYZ[] openingPoints = null;
						int opIndex = 0;
						// Only the points of the opening found inside the zone are built; the
						// break after that pass means other openings are never cut.
						foreach( iProXMLDataEntitiesFloorOpeningsFloorOpening opening in FloorOpenings.FloorOpening )
						{
							if( opening != zoneOpening )
							{
								continue;
							}
							openingPoints = new XYZ[opening.Coordinates.Coordinate.Count()];
							//loop through all the coordinates
							foreach( iProXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate openingCoord in opening.Coordinates.Coordinate )
							{
								// Opening points keep their own converted Z, whereas the zone
								// boundary is flattened to levelElev.
								openingPoints[opIndex] = new XYZ( openingCoord.X / mmPerFoot, openingCoord.Y / mmPerFoot, openingCoord.Z / mmPerFoot );
								opIndex++;
							}
							break;
						}
						if( openingPoints != null )
						{
							// Here a CreateBound failure is not caught, so it leaves CreateRegion
							// before any transaction has started.
							for(int ic = 0; ic < openingPoints.Count() - 1; ic++ )
							{
								Line geomLine = Line.CreateBound( openingPoints[ic], openingPoints[ic + 1] );
								openingCurveArray.Append( geomLine );
							}
						}
					}
				}
			}

			XYZ norm = XYZ.BasisZ;

			double deckThickness = 0;
			double undeckThickness = 0;

			// The deck layer always uses DeckTrueThickness; undeckThickness, the upward shift
			// applied to the floor, is 0 for the IsLowest case and equals the deck thickness
			// otherwise (a 22 mm deck gives 22 / 304.8 ≈ 0.0722 ft).
			if( IsLowest )
			{
				undeckThickness = 0;
				deckThickness = ( double )Vibsettings.DeckTrueThickness / mmPerFoot;
			}
			else
			{
				deckThickness = ( double )Vibsettings.DeckTrueThickness / mmPerFoot;
				undeckThickness = ( double )Vibsettings.DeckTrueThickness / mmPerFoot;
			}
			
			// joistHeight is not divided by mmPerFoot, so it is taken to be in feet already.
			double joistThickness = joistHeight;
			double ceilingThickness = ( double )Vibsettings.CeilingTrueThickness / mmPerFoot;
			//create the floor
			foreach( Level level in levelCollector )
			{
				if( level.Name == levelTitle )
				{
					// Each matching level gets its own transaction, so a rollback or failure on
					// one level does not undo floors already committed on others.
					Transaction trans = new Transaction(doc);
					FailureHandlingOptions failureHandlingOptions = trans.GetFailureHandlingOptions();
					FailureHandler failuresPreprocessor = new FailureHandler( );
					failureHandlingOptions.SetFailuresPreprocessor(failuresPreprocessor);
					failureHandlingOptions.SetClearAfterRollback( true );
					trans.SetFailureHandlingOptions(failureHandlingOptions);
					trans.Start("Create Floors");

					// NewFloor creates the floor, and floor may be null here; the later null
					// dereferences are caught by the surrounding try blocks. If NewFloor throws,
					// the transaction is rolled back before the failure is passed on.
					Floor floor = null;
					try
					{
						floor = doc.Create.NewFloor(curveArray, floorType, level, false, norm);
					}
					catch
					{
						trans.RollBack();
						throw;
					}
					if( floor!=null )
					{
						selectedIds.Add( floor.Id );
					}
					//Create the opening
					try
					{
						Floor floor2 = floor;
						// Lifts the floor by undeckThickness, so for a 22 mm deck a non-IsLowest
						// floor rises about 0.0722 ft above its level.
						floor2.Location.Move( new XYZ( 0, 0, undeckThickness + ( ( 0) ) ) );
						if( FloorOpenings != null )
						{
							try
							{
								if( hasOpenings == true )
								{
									// The opening profile is cut perpendicular to the floor face;
									// a failure here only records its message in error, which
									// makes the method return false.
									floor.Document.Create.NewOpening( floor2, openingCurveArray, true );
								}
							}
							catch( Exception ex )
							{
								error = ex.Message;
							}
						}
					}
					catch
					{

					}
					
					try
					{
						// The compound structure belongs to the floor type, not to this floor, so
						// setting it changes every floor of that type, and the thicknesses from
						// the latest call apply to floors created earlier as well.
						CompoundStructure cs = floor.FloorType.GetCompoundStructure();

						// Iterate through the layers and set the width of each one to a new value.

						IList<CompoundStructureLayer> layers = cs.GetLayers();
						int layerNo = 0;
						foreach(CompoundStructureLayer layer in layers )
						{
							// Layers are matched by index only: 0 is deck, 1 is joist and 2 is
							// ceiling; any further layers keep their widths, and a type with fewer
							// layers simply has fewer widths set.
							switch( layerNo )
							{
								case 0:
								//deck
								cs.SetLayerWidth( layerNo, deckThickness );

								break;
								case 1:
								//joist      
								cs.SetLayerWidth( layerNo, joistThickness );

								break;
								case 2:
								//Ceiling
								cs.SetLayerWidth( layerNo, ceilingThickness );

								break;
								default:
								//If there are potentially other layers that aren't in our list
								break;
							}
							layerNo++;
						}
						floor.FloorType.SetCompoundStructure( cs );
					}
					catch( Exception ex )
					{
						error = ex.Message;
					}

					// The preprocessor's message is read only after Commit, because failure
					// processing runs while the transaction commits.
					trans.Commit();
					// The slightly-off-axis sketch warning is ignored; any other recorded message
					// is shown together with its severity.
					if( failuresPreprocessor.ErrorMessage != "" && failuresPreprocessor.ErrorMessage != "Line in Sketch is slightly off axis and may cause inaccuracies." )
					{
						MessageBox.Show( failuresPreprocessor.ErrorSeverity + " || " + failuresPreprocessor.ErrorMessage );
					}

					// A Transaction object can be started again after it has committed; any
					// failure in phase assignment is swallowed, so this step never stops the
					// import.
					trans.Start( "Add Local Parameters to floorzone" );

					try
					{
						Importer.phaseUtil.AssignToFloorPhase( floor, false );
					}
					catch
					{

					}

					trans.Commit();

					// Each setting is written through ToString as a text parameter in the "Floor
					// Info" group, and its fixed GUID identifies the shared parameter definition.
					if( floor != null && Vibsettings != null )
					{
						string FloorTypeName = floor.FloorType.Name;
						//add the floor metadata
						Importer.CreateParameters.CreateParamText( "Floor" , floor, FloorTypeName, Vibsettings.DeckSubTypeString.ToString( ) , "Floor Info", "DeckSubTypeString" , "0dc534b4-8342-442a-bc20-4a9e3121f967" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckManuafcturer.ToString( ) , "Floor Info", "DeckManuafcturer" , "3ab84a4c-e666-41ac-b513-da4a75af2cc7" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckString.ToString( ) , "Floor Info", "DeckString" , "9347c32f-e07a-427c-bc41-bd4ebb5bfed8" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckMaterialProdID.ToString( ) , "Floor Info", "DeckMaterialProdID" , "b0121905-3327-44aa-b8f1-f9a00d53a251" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckMaterialFactorID.ToString( ) , "Floor Info", "DeckMaterialFactorID" , "f309414a-80df-4f3b-b671-97586694775d" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckTrueThickness.ToString( ) , "Floor Info", "DeckTrueThickness" , "dff93399-bfc8-4574-83a7-7fc610997636" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckTrueWidth.ToString( ) , "Floor Info", "DeckTrueWidth" , "32fda64f-46b4-49e7-be29-7ebc262c24d1" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckTrueLength.ToString( ) , "Floor Info", "DeckTrueLength" , "b47bd37a-8c62-43a4-97b0-4c934db3284f" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckFixing.ToString( ) , "Floor Info", "DeckFixing" , "9b295d16-ea07-45ae-833c-6d87cefaeaa3" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckID.ToString( ) , "Floor Info", "DeckID" , "6c402fee-3cbb-4595-ac5f-60640d80fe75" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckDensity.ToString( ) , "Floor Info", "DeckDensity" , "37b98f3a-e2dc-4b88-951f-bb6d0ad0b81c" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckWeightPerBoard.ToString( ) , "Floor Info", "DeckWeightPerBoard" , "11802ed5-11a3-4cc3-be6e-d6e8e3c2531f" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckWidth.ToString( ) , "Floor Info", "DeckWidth" , "fd19e221-8958-4d9f-a91a-72b540f4d961" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.DeckLength.ToString( ) , "Floor Info", "DeckLength" , "87cfde23-9f19-48b4-a668-6067ffeba849" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.IncludeCeiling.ToString( ) , "Floor Info", "IncludeCeiling" , "c7c42c8b-42a3-44f6-b539-a79e31c276dc" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.CeilingString.ToString( ) , "Floor Info", "CeilingString" , "be9fcd59-7e83-4a3a-90e3-780cec0cf296" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.CeilingTrueThickness.ToString( ) , "Floor Info", "CeilingTrueThickness" , "22bf0c35-d8cb-41d0-970e-621244d4afb1" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.CeilingTruewidth.ToString( ) , "Floor Info", "CeilingTruewidth" , "b5012254-90ff-47bf-a31c-dafa17656937" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.CeilingTruelength.ToString( ) , "Floor Info", "CeilingTruelength" , "89c41263-d1c7-4aaa-abe5-debadc480312" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.CeilingID.ToString( ) , "Floor Info", "CeilingID" , "c50ef136-8bda-4e99-b416-8420513e04b7" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.IncludeStrapping.ToString( ) , "Floor Info", "IncludeStrapping" , "e46db41d-34e9-4a4a-85c4-cce09428039d" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.StrappingString.ToString( ) , "Floor Info", "StrappingString" , "a1e5c592-d82e-4e6c-92ec-f62559d1555d" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.StrappingSize.ToString( ) , "Floor Info", "StrappingSize" , "58a08c69-647e-46f1-b898-656eecc0c108" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.StrappingRows.ToString( ) , "Floor Info", "StrappingRows" , "904145a3-fe74-401e-ab7c-1dbc689d3c47" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.IncludeBlocking.ToString( ) , "Floor Info", "IncludeBlocking" , "b5fa8b92-4aac-4fd1-913c-b371a810ed2a" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.BlockingString.ToString( ) , "Floor Info", "BlockingString" , "cac08b03-d171-4ad0-8c6b-ff9a915bc709" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.BlockingSize.ToString( ) , "Floor Info", "BlockingSize" , "a9ca0964-792f-4401-9b79-a69d56ce2eab" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.BlockingRows.ToString( ) , "Floor Info", "BlockingRows" , "a56030a2-e522-4256-8a3c-9c0f5964bc28" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.IncludeScreed.ToString( ) , "Floor Info", "IncludeScreed" , "7a736186-1438-47be-b9d2-e760979701b6" );
						Importer.CreateParameters.CreateParamText( "Floor", floor, FloorTypeName, Vibsettings.ScreedThickness.ToString( ) , "Floor Info", "ScreedThickness" , "6087b4ea-99c5-464e-baa2-c320e00e2e65" );
					}
				}

			}

			// error is set only by a failed opening or a failed layer update, so success here
			// means neither step threw.
			return error == "";
		}

		/// <summary>
		/// Only the first solid in the floor's geometry is used: the outline of its highest
		/// horizontal face becomes the boundary of a new floor of the document's default type,
		/// created as non-structural. The method returns null when the geometry holds no solid.
		/// </summary>
		private static Floor CopyFloor( Floor sourceFloor )
		{
			foreach( GeometryObject geomObject in sourceFloor.get_Geometry( new Options( ) ) )
			{
				Solid solid = geomObject as Solid;
				if( null != solid )
				{
					PlanarFace face = GetTopFace( solid );
					if( null == face )
					{
						throw new NotSupportedException( "Floor does not have top face" );
					}

					if( face.EdgeLoops.IsEmpty )
					{
						throw new NotSupportedException( "Floor top face does not have edges" );
					}

					// Only the first edge loop is taken, so any other loops on that face are not
					// carried over to the copy.
					CurveArray curveArray = GetCurveArrayFromEdgeArray( face.EdgeLoops[0] );
					return sourceFloor.Document.Create.NewFloor( curveArray, false );
				}
			}
			return null;
		}

		/// <summary>
		/// Creates a CurveArray from EdgeArray
		/// </summary>
		private static CurveArray GetCurveArrayFromEdgeArray( EdgeArray edgeArray )
		{
			CurveArray retVal = new CurveArray();
			foreach( Edge edge in edgeArray )
			{
				// Edges are converted in loop order, so the curve array follows the loop's
				// sequence.
				Curve curve = edge.AsCurve();
				retVal.Append( curve );
			}
			return retVal;
		}

		/// <summary>
		/// Finds a top planar face of a solid model.
		/// </summary>
		private static PlanarFace GetTopFace( Solid solid )
		{
			PlanarFace result = null;
			foreach( Face face in solid.Faces )
			{
				PlanarFace planarFace = face as PlanarFace;
				if( null != planarFace )
				{
					// A normal with X and Y near zero marks a horizontal face, which may face up
					// or down; keeping the face with the greatest Origin.Z picks the top face over
					// the bottom one.
					if( Math.Abs( planarFace.FaceNormal.X - 0.0 ) < _eps && Math.Abs( planarFace.FaceNormal.Y - 0.0 ) < _eps )
					{
						if( null == result || result.Origin.Z < planarFace.Origin.Z )
						{
							result = planarFace;
						}
					}
				}
			}



			return result;
		}

		/// <summary>
		/// Returns the floor type from the system family "Floor" whose name
		/// matches exactly, or null if none does.
		/// </summary>
		public static FloorType getFloorType( Document doc, string floorName )
		{
			FilteredElementCollector collector = new FilteredElementCollector(doc);

			ICollection<Element> elements = collector.OfClass(typeof(FloorType)).ToElements();
			// The foreach body is the following if statement. The family name is compared ignoring
			// case, while the type name must match exactly, including case; the first match is
			// returned, and a null result is passed on by CreateRegion to NewFloor.
			foreach( FloorType floorType in elements )

				if( floorType.FamilyName.ToLower() == "Floor".ToLower() )
				{
					if( floorType.Name.Equals(floorName) )
					{
						return floorType;
					}
				}
			return null;
		}
	}
}
