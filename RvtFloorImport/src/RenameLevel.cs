/*
 * Pairs a Revit level's ElementId with a name in a mutable holder; the constructor sets both, and
 * each property reads or replaces one.
 */
using Autodesk.Revit.DB;
namespace RvtFloorImport
{
    public class RenameLevel
    {
        private ElementId levelID;
        private string name;

        public RenameLevel(ElementId temp_levelID, string temp_name)
        {
            this.levelID = temp_levelID;
            this.name = temp_name;
        }

        public string Name { get { return this.name; } set { this.name = value; } }
        public ElementId LevelID { get { return this.levelID; } set { this.levelID = value; } }
    }
}
