namespace RvtFloorImport.DaisySettings
{
    /// <summary>
    /// A row of the Units sheet. The settings form shows Name and stores ID (0 = SI, 3 to 6 =
    /// imperial variants).
    /// </summary>
    public class Unit
    {
        public int ID { get; private set; }
        public string Name { get; private set; }
        public Unit(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        public override string ToString()
        {
            return ID.ToString() + " - " + Name;
        }
    }
}
