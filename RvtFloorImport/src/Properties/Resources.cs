using System.Drawing;

namespace RvtFloorImport.Properties
{
    /// <summary>
    /// Images used by the forms. The logo is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Daisy_logo_190x34
        {
            get { return new Bitmap(190, 34); }
        }
    }
}
