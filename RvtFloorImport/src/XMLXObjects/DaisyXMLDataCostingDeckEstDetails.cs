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
    public partial class DaisyXMLDataCostingDeckEstDetails
    {

        private string piecesField;

        private string piecesFullField;

        private string piecesCutField;

        private string sheetsReqField;

        private string extCutsField;

        private string intCutsField;

        private string glueBottlesField;

        private decimal areaField;

        private bool areaFieldSpecified;

        private decimal weightField;

        private bool weightFieldSpecified;

        private string valueField;

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string Pieces
        {
            get
            {
                return this.piecesField;
            }
            set
            {
                this.piecesField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string PiecesFull
        {
            get
            {
                return this.piecesFullField;
            }
            set
            {
                this.piecesFullField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string PiecesCut
        {
            get
            {
                return this.piecesCutField;
            }
            set
            {
                this.piecesCutField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string SheetsReq
        {
            get
            {
                return this.sheetsReqField;
            }
            set
            {
                this.sheetsReqField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string ExtCuts
        {
            get
            {
                return this.extCutsField;
            }
            set
            {
                this.extCutsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string IntCuts
        {
            get
            {
                return this.intCutsField;
            }
            set
            {
                this.intCutsField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string GlueBottles
        {
            get
            {
                return this.glueBottlesField;
            }
            set
            {
                this.glueBottlesField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Area
        {
            get
            {
                return this.areaField;
            }
            set
            {
                this.areaField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool AreaSpecified
        {
            get
            {
                return this.areaFieldSpecified;
            }
            set
            {
                this.areaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool WeightSpecified
        {
            get
            {
                return this.weightFieldSpecified;
            }
            set
            {
                this.weightFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
