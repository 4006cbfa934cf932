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
    public partial class DaisyXMLDataCostingFraming
    {

        private DaisyXMLDataCostingFramingQuantities quantitiesField;

        private DaisyXMLDataCostingFramingLengths lengthsField;

        private DaisyXMLDataCostingFramingWeights weightsField;

        private DaisyXMLDataCostingFramingItem_Costs item_CostsField;

        private DaisyXMLDataCostingFramingProcess_Costs process_CostsField;

        /// <remarks/>
        public DaisyXMLDataCostingFramingQuantities Quantities
        {
            get
            {
                return this.quantitiesField;
            }
            set
            {
                this.quantitiesField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingFramingLengths Lengths
        {
            get
            {
                return this.lengthsField;
            }
            set
            {
                this.lengthsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingFramingWeights Weights
        {
            get
            {
                return this.weightsField;
            }
            set
            {
                this.weightsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingFramingItem_Costs Item_Costs
        {
            get
            {
                return this.item_CostsField;
            }
            set
            {
                this.item_CostsField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingFramingProcess_Costs Process_Costs
        {
            get
            {
                return this.process_CostsField;
            }
            set
            {
                this.process_CostsField = value;
            }
        }
    }
}
