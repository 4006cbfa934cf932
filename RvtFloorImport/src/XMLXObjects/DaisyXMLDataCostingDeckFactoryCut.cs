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
    public partial class DaisyXMLDataCostingDeckFactoryCut
    {

        private DaisyXMLDataCostingDeckFactoryCutDetails detailsField;

        /// <remarks/>
        public DaisyXMLDataCostingDeckFactoryCutDetails Details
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
