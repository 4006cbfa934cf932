/*
 * Holds the document and a cached lookup from family and type names to a FamilySymbol, shared by
 * all creators. The same lookup carries the millimetre-to-foot factor and a quarter-turn angle.
 * Alongside it sit data holders for one ply line and for a joist's layout, plus InsertedJoists.
 * InsertedJoists is a static registry keyed by DesignID that rimboard and sacrificial creation
 * fill after all plies are placed.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using RvtFloorImport.XMLXObjects;

namespace RvtFloorImport.Creation
{
    internal abstract class CreationBase
    {
        #region Constants

        /// <summary>
        /// There are 304.8 millimetres in a foot, so dividing by this turns design millimetres into
        /// Revit's internal feet: 3048 / 304.8 = 10.
        /// </summary>
        protected const double _scaledown = 304.8;
        /// <summary>
        /// A quarter turn in radians, used to move sideways from a joist direction.
        /// </summary>
        protected const double _hPi = Math.PI / 2;

        #endregion

        #region Properties

        protected Document _doc;
        /// <summary>
        /// The cache belongs to each creator instance, is created on the first lookup, and stores
        /// hits only.
        /// </summary>
        protected Dictionary<Tuple<string, string>, FamilySymbol> _familyCache;

        #endregion

        #region Construction

        internal CreationBase(Document doc)
        {
            _doc = doc;
        }

        #endregion

        #region Methods

        protected FamilySymbol GetFamilyType(string familyName, string familyTypeName, bool exactMatch = false)
        {
            FamilySymbol fs = null;

            // On the first call the cache is created and the lookup is skipped, since there is
            // nothing in it yet.
            if (_familyCache == null)
            {
                _familyCache = new Dictionary<Tuple<string, string>, FamilySymbol>();
            }
            else
            {
                Tuple<string, string> key = new Tuple<string, string>(familyName, familyTypeName);
                _familyCache.TryGetValue(key, out fs);
            }

            // A miss is not cached, so a name with no match scans every family symbol in the
            // document on each call.
            if (fs == null)
            {
                // A blank type name falls back to the family name, so the type is matched by the
                // family's own name.
                string typeName = string.IsNullOrWhiteSpace(familyTypeName) ? familyName : familyTypeName;
                var collector = new FilteredElementCollector(_doc);
                foreach (var element in collector.OfClass(typeof(FamilySymbol)).ToElements())
                {
                    // Family names must match in full, ignoring case.
                    if (((ElementType)element).FamilyName.ToLower() == familyName.ToLower())
                    {
                        // Type names match either in full or as a substring, ignoring case. In
                        // substring mode the type name "2x10" finds "2x10 Joist", and the first
                        // match in collector order wins.
                        bool found = exactMatch ? element.Name.Equals(typeName, StringComparison.OrdinalIgnoreCase) : element.Name.ToLower().Contains(typeName.ToLower());
                        if (found)
                        {
                            fs = element as FamilySymbol;
                            // The key holds the names as passed, not exactMatch, so a later call
                            // with the same names gets this symbol whichever matching mode it asks
                            // for.
                            _familyCache.Add(new Tuple<string, string>(familyName, familyTypeName), fs);
                            break;
                        }
                    }
                }
            }

            return fs;
        }
        #endregion
    }

    #region Utility classes
    /// <summary>
    /// The two end points of one ply's line.
    /// </summary>
    internal class JoistPoints
    {
        internal XYZ End1 { get; set; }
        internal XYZ End2 { get; set; }
    }
    /// <summary>
    /// A placed joist's ply lines plus the section and justification data that web block
    /// positioning reads.
    /// </summary>
    internal class JoistInfo
    {
        internal List<JoistPoints> LiJoistPoints { get; set; }
        internal string LevelNumber { get; set; }
        internal int Plies { get; set; }
        internal double Width { get; set; }
        internal double Depth { get; set; }
        internal string Justification { get; set; }
    }
    internal class InsertedJoists
    {
        /// <summary>
        /// Because the registry is static, its entries outlive any single creator instance. It is
        /// created on first access.
        /// </summary>
        private static Dictionary<string, JoistInfo> _joists;
        internal static Dictionary<string, JoistInfo> TheJoists
        {
            get
            {
                if (_joists == null)
                {
                    _joists = new Dictionary<string, JoistInfo>();
                }
                return _joists;
            }
        }
        /// <summary>
        /// The first entry for a DesignID wins. A repeat returns false with a message and leaves
        /// the stored layout unchanged. The list is stored as given, not copied.
        /// </summary>
        internal static bool Add(string designID, List<JoistPoints> liJoistPoints, string levelNumber, int plies, double width, double depth, string justification, out string error)
        {
            bool success = false;
            error = null;

            JoistInfo info = new JoistInfo();
            info.LiJoistPoints = liJoistPoints;
            info.LevelNumber = levelNumber;
            info.Plies = plies;
            info.Width = width;
            info.Depth = depth;
            info.Justification = justification;

            if (!TheJoists.ContainsKey(designID))
            {
                TheJoists.Add(designID, info);
                success = true;
            }
            else
            {
                error = String.Format("Duplicate joist DesignID '{0}'!", designID);
            }
            return success;
        }
        #endregion
    }
}
