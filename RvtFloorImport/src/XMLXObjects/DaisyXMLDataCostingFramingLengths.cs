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
    public partial class DaisyXMLDataCostingFramingLengths
    {

        private decimal totalLengthField;

        private bool totalLengthFieldSpecified;

        private decimal longestLengthField;

        private bool longestLengthFieldSpecified;

        private decimal joistsField;

        private bool joistsFieldSpecified;

        private decimal beamsField;

        private bool beamsFieldSpecified;

        private decimal noggingsField;

        private bool noggingsFieldSpecified;

        private decimal blockingsField;

        private bool blockingsFieldSpecified;

        private decimal rimboardsField;

        private bool rimboardsFieldSpecified;

        private decimal sacrificialsField;

        private bool sacrificialsFieldSpecified;

        private decimal offcuts_GreenField;

        private bool offcuts_GreenFieldSpecified;

        private decimal offcuts_AmberField;

        private bool offcuts_AmberFieldSpecified;

        private decimal offcuts_RedField;

        private bool offcuts_RedFieldSpecified;

        private string valueField;

        /// <remarks/>
        [XmlAttribute()]
        public decimal TotalLength
        {
            get
            {
                return this.totalLengthField;
            }
            set
            {
                this.totalLengthField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool TotalLengthSpecified
        {
            get
            {
                return this.totalLengthFieldSpecified;
            }
            set
            {
                this.totalLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal LongestLength
        {
            get
            {
                return this.longestLengthField;
            }
            set
            {
                this.longestLengthField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool LongestLengthSpecified
        {
            get
            {
                return this.longestLengthFieldSpecified;
            }
            set
            {
                this.longestLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Joists
        {
            get
            {
                return this.joistsField;
            }
            set
            {
                this.joistsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool JoistsSpecified
        {
            get
            {
                return this.joistsFieldSpecified;
            }
            set
            {
                this.joistsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Beams
        {
            get
            {
                return this.beamsField;
            }
            set
            {
                this.beamsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool BeamsSpecified
        {
            get
            {
                return this.beamsFieldSpecified;
            }
            set
            {
                this.beamsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Noggings
        {
            get
            {
                return this.noggingsField;
            }
            set
            {
                this.noggingsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool NoggingsSpecified
        {
            get
            {
                return this.noggingsFieldSpecified;
            }
            set
            {
                this.noggingsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Blockings
        {
            get
            {
                return this.blockingsField;
            }
            set
            {
                this.blockingsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool BlockingsSpecified
        {
            get
            {
                return this.blockingsFieldSpecified;
            }
            set
            {
                this.blockingsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Rimboards
        {
            get
            {
                return this.rimboardsField;
            }
            set
            {
                this.rimboardsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool RimboardsSpecified
        {
            get
            {
                return this.rimboardsFieldSpecified;
            }
            set
            {
                this.rimboardsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Sacrificials
        {
            get
            {
                return this.sacrificialsField;
            }
            set
            {
                this.sacrificialsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool SacrificialsSpecified
        {
            get
            {
                return this.sacrificialsFieldSpecified;
            }
            set
            {
                this.sacrificialsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Offcuts_Green
        {
            get
            {
                return this.offcuts_GreenField;
            }
            set
            {
                this.offcuts_GreenField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool Offcuts_GreenSpecified
        {
            get
            {
                return this.offcuts_GreenFieldSpecified;
            }
            set
            {
                this.offcuts_GreenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Offcuts_Amber
        {
            get
            {
                return this.offcuts_AmberField;
            }
            set
            {
                this.offcuts_AmberField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool Offcuts_AmberSpecified
        {
            get
            {
                return this.offcuts_AmberFieldSpecified;
            }
            set
            {
                this.offcuts_AmberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Offcuts_Red
        {
            get
            {
                return this.offcuts_RedField;
            }
            set
            {
                this.offcuts_RedField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool Offcuts_RedSpecified
        {
            get
            {
                return this.offcuts_RedFieldSpecified;
            }
            set
            {
                this.offcuts_RedFieldSpecified = value;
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
