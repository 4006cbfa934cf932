/*
 * Stores the position and size of the settings window as four integers, serialized inside
 * DaisySettings as its DaisySettingsForm element. Each property is a plain get/set with no range
 * checks, and Default() supplies the starting values that DaisySettings.Default() attaches.
 */
using System;

namespace RvtFloorImport.DaisySettings
{    
    /// <summary>
    /// AnonymousType keeps this class out of the schema as a named type. With no XmlRoot, its
    /// element name comes from the DaisySettingsForm property when it is serialized as part of
    /// DaisySettings.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisySettingsDaisySettingsForm
    {

        private int locationXField;

        private int locationYField;

        private int widthField;

        private int heightField;

        public int LocationX
        {
            get
            {
                return this.locationXField;
            }
            set
            {
                this.locationXField = value;
            }
        }

        public int LocationY
        {
            get
            {
                return this.locationYField;
            }
            set
            {
                this.locationYField = value;
            }
        }

        public int Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        public int Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <summary>
        /// Returns a new instance with both coordinates at -1 and a size of 420 by 480; nothing
        /// here checks these values against screen bounds.
        /// </summary>
        internal static DaisySettingsDaisySettingsForm Default()
        {
            DaisySettingsDaisySettingsForm dfsForm = new DaisySettingsDaisySettingsForm();
            dfsForm.LocationX = -1;
            dfsForm.LocationY = -1;
            dfsForm.Width = 420;
            dfsForm.Height = 480;
            return dfsForm;
        }
    }
}
