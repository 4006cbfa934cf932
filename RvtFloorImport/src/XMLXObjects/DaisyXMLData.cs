using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    /// <remarks/>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public partial class DaisyXMLData
    {

        private DaisyXMLDataDetails detailsField;

        private DaisyXMLDataDesignData designDataField;

        private DaisyXMLDataLevels levelsField;

        private DaisyXMLDataSettingCollections settingCollectionsField;

        private DaisyXMLDataEntities entitiesField;

        private DaisyXMLDataCosting costingField;

        private bool costingFieldSpecified;
        /// <remarks/>
        public DaisyXMLDataDetails Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataDesignData DesignData
        {
            get
            {
                return this.designDataField;
            }
            set
            {
                this.designDataField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataLevels Levels
        {
            get
            {
                return this.levelsField;
            }
            set
            {
                this.levelsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataSettingCollections SettingCollections
        {
            get
            {
                return this.settingCollectionsField;
            }
            set
            {
                this.settingCollectionsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataEntities Entities
        {
            get
            {
                return this.entitiesField;
            }
            set
            {
                this.entitiesField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCosting Costing
        {
            get
            {
                return this.costingField;
            }
            set
            {
                this.costingField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool CostingSpecified
        {
            get
            {
                return this.costingFieldSpecified;
            }
            set
            {
                this.costingFieldSpecified = value;
            }
        }

        #region Helper Functions

        internal static int StringAsInt(string value)
        {
            int result;
            if (String.IsNullOrWhiteSpace(value))
                result = -1;
            else if (!Int32.TryParse(value, out result))
                result = -1;

            return result;
        }
        #endregion

        #region Static Functions
        internal static DaisyXMLData CreateDefault()
        {
            return new DaisyXMLData()
            {
                detailsField = DaisyXMLDataDetails.CreateDefault(),
                levelsField = new DaisyXMLDataLevels(),
                designDataField = DaisyXMLDataDesignData.CreateDefault(),
                settingCollectionsField = DaisyXMLDataSettingCollections.CreateDefault(),
                entitiesField = new DaisyXMLDataEntities(),
                costingField = null,
                costingFieldSpecified = false
            };
        }
        #endregion
    }
}
