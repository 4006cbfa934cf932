using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace RvtFloorImport.Creation
{
	/// <summary>
	/// Creates shared parameters in the Revit project document.
	/// </summary>
	internal class CreateParameters : IDisposable
	{
		/// <summary>
		/// Binds imported values to shared parameters while a redirected shared parameter file is
		/// active, restoring the user's file on Dispose.
		/// </summary>
		private Document _doc;
		private UIApplication _uiApp;
		private string _existingPath;
		private DefinitionFile _defFile;
		/// <summary>
		/// These sets record, per category and value type, which parameter names are already bound
		/// in this session so each binding runs once.
		/// </summary>
		private HashSet<string> _boundJoistTxtParams;
		private HashSet<string> _boundFloorTxtParams;
		private HashSet<string> _boundSpecTxtParams;

		private HashSet<string> _boundJoistNumParams;
		private HashSet<string> _boundFloorNumParams;
		private HashSet<string> _boundSpecNumParams;

		internal const string Shared_Parameter_Filename = "RevitFloorParam.txt";
		internal const string Shared_Parameter_Folder = "ParamsFile\\";

		/// <summary>
		/// Sets the document that we want to work in
		/// and loads the parameter file. 
		/// Because we are temporarily redirecting the 
		/// shared parameter txt file, to work with Revit, we will have
		/// to access the original file again when we are finishing up. 
		/// So this whole process is wrapped in an IDiposable pattern
		/// </summary>
		/// <param name="doc">The document that we will be setting parameters on.</param>
		internal CreateParameters( Document doc, UIApplication uiApp )
		{
			_doc = doc;
			_uiApp = uiApp;
			_boundJoistTxtParams = new HashSet<string>();
			_boundFloorTxtParams = new HashSet<string>();
			_boundSpecTxtParams = new HashSet<string>();

			_boundJoistNumParams = new HashSet<string>();
			_boundFloorNumParams = new HashSet<string>();
			_boundSpecNumParams = new HashSet<string>();
			LoadOurSharedParamsFile( );
		}

		/// <summary>
		/// Creates a text parameter in the project for the current document.
		/// </summary>
		/// <param name="SharedParameterGroup">The group the shared parameter exists within.</param>
		/// <param name="SharedParameterName">The internal name of the shared parameter.</param>
		/// <param name="guid">The Guid of the parameter.</param>
		/// <returns>Always true.</returns>
		internal bool CreateParamText( string CaseElement, Element element, string ElementName, string ElementValue, string SharedParameterGroup, string SharedParameterName, string guid )
		{
			DefinitionGroup dg = null;
			Definition d = null;
			bool success = false;

			// Each call opens its own transaction; it must not be called while another transaction
			// on the document is open.
			Transaction trans = new Transaction( _doc );
			trans.Start( "Create text parameter" );
			try
			{
				if( SharedParameterHelpers.GetOrCreateSharedParamsGroup( _defFile, SharedParameterGroup, ref dg ) )
				{
					if( SharedParameterHelpers.GetOrCreateSharedParamsDefinition( dg, ParameterType.Text, SharedParameterName, guid, true, ref d ) )
					{
						// Any other CaseElement leaves success false and the value unset.
						switch( CaseElement )
						{
							case "Joist":
							if( !_boundJoistTxtParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_StructuralFraming );
								// The name is recorded even if binding failed, so a failed bind is
								// never retried in this session.
								_boundJoistTxtParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}

							break;
							case "Floor":
							if( !_boundFloorTxtParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_Floors );
								_boundFloorTxtParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}
							break;
							case "Spec":
							if( !_boundSpecTxtParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_SpecialityEquipment );
								_boundSpecTxtParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}
							break;

						}
						if( success )
						{
							try
							{
								Guid paramGuid = new Guid( guid );
								// The value is found by GUID, so a parameter with the same name
								// but another GUID is not written.
								Parameter param = element.get_Parameter( paramGuid );
								if( param != null )
								{
									param.Set( ElementValue );
								}
								else
								{
									success = false;
								}
							}
							catch( Exception )
							{
							}
						}
					}
				}
			}
			catch( Exception )
			{
			}

			trans.Commit( );
			return true;
		}

		/// <summary>
		/// Creates a numeric parameter in the project for the current document.
		/// </summary>
		/// <param name="SharedParameterGroup">The group the shared parameter exists within.</param>
		/// <param name="SharedParameterName">The internal name of the shared parameter.</param>
		/// <param name="guid">The Guid of the parameter.</param>
		/// <returns>True is successful, false if not.</returns>
		internal bool CreateParamNumber( string CaseElement, Element element, string ElementName, double ElementValue, string SharedParameterGroup, string SharedParameterName, string guid )
		{
			DefinitionGroup dg = null;
			Definition d = null;
			bool success = false;
			Transaction trans = new Transaction( _doc );
			trans.Start( "Create numerical parameter" );
			try
			{
				if( SharedParameterHelpers.GetOrCreateSharedParamsGroup( _defFile, SharedParameterGroup, ref dg ) )
				{
					if( SharedParameterHelpers.GetOrCreateSharedParamsDefinition( dg, ParameterType.Number, SharedParameterName, guid, true, ref d ) )
					{
						switch( CaseElement )
						{
							case "Joist":
							if( !_boundJoistNumParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_StructuralFraming );
								_boundJoistNumParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}

							break;
							case "Floor":
							if( !_boundFloorNumParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_Floors );
								_boundFloorNumParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}
							break;
							case "Spec":
							if( !_boundSpecNumParams.Contains( SharedParameterName ) )
							{
								success = SharedParameterHelpers.BindSharedParam( _uiApp.Application, _doc, d, BuiltInCategory.OST_SpecialityEquipment );
								_boundSpecNumParams.Add( SharedParameterName );
							}
							else
							{
								success = true;
							}
							break;

						}
						if( success )
						{
							try
							{
								Guid paramGuid = new Guid( guid );
								Parameter param = element.get_Parameter( paramGuid );
								if( param != null )
								{
									param.Set( ElementValue );
								}
								else
								{
									success = false;
								}
							}
							catch( Exception )
							{
								success = false;
							}
						}
					}
				}
			}
			catch( Exception )
			{
			}
			trans.Commit( );
			return success;
		}
		/// <summary>
		/// Loads the existing shared params file
		/// and creates our shared params file if it
		/// can't be found. 
		/// </summary>
		private void LoadOurSharedParamsFile( )
		{
			// The path found here is the user's current shared parameter file, to be restored on
			// Dispose.
			SharedParameterHelpers.GetSharedParamsFile( _uiApp.Application, ref _defFile, ref _existingPath, Shared_Parameter_Folder + Shared_Parameter_Filename, false );
			// With no existing file, a blank TempParams.txt in the user profile becomes the path
			// restored on Dispose.
			if( string.IsNullOrWhiteSpace( _existingPath ) )
			{
				try
				{
					string userProfileFolder = Environment.GetFolderPath( Environment.SpecialFolder.UserProfile );
					if( !Directory.Exists( userProfileFolder + "\\RevitSettings" ) )
					{
						Directory.CreateDirectory( userProfileFolder + "\\RevitSettings" );
					}
					if( !File.Exists( userProfileFolder + "\\RevitSettings\\TempParams.txt" ) )
					{
						File.Create( userProfileFolder + "\\RevitSettings\\TempParams.txt" ).Dispose( );
					}
					_existingPath = userProfileFolder + "\\RevitSettings\\TempParams.txt";
				}
				catch( Exception )
				{
					Utils.ErrorMsg( "Could not create temporary shared parameters file!" );
				}
			}

		}

		void IDisposable.Dispose()
		{
			// If no path could be recorded or created, the redirected file is left in place.
			if( !string.IsNullOrWhiteSpace( _existingPath ) )
			{
				string dummyString = string.Empty;
				SharedParameterHelpers.GetSharedParamsFile( _uiApp.Application, ref _defFile, ref dummyString, _existingPath, true );
			}
		}
	}
}
