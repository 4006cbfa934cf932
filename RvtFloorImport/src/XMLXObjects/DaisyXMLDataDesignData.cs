/*
 * Groups a Settings and a Spacings child element under one XmlSerializer node. Either child is
 * left out of the output while its property is null. CreateDefault returns an instance with both
 * children already allocated.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataDesignData
    {

        private DaisyXMLDataDesignDataSettings settingsField;

        private DaisyXMLDataDesignDataSpacings spacingsField;

        public DaisyXMLDataDesignDataSettings Settings
        {
            get
            {
                return this.settingsField;
            }
            set
            {
                this.settingsField = value;
            }
        }

        public DaisyXMLDataDesignDataSpacings Spacings
        {
            get
            {
                return this.spacingsField;
            }
            set
            {
                this.spacingsField = value;
            }
        }

        /// <summary>
        /// Assigns the backing fields directly to new empty children. A fresh Settings has null
        /// strings and HoleOversizeAllowanceSpecified false, so it serializes as an empty Settings
        /// element.
        /// </summary>
        internal static DaisyXMLDataDesignData CreateDefault()
        {
            return new DaisyXMLDataDesignData()
            {
                settingsField = new DaisyXMLDataDesignDataSettings(),
                spacingsField = new DaisyXMLDataDesignDataSpacings()
            };
        }
    }
}
