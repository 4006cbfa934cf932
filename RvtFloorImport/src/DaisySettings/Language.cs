namespace RvtFloorImport.DaisySettings
{
    /// <summary>
    /// A row of the Languages sheet. The settings form shows Name and stores Code.
    /// </summary>
    public class Language
    {
        public string Code { get; private set; }
        public string Name { get; private set; }
        public Language(string code, string name)
        {
            this.Code = code;
            this.Name = name;
        }
        public override string ToString()
        {
            return Code + " - " + Name;
        }
    }
}
