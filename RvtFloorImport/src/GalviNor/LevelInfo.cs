/*
 * Reads the document's levels into a list of LevelInfo records and answers name lookups by id.
 * GetLevels clears and refills the shared list and sorts it through LevelInfo.CompareTo, so
 * GetLevelName only finds levels loaded by the most recent GetLevels call.
 */
using System;
using System.Collections.Generic;


using Autodesk.Revit.DB;

namespace GalviNor
{
#region Classes

internal class LevelFinder
{
    #region Class Member Variables
    private List<LevelInfo>          m_Levels;
    #endregion
    
    #region Class Properties
    internal List<LevelInfo> Levels     { get { return m_Levels; } }
    #endregion

    public LevelFinder()
    {
        m_Levels        = new List<LevelInfo> ();
    }

    ~LevelFinder()
    {
    }

    /// <summary>
    /// Collects the levels of the document that pass the design option filter,
    /// sorted by elevation.
    /// </summary>
    /// <param name="doc">The document</param>
    /// <param name="bMetric">Whether elevations are given in metres instead of feet</param>
    /// <returns>The number of levels found</returns>
    internal int GetLevels(Document doc, bool bMetric=false)
    {
        int countlevel = 0;
        var filteredlevels = RevitUtils.GetElementsOfType(doc, typeof(Level),  BuiltInCategory.OST_Levels, BuiltInCategory.INVALID);
        var designOptionFilter = RevitUtils.GetDesignOptionFilter(doc);
        IList<Element> levelElements = filteredlevels.WherePasses(designOptionFilter).ToElements();
        double dElevation;
        // Clearing first makes each call replace the previous result instead of appending to it.
        m_Levels.Clear();
        foreach (Level level in levelElements)
        {
            // The foreach cast yields null for any element that is not a Level, and those are
            // skipped.
            if (null == level) continue;

            dElevation = this.GetElevation(level, bMetric);
            m_Levels.Add(new LevelInfo(level.Name, dElevation, level.Id, 0, level.UniqueId));
            countlevel++;
        }
        // The list is sorted ascending by elevation; List.Sort is unstable, so levels at equal
        // elevation keep no guaranteed order.
        m_Levels.Sort();
        return countlevel;
    }

    //Returns the name of the level with the given id
    internal String GetLevelName(ElementId idLevel)
    {
        String sName = "Not found!";
        // The loop does not stop at a match, so with duplicate ids the last one wins; with no
        // match, or before GetLevels runs, the placeholder text is returned.
        foreach (LevelInfo li in m_Levels)
        { if (li.idLevel == idLevel) sName = li.sName; }

        return sName;
    }

    //Utility function
    private double GetElevation(Level level, bool bMetric)
    {
        double elv = 0.0;
        Parameter elevationParam = level.get_Parameter(BuiltInParameter.LEVEL_ELEV);
        // A level without an elevation parameter reports 0.0.
        if (null != elevationParam)
        {
            elv = elevationParam.AsDouble();
            if (bMetric)
                elv = RevitUtils.FeetToMm(elv)/1000;
        }
        return elv;
    }
}

internal class LevelInfo : IComparable
{
    internal String sName;
    internal double dElevation;
    internal ElementId idLevel;
    internal int iNumOfRooms;
    internal String sUniqueId;

    public LevelInfo(String sNewName, double dNewElevation, ElementId idNewLevel, int iNewNumRooms=0, String sNewUniqueId=null)
    {
        sName = sNewName;
        dElevation = dNewElevation;
        idLevel = idNewLevel;
        iNumOfRooms = iNewNumRooms;
        sUniqueId = sNewUniqueId;
    }

    public override String ToString()
    {
        // Elevation is shown with three decimals and the room count as a plain integer.
        return string.Format("{0} - {1:N3} - {2} - {3:D}", sName, dElevation, idLevel.ToString(), iNumOfRooms);
    }

    public int CompareTo(Object obj)
    {
        // Null fails this test as well, so comparing against null throws too.
        if (obj is LevelInfo) 
            return dElevation.CompareTo(((LevelInfo)obj).dElevation);

        throw new ArgumentException("Object is not a LevelInfo");
    }
}
#endregion
}
