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
    public partial class DaisyXMLDataCosting
    {

        private DaisyXMLDataCostingFraming framingField;

        private DaisyXMLDataCostingDeckFactoryCut deckFactoryCutField;

        private DaisyXMLDataCostingDeckSiteCut deckSiteCutField;

        private DaisyXMLDataCostingDeckEst deckEstField;

        private DaisyXMLDataCostingTotalCosts totalCostsField;

        /// <remarks/>
        public DaisyXMLDataCostingFraming Framing
        {
            get
            {
                return this.framingField;
            }
            set
            {
                this.framingField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingDeckFactoryCut DeckFactoryCut
        {
            get
            {
                return this.deckFactoryCutField;
            }
            set
            {
                this.deckFactoryCutField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingDeckSiteCut DeckSiteCut
        {
            get
            {
                return this.deckSiteCutField;
            }
            set
            {
                this.deckSiteCutField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingDeckEst DeckEst
        {
            get
            {
                return this.deckEstField;
            }
            set
            {
                this.deckEstField = value;
            }
        }

        /// <remarks/>
        public DaisyXMLDataCostingTotalCosts TotalCosts
        {
            get
            {
                return this.totalCostsField;
            }
            set
            {
                this.totalCostsField = value;
            }
        }
    }
}
