using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    /// <remarks/>
    [XmlType(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Serializable()]
    public partial class DaisyXMLDataCostingDeckSiteCut
    {

        private DaisyXMLDataCostingDeckSiteCutDetails detailsField;

        /// <remarks/>
        public DaisyXMLDataCostingDeckSiteCutDetails Details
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
    }
}
