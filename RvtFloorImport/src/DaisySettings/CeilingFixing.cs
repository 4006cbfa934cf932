/*
 * Holds a fixing name and an integer value, both set once by the constructor; ToString joins them
 * with " - ", so ("A", 3) gives "A - 3".
 */
namespace RvtFloorImport.DaisySettings
{
    public class CeilingFixing
    {
        public string Fixing { get; private set; }
        public int Value { get; private set; }

        public CeilingFixing(string fixing, int value)
        {
            this.Fixing = fixing;
            this.Value = value;
        }

        public override string ToString()
        {
            return Fixing + " - " + Value.ToString();
        }

    }
}
