/*
 * Loads building product data and input option lists from two spreadsheet workbooks into typed
 * lists that callers read through the accessors. ReadAll runs ReadProductData and then
 * ReadInputOptions. Each of those opens its workbook into the shared _workbook field through
 * LoadWorkbook, calls a chain of Get methods that each read one sheet, and disposes the workbook
 * once every sheet in its chain has been read. Each Get method finds its sheet by name and maps
 * the required header names to column numbers with FindColumnHeaders. It then walks the rows below
 * the header until the key column is empty, adding a record for each row whose cells all convert.
 * The first failure stops the chain, and its message flows back through the out parameter.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
#endregion

namespace RvtFloorImport.DaisySettings
{
  class DaisyProductData
  {
    /// <summary>
    /// Workbook holding regions, members, decking and hangers; error messages from those four
    /// sheets name this file.
    /// </summary>
    static string _dataFileName = 
      "DaisyProductData.xlsx";

    /// <summary>
    /// Workbook holding the remaining twelve option sheets, which ReadAll reads second; error
    /// messages from those sheets name this file.
    /// </summary>
    static string _optionsFileName = 
      "DaisyInputOptions.xlsx";

    /// <summary>
    /// The sheet names below are passed to TryGetWorksheet. The first four belong to the product
    /// data workbook and the rest to the options workbook.
    /// </summary>
    static string _sheetNameRegions = 
      "Regions";

    static string _sheetNameMembers = 
      "Members";

    static string _sheetNameDecking = 
      "Decking";

    static string _sheetNameHangers = 
      "Hangers";

    static string _sheetNameLanguages = 
      "Languages";

    static string _sheetNameUnits = 
      "Units";

    static string _sheetNameDesignCodes = 
      "DesignCodes";

    static string _sheetNameDesignApplications = 
      "DesignApplications";

    static string _sheetNameJoistSpacings =
      "JoistSpacings";

    static string _sheetNameJoistSupports =
      "JoistSupports";

    static string _sheetNameMemberTypes =
      "MemberTypes";

    static string _sheetNameDeckingTypes =
      "DeckingTypes";

    static string _sheetNameTGOrientations =
      "TGOrientations";

    static string _sheetNameDeckFixings =
      "DeckFixings";

    static string _sheetNameCeilingFixings =
      "CeilingFixings";

    static string _sheetNameStairwellTypes =
      "StairwellTypes";

    /// <summary>
    /// The one workbook open at a time, used by every Get method. LoadWorkbook sets it, and it is
    /// disposed and reset to null after a read chain succeeds, or in ReadAll after a failure.
    /// </summary>
    XLWorkbook _workbook = null;

    /// <summary>
    /// Lists filled by the Get methods. Each stays null until its sheet has been read, and a Get
    /// method replaces its list with a new one rather than appending to an earlier read.
    /// </summary>
    List<Region> _regions;
    List<Member> _members;
    List<DeckBoard> _decking;
    List<Hanger> _hangers;
    List<Language> _languages;
    List<Unit> _units;
    List<DesignCode> _designCodes;
    List<DesignApplication> _designApplications;
    List<JoistSpacing> _joistSpacings;
    List<JoistSupport> _joistSupports;
    List<MemberType> _memberTypes;
    List<DeckingType> _deckingTypes;
    List<TGOrientation> _tgOrientations;
    List<DeckFixing> _deckFixings;
    List<CeilingFixing> _ceilingFixings;
    List<StairwellType> _stairwellTypes;

    #region Accessors
    /// <summary>
    /// Each accessor returns the stored list itself, so a change made by one caller is seen by
    /// every other caller. The value is null if ReadAll has not yet reached that sheet.
    /// </summary>
    internal List<Language> Languages
    {
      get
      {
        return _languages;
      }
    }

    internal List<Unit> Units
    {
      get
      {
        return _units;
      }
    }

    internal List<Region> Regions
    {
      get
      {
        return _regions;
      }
    }

    internal List<DesignCode> DesignCodes
    {
      get
      {
        return _designCodes;
      }
    }

    internal List<DesignApplication> DesignApplications
    {
      get
      {
        return _designApplications;
      }
    }

    internal List<JoistSpacing> JoistSpacings
    {
      get
      {
        return _joistSpacings;
      }
    }

    internal List<JoistSupport> JoistSupports
    {
      get
      {
        return _joistSupports;
      }
    }

    internal List<Member> Members
    {
      get
      {
        return _members;
      }
    }

    internal List<MemberType> MemberTypes
    {
      get
      {
        return _memberTypes;
      }
    }

    internal List<Hanger> Hangers
    {
      get
      {
        return _hangers;
      }
    }

    internal List<DeckBoard> Decking
    {
      get
      {
        return _decking;
      }
    }

    internal List<DeckingType> DeckingTypes
    {
      get
      {
        return _deckingTypes;
      }
    }

    internal List<TGOrientation> TGOrientations
    {
      get
      {
        return _tgOrientations;
      }
    }

    internal List<DeckFixing> DeckFixings
    {
      get
      {
        return _deckFixings;
      }
    }

    internal List<CeilingFixing> CeilingFixings
    {
      get
      {
        return _ceilingFixings;
      }
    }

    internal List<StairwellType> StairwellTypes
    {
      get
      {
        return _stairwellTypes;
      }
    }
    #endregion // Accessors

    /// <summary>
    /// Returns true only if every sheet in both workbooks yields at least one row. Because
    /// &amp;&amp; short-circuits, a product data failure means the options workbook is never
    /// opened, and the option lists keep whatever they held before. Lists read before the failing
    /// sheet stay filled, so callers should check the result rather than whether the lists are
    /// null.
    /// </summary>
    internal bool ReadAll( out string error )
    {
      bool rc = false;
      error = null;

      // Each step overwrites error, so it carries the message of the step that failed, or null
      // when both steps succeed.
      if( ReadProductData( out error )
        && ReadInputOptions( out error ) )
      {
        rc = true;
      }

      // A step that failed leaves its workbook loaded.
      _workbook?.Dispose();
      // Resetting the field to null makes a repeated ReadAll start clean and keeps a later Dispose
      // from running on the same object again.
      _workbook = null;

      return rc;
    }

    /// <summary>
    /// Fills colIndexes with the 1-based column number of each heading found in the worksheet's
    /// first used row. colIndexes must arrive all zero, as a fresh int array is, because zero then
    /// means the heading is missing. Matching ignores case but not surrounding spaces. Example:
    /// headings {"Fixing", "Value"} against a header row with "value" in column 1 and "FIXING" in
    /// column 3 give {3, 1}.
    /// </summary>
    bool FindColumnHeaders( 
      IXLWorksheet worksheet, 
      string[] colHeadings, 
      int[] colIndexes, 
      out string error )
    {
      error = null;

      // The header row is the first used row, not necessarily row 1, and every Get method starts
      // its data at the row below this one.
      IXLRow headerRow 
        = worksheet.FirstRowUsed();

      // maxCol is the column number of the sheet's last used cell, and it bounds the header scan;
      // heading cells beyond it are not examined.
      int maxCol = worksheet
        .LastCellUsed().Address.ColumnNumber;

      // Columns are scanned left to right and a later match overwrites an earlier one, so when a
      // heading appears twice the rightmost column is used.
      for( int col = 1; col <= maxCol; ++col )
      {
        for( int i = 0; i < colHeadings.Length; ++i )
        {
          if( headerRow.Cell( col ).GetValue<string>()
            .Equals( colHeadings[i],
              StringComparison.OrdinalIgnoreCase ) )
          {
            colIndexes[i] = col;
            // Stops testing this column against further headings once one matches, so a single
            // column fills at most one entry.
            break;
          }
        }
      }

      // Check that all the required data has been found

      bool rc = colIndexes.All( idx
        => ( idx > 0 ) );

      // Builds a quoted, comma-separated list of every missing heading. Example: if only Value is
      // missing from the CeilingFixings sheet, the error reads Could not find column(s) 'Value' in
      // CeilingFixings sheet!
      if( !rc )
      {
        string missing = "";

        for( int i = 0; i < colIndexes.Length; ++i )
        {
          if( ( colIndexes[i] == 0 ) )
          {
            if( missing.Length > 0 ) missing += ", ";
            missing += ( "'" + colHeadings[i] + "'" );
          }
        }

        error = string.Format(
          "Could not find column(s) {0} in {1} sheet!",
          missing, worksheet.Name );
      }

      return rc;
    }

    /// <summary>
    /// Reads ceiling fixing options, each a text name and an integer value. A missing sheet or
    /// heading returns false with a message, and rows whose cells do not convert are skipped. The
    /// scan stops at the first row with an empty Fixing cell, so rows after a blank one are never
    /// read.
    /// </summary>
    bool GetCeilingFixings( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Fixing", "Value" };

      // A fresh array of zeros, which FindColumnHeaders relies on to mark headings it did not
      // find. Entry i holds the column for colHeadings[i], and the row reader indexes it by that
      // position.
      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameCeilingFixings, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _ceilingFixings
            = new List<CeilingFixing>();

          // Data starts directly under the header row. A blank row there gives an empty list, and
          // so a failure.
          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          // Reading ends at the first empty key cell. A row that has a key but an unreadable Value
          // is dropped without an error.
          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string fixing )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int value ) )
            {
              _ceilingFixings.Add(
                new CeilingFixing( fixing, value ) );
            }

            row = row.RowBelow();
          }

          // An empty result returns false with an error naming the sheet.
          rc = ( _ceilingFixings.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameCeilingFixings, _optionsFileName );
        }
      }
      else
      {
        // Reached only when the sheet itself is missing; a missing heading keeps the message set
        // by FindColumnHeaders.
        error = string.Format( 
          "Could not find {0} sheet in {1}", 
          _sheetNameCeilingFixings,
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads deck fixing names and integer values in the same way as GetCeilingFixings, from its
    /// own sheet in the options workbook.
    /// </summary>
    bool GetDeckFixings( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Fixing", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet( 
        _sheetNameDeckFixings, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _deckFixings = new List<DeckFixing>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string fixing )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int value ) )
            {
              _deckFixings.Add(
                new DeckFixing( fixing, value ) );
            }

            row = row.RowBelow();
          }

          // A sheet with headers but no convertible rows counts as a failure, which stops
          // ReadInputOptions before the ceiling fixings are read.
          rc = ( _deckFixings.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameDeckFixings, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameDeckFixings,
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads one DeckBoard per row from the product data workbook, using 19 required columns. All
    /// nineteen conversions must succeed for a row to be kept. The &amp;&amp; chain stops at the
    /// first conversion that fails, and its out variables are used only inside the true branch.
    /// </summary>
    bool GetDecking( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      // Order matters here: the row reader below uses positions 0 to 18 of this array, so
      // inserting or reordering a heading means changing every index after it.
      string[] colHeadings = new string[]
      {
        "ID", "Manufacturer", "ProductCode", "Description",
        "Region0", "Region1", "Region2", "Region3",
        "Type", "SubType", "Thickness", "Width", "Length",
        "WeightPerBoard", "Density", "TGOrientation",
        "MaterialPropID", "OutputString_M",
        "OutputString_I",
      };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameDecking, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _decking = new List<DeckBoard>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          // The integer ID column drives the loop, so board rows keep being read as long as the ID
          // cell is not blank.
          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            // Region0 to Region3 go through TryGetCellBool, so each must hold an integer, read as
            // true when it is 1 or more. Thickness and WeightPerBoard are read as double, while
            // Width, Length and Density must read as integers.
            if( row.Cell( colIndexes[0] )
              .TryGetValue<int>( out int id )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string mfr )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string code )
              && row.Cell( colIndexes[3] )
              .TryGetValue<string>( out string desc )
              && TryGetCellBool(
                row.Cell( colIndexes[4] ), out bool reg0 )
              && TryGetCellBool(
                row.Cell( colIndexes[5] ), out bool reg1 )
              && TryGetCellBool(
                row.Cell( colIndexes[6] ), out bool reg2 )
              && TryGetCellBool(
                row.Cell( colIndexes[7] ), out bool reg3 )
              && row.Cell( colIndexes[8] )
              .TryGetValue<int>( out int type )
              && row.Cell( colIndexes[9] )
              .TryGetValue<int>( out int subType )
              && row.Cell( colIndexes[10] )
              .TryGetValue<double>( out double thick )
              && row.Cell( colIndexes[11] )
              .TryGetValue<int>( out int width )
              && row.Cell( colIndexes[12] )
              .TryGetValue<int>( out int length )
              && row.Cell( colIndexes[13] )
              .TryGetValue<double>( out double weight )
              && row.Cell( colIndexes[14] )
              .TryGetValue<int>( out int density )
              && row.Cell( colIndexes[15] )
              .TryGetValue<int>( out int tg )
              && row.Cell( colIndexes[16] )
              .TryGetValue<int>( out int matPropID )
              && row.Cell( colIndexes[17] )
              .TryGetValue<string>( out string deckStrM )
              && row.Cell( colIndexes[18] )
              .TryGetValue<string>( out string deckStrI ) )
            {
              _decking.Add( new DeckBoard(
                id, mfr, code, desc,
                reg0, reg1, reg2, reg3,
                type, subType, thick, width, length,
                weight, density, tg, matPropID,
                deckStrM, deckStrI ) );
            }

            row = row.RowBelow();
          }

          // Only an empty result fails here, and the message names the file rather than the sheet,
          // unlike the messages from the option sheets.
          if( _decking.Count > 0 )
          {
            rc = true;
          }
          else
          {
            error = string.Format(
              "Could not find any decking in {0}",
              _dataFileName );
          }
        }
      }
      else
      {
        error = string.Format( 
          "Could not find {0} sheet in {1}", 
          _sheetNameDecking, 
          _dataFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads decking type rows of an integer Type, a text Description and an integer SubType from
    /// the options workbook. The loop is keyed on the Type column.
    /// </summary>
    bool GetDeckingTypes(
      out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Type", "Description", "SubType" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameDeckingTypes, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _deckingTypes 
            = new List<DeckingType>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<int>( out int type )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string desc )
              && row.Cell( colIndexes[2] )
              .TryGetValue<int>( out int subType ) )
            {
              _deckingTypes.Add(
                new DeckingType(
                  type, desc, subType ) );
            }

            row = row.RowBelow();
          }

          rc = ( _deckingTypes.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameDeckingTypes, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameDeckingTypes, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads design application rows with six required columns: five text fields passed in heading
    /// order and an integer Value. The include and exclude cells are each taken as one string and
    /// passed on as read.
    /// </summary>
    bool GetDesignApplications(
      out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Title", "Code-Inc", "Code-Exc",
          "Country-Inc", "Country-Exc", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameDesignApplications, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _designApplications
            = new List<DesignApplication>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            // Title drives the loop, but the row is added only when every one of the six cells
            // converts; otherwise it is skipped and the loop moves on.
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string title )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string inc )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string exc )
              && row.Cell( colIndexes[3] )
              .TryGetValue<string>( out string cIncs )
              && row.Cell( colIndexes[4] )
              .TryGetValue<string>( out string cExcs )
              && row.Cell( colIndexes[5] )
              .TryGetValue<int>( out int value ) )
            {
              _designApplications.Add(
                new DesignApplication( title,
                  inc, exc, cIncs, cExcs, value ) );
            }

            row = row.RowBelow();
          }

          rc = ( _designApplications.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameDesignApplications, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameDesignApplications, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads design codes keyed on an integer RegionID, with text Code and Country columns and an
    /// integer Value.
    /// </summary>
    bool GetDesignCodes( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "RegionID", "Code", "Country", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameDesignCodes, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _designCodes = new List<DesignCode>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            // A RegionID cell that does not convert to int drops that row, while the loop
            // continues with the next row.
            if( row.Cell( colIndexes[0] )
              .TryGetValue<int>( out int regionID )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string code )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string country )
              && row.Cell( colIndexes[3] )
              .TryGetValue<int>( out int value ) )
            {
              _designCodes.Add(
                new DesignCode( regionID,
                  code, country, value ) );
            }

            row = row.RowBelow();
          }

          rc = ( _designCodes.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameDesignCodes, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameDesignCodes, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads hangers from the product data workbook: an integer ID, manufacturer text and four
    /// region flags read through TryGetCellBool. It is the last step of ReadProductData, so its
    /// success lets that method dispose the workbook.
    /// </summary>
    bool GetHangers( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      // The row reader uses positions 0 to 5 of this array in this order, with positions 2 to 5
      // for the region flags.
      string[] colHeadings = new string[]
      {
        "ID", "Manufacturer", 
        "Region0", "Region1", "Region2", "Region3",
      };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameHangers, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _hangers = new List<Hanger>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<int>( out int id )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string mfr )
              && TryGetCellBool( 
                row.Cell( colIndexes[2] ), out bool reg0 )
              && TryGetCellBool( 
                row.Cell( colIndexes[3] ), out bool reg1 )
              && TryGetCellBool(
                row.Cell( colIndexes[4] ), out bool reg2 )
              && TryGetCellBool(
                row.Cell( colIndexes[5] ), out bool reg3 ) )
            {
              _hangers.Add( new Hanger( id, mfr,
                reg0, reg1, reg2, reg3 ) );
            }

            row = row.RowBelow();
          }

          if( _hangers.Count > 0 )
          {
            rc = true;
          }
          else
          {
            error = string.Format(
              "Could not find any hangers in {0}",
              _dataFileName );
          }
        }
      }
      else
      {
        error = string.Format( 
          "Could not find {0} sheet in {1}", 
          _sheetNameHangers, 
          _dataFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads joist spacing rows: four text columns whose headings end in _M and _I, and two output
    /// columns read as decimal. The loop is keyed on Spacing_0_M, so a row whose first cell is
    /// blank ends the list.
    /// </summary>
    bool GetJoistSpacings(
      out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
      {
        "Spacing_0_M", "Spacing_0_I",
        "Spacing_1_M", "Spacing_1_I",
        "Output_0", "Output_1"
      };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameJoistSpacings, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _joistSpacings
            = new List<JoistSpacing>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            // The outputs are read as decimal rather than double, so a cell that does not convert
            // to decimal drops the row.
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string mm0 )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string in0 )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string mm1 )
              && row.Cell( colIndexes[3] )
              .TryGetValue<string>( out string in1 )
              && row.Cell( colIndexes[4] )
              .TryGetValue<decimal>( out decimal output0 )
              && row.Cell( colIndexes[5] )
              .TryGetValue<decimal>( out decimal output1 ) )
            {
              _joistSpacings.Add( new JoistSpacing(
                mm0, in0, mm1, in1, output0, output1 ) );
            }

            row = row.RowBelow();
          }

          rc = ( _joistSpacings.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameJoistSpacings, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameJoistSpacings, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads joist support names with integer values, laid out like the fixing sheets but under a
    /// Support heading.
    /// </summary>
    bool GetJoistSupports( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Support", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameJoistSupports, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _joistSupports
            = new List<JoistSupport>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string support )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int value ) )
            {
              _joistSupports.Add( new JoistSupport(
                support, value ) );
            }

            row = row.RowBelow();
          }

          rc = ( _joistSupports.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameJoistSupports, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameJoistSupports, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads language rows. The Language column supplies the description and the Code column the
    /// code, and the constructor takes the code first, the reverse of the heading order.
    /// </summary>
    bool GetLanguages( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Language", "Code" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameLanguages, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _languages = new List<Language>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string desc )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string code ) )
            {
              _languages.Add( new Language( code, desc ) );
            }

            row = row.RowBelow();
          }

          rc = ( _languages.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameLanguages, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameLanguages, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads members from the product data workbook using 23 required columns: text identity
    /// fields, four region flags, five flags for Beam, Rim, Column, Stud and Blocking, integer type
    /// and size fields, double flange, web, weight and moment fields, and two output strings. The
    /// loop is keyed on the Manufacturer text rather than on a numeric ID as in decking and
    /// hangers.
    /// </summary>
    bool GetMembers( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      // The row reader uses positions 0 to 22 of this array, so any change to the order here
      // shifts every index after it.
      string[] colHeadings = new string[]
      {
        "Manufacturer", "ProductCode", "Description",
        "Region0", "Region1", "Region2", "Region3",
        "Beam", "Rim", "Column", "Stud", "Blocking",
        "Type", "SubType",
        "Depth", "Width", "FlangeDepth", "WebThickness",
        "MaxLength", "WeightPerMetre", "MomentOrder",
        "OutputString_M", "OutputString_I",
      };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameMembers, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _members = new List<Member>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            // A single flag cell that does not read as an integer, or a Depth or Width that does
            // not read as an int, drops the whole member without a message. Only a completely
            // empty result is reported.
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string mfr )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string code )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string desc )
              && TryGetCellBool(
                row.Cell( colIndexes[3] ), out bool reg0 )
              && TryGetCellBool(
                row.Cell( colIndexes[4] ), out bool reg1 )
              && TryGetCellBool(
                row.Cell( colIndexes[5] ), out bool reg2 )
              && TryGetCellBool(
                row.Cell( colIndexes[6] ), out bool reg3 )
              && TryGetCellBool(
                row.Cell( colIndexes[7] ), out bool beam )
              && TryGetCellBool(
                row.Cell( colIndexes[8] ), out bool rim )
              && TryGetCellBool(
                row.Cell( colIndexes[9] ), out bool col )
              && TryGetCellBool(
                row.Cell( colIndexes[10] ), out bool stud )
              && TryGetCellBool(
                row.Cell( colIndexes[11] ), out bool blocking )
              && row.Cell( colIndexes[12] )
              .TryGetValue<int>( out int type )
              && row.Cell( colIndexes[13] )
              .TryGetValue<int>( out int subType )

              && row.Cell( colIndexes[14] )
              .TryGetValue<int>( out int depth )
              && row.Cell( colIndexes[15] )
              .TryGetValue<int>( out int width )
              && row.Cell( colIndexes[16] )
              .TryGetValue<double>( out double flange )
              && row.Cell( colIndexes[17] )
              .TryGetValue<double>( out double web )
              && row.Cell( colIndexes[18] )
              .TryGetValue<int>( out int maxLen )
              && row.Cell( colIndexes[19] )
              .TryGetValue<double>( out double weight )
              && row.Cell( colIndexes[20] )
              .TryGetValue<double>( out double mom )
              && row.Cell( colIndexes[21] )
              .TryGetValue<string>( out string memStrM )
              && row.Cell( colIndexes[22] )
              .TryGetValue<string>( out string memStrI ) )
            {
              _members.Add( new Member(
                mfr, code, desc,
                reg0, reg1, reg2, reg3, beam, rim,
                col, stud, blocking,
                type, subType, depth, width, flange, web,
                maxLen, weight, mom, memStrM, memStrI ) );
            }

            row = row.RowBelow();
          }

          if( _members.Count > 0 )
          {
            rc = true;
          }
          else
          {
            error = string.Format( 
              "Could not find any members in {0}",
              _dataFileName );
          }
        }
      }
      else
      {
        error = string.Format( 
          "Could not find {0} sheet in {1}", 
          _sheetNameMembers, 
          _dataFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads member types with integer Type and SubType columns around two text columns, and stops
    /// at the first row with an empty Type cell.
    /// </summary>
    bool GetMemberTypes( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      // "Type" is the integer key that ends the list. "TypeDescription" is text passed as the
      // typeDescription argument.
      string[] colHeadings = new string[]
        { "Type", "TypeDescription", 
          "Description", "SubType" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameMemberTypes, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _memberTypes
            = new List<MemberType>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<int>( out int type )
              && row.Cell( colIndexes[1] )
              .TryGetValue<string>( out string typeDesc )
              && row.Cell( colIndexes[2] )
              .TryGetValue<string>( out string desc )
              && row.Cell( colIndexes[3] )
              .TryGetValue<int>( out int subType ) )
            {
              _memberTypes.Add( new MemberType(
                type, typeDesc, desc, subType ) );
            }

            row = row.RowBelow();
          }

          rc = ( _memberTypes.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameMemberTypes, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameMemberTypes, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads regions as an integer code and a text name. It runs first in ReadProductData, so a
    /// missing Regions sheet stops members, decking and hangers from being read.
    /// </summary>
    bool GetRegions( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Region", "Code" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameRegions, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _regions = new List<Region>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          // The loop ends when the "Region" cell is empty, but the code is read from the "Code"
          // column as an integer, and the name string comes from the "Region" column.
          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int code )
              && row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string name ) )
            {
              _regions.Add( new Region( code, name ) );
            }

            row = row.RowBelow();
          }

          // An error here names the product data file, because this sheet belongs to that
          // workbook.
          if( _regions.Count > 0 )
          {
            rc = true;
          }
          else
          {
            error = string.Format(
              "Could not find any regions in {0}",
              _dataFileName );
          }
        }
      }
      else
      {
        error = string.Format( 
          "Could not find {0} sheet in {1}", 
          _sheetNameRegions, 
          _dataFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads stairwell type names with integer values; it is the last step of ReadInputOptions.
    /// </summary>
    bool GetStairwellTypes( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Type", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameStairwellTypes, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _stairwellTypes
            = new List<StairwellType>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string stairwell )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int value ) )
            {
              _stairwellTypes.Add(
                new StairwellType( stairwell, value ) );
            }

            row = row.RowBelow();
          }

          rc = ( _stairwellTypes.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameStairwellTypes, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameStairwellTypes, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads TGOrientation rows, each a text Description and an integer Value, from the options
    /// workbook.
    /// </summary>
    bool GetTGOrientations(
      out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Description", "Value" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameTGOrientations, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _tgOrientations 
            = new List<TGOrientation>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string desc )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int value ) )
            {
              _tgOrientations.Add(
                new TGOrientation(
                  desc, value ) );
            }

            row = row.RowBelow();
          }

          rc = ( _tgOrientations.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameTGOrientations, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameTGOrientations, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Reads units. The Unit column gives the description and ID the integer key, and the
    /// constructor takes the ID first.
    /// </summary>
    bool GetUnits( out string error )
    {
      bool rc = false;

      error = null;

      IXLWorksheet worksheet = null;

      string[] colHeadings = new string[]
        { "Unit", "ID" };

      int[] colIndexes = new int[colHeadings.Length];

      if( _workbook.TryGetWorksheet(
        _sheetNameUnits, out worksheet ) )
      {
        if( FindColumnHeaders( worksheet,
          colHeadings, colIndexes, out error ) )
        {
          _units = new List<Unit>();

          IXLRow row = worksheet.FirstRowUsed()
            .RowBelow();

          while( !row.Cell( colIndexes[0] ).IsEmpty() )
          {
            if( row.Cell( colIndexes[0] )
              .TryGetValue<string>( out string desc )
              && row.Cell( colIndexes[1] )
              .TryGetValue<int>( out int id ) )
            {
              _units.Add( new Unit( id, desc ) );
            }

            row = row.RowBelow();
          }

          rc = ( _units.Count > 0 );
          if( !rc ) error = string.Format( "Could not find any rows in {0} sheet in {1}", _sheetNameUnits, _optionsFileName );
        }
      }
      else
      {
        error = string.Format(
          "Could not find {0} sheet in {1}", 
          _sheetNameUnits, 
          _optionsFileName );
      }

      return rc;
    }

    /// <summary>
    /// Opens a workbook from a fixed subfolder of the machine-wide common application data folder
    /// and stores it in _workbook. Any exception raised while opening is caught and turned into an
    /// error that names the full path, so the caller gets false instead of an exception.
    /// </summary>
    bool LoadWorkbook( string fileName, 
      out string error )
    {
      bool rc = false;
      error = null;

      string path = Environment
        .GetFolderPath(
          Environment.SpecialFolder
            .CommonApplicationData );

      // The subfolder and file name are joined by plain string concatenation with backslashes,
      // giving a Windows-style path.
      path += ( @"\Graitec Ltd\Daisy\" + fileName );

      try
      {
        // _workbook is assigned only when loading succeeds, so a failure leaves it unchanged,
        // which is null in the ReadAll sequence.
        _workbook = new XLWorkbook( path );
        rc = true;
      }
      catch( Exception ex )
      {
        error = string.Format( 
          "Failed to load {0}\n{1}", 
          path, ex.Message );
      }

      return rc;
    }

    /// <summary>
    /// Opens the options workbook and reads its twelve sheets in a fixed order, and the first sheet
    /// that fails ends the chain with its error. The order decides which error is reported and
    /// which lists are filled before a failure.
    /// </summary>
    bool ReadInputOptions(
      out string error )
    {
      bool rc = false;
      error = null;

      // LoadWorkbook comes first in the chain, so a failed load skips every Get call, since those
      // calls all read through _workbook.
      if( LoadWorkbook( _optionsFileName, out error )
        && GetLanguages( out error )
        && GetUnits( out error )
        && GetDesignCodes( out error )
        && GetDesignApplications( out error )
        && GetJoistSpacings( out error )
        && GetJoistSupports( out error )
        && GetMemberTypes( out error )
        && GetDeckingTypes( out error )
        && GetTGOrientations( out error )
        && GetDeckFixings( out error )
        && GetCeilingFixings( out error )
        && GetStairwellTypes( out error ) )
      {
        // The workbook is disposed here only on success; after a failure, ReadAll disposes it
        // instead.
        _workbook.Dispose();
        _workbook = null;
        rc = true;
      }

      return rc;
    }

    /// <summary>
    /// Opens the product data workbook and reads regions, members, decking and hangers in turn,
    /// stopping at the first failure. ReadAll calls this before ReadInputOptions, and because both
    /// use the one _workbook field, this method disposes it on success before the next load.
    /// </summary>
    bool ReadProductData( out string error )
    {
      bool rc = false;
      error = null;

      if( LoadWorkbook( _dataFileName, out error )
        && GetRegions( out error )
        && GetMembers( out error )
        && GetDecking( out error )
        && GetHangers( out error ) )
      {
        _workbook.Dispose();
        _workbook = null;
        rc = true;
      }

      return rc;
    }

    /// <summary>
    /// Reads a flag cell as an integer: 1 or more gives true, and 0 or any negative value gives
    /// false. Example: 2 gives true, 0 gives false and -1 gives false. A cell that does not convert
    /// to int returns false with value false, which makes the caller's row test fail so the row is
    /// skipped.
    /// </summary>
    bool TryGetCellBool( IXLCell cell, out bool value )
    {
      bool rc = false;

      value = false;

      if( cell.TryGetValue<int>( out int intValue ) )
      {
        value = ( intValue >= 1 );
        rc = true;
      }

      return rc;
    }
  }
}
