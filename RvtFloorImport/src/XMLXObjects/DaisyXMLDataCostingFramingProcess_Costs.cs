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
    public partial class DaisyXMLDataCostingFramingProcess_Costs
    {

        private decimal holesField;

        private bool holesFieldSpecified;

        private decimal holeBlocksField;

        private bool holeBlocksFieldSpecified;

        private decimal notchesField;

        private bool notchesFieldSpecified;

        private string valueField;

        /// <remarks/>
        [XmlAttribute()]
        public decimal Holes
        {
            get
            {
                return this.holesField;
            }
            set
            {
                this.holesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool HolesSpecified
        {
            get
            {
                return this.holesFieldSpecified;
            }
            set
            {
                this.holesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal HoleBlocks
        {
            get
            {
                return this.holeBlocksField;
            }
            set
            {
                this.holeBlocksField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool HoleBlocksSpecified
        {
            get
            {
                return this.holeBlocksFieldSpecified;
            }
            set
            {
                this.holeBlocksFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Notches
        {
            get
            {
                return this.notchesField;
            }
            set
            {
                this.notchesField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool NotchesSpecified
        {
            get
            {
                return this.notchesFieldSpecified;
            }
            set
            {
                this.notchesFieldSpecified = value;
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
