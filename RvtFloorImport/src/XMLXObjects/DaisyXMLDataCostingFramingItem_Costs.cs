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
    public partial class DaisyXMLDataCostingFramingItem_Costs
    {

        private decimal joistsField;

        private bool joistsFieldSpecified;

        private decimal beamsField;

        private bool beamsFieldSpecified;

        private decimal rimboardsField;

        private bool rimboardsFieldSpecified;

        private decimal sacrificialsField;

        private bool sacrificialsFieldSpecified;

        private decimal blockingsField;

        private bool blockingsFieldSpecified;

        private decimal noggingsField;

        private bool noggingsFieldSpecified;

        private decimal webBlocksField;

        private bool webBlocksFieldSpecified;

        private decimal offcuts_GreenField;

        private bool offcuts_GreenFieldSpecified;

        private decimal offcuts_AmberField;

        private bool offcuts_AmberFieldSpecified;

        private decimal offcuts_RedField;

        private bool offcuts_RedFieldSpecified;

        private decimal iClipsField;

        private bool iClipsFieldSpecified;

        private decimal strapsField;

        private bool strapsFieldSpecified;

        private decimal hangersField;

        private bool hangersFieldSpecified;

        private decimal metalworksField;

        private bool metalworksFieldSpecified;

        private string valueField;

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
        public decimal WebBlocks
        {
            get
            {
                return this.webBlocksField;
            }
            set
            {
                this.webBlocksField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool WebBlocksSpecified
        {
            get
            {
                return this.webBlocksFieldSpecified;
            }
            set
            {
                this.webBlocksFieldSpecified = value;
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
        [XmlAttribute()]
        public decimal IClips
        {
            get
            {
                return this.iClipsField;
            }
            set
            {
                this.iClipsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool IClipsSpecified
        {
            get
            {
                return this.iClipsFieldSpecified;
            }
            set
            {
                this.iClipsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Straps
        {
            get
            {
                return this.strapsField;
            }
            set
            {
                this.strapsField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool StrapsSpecified
        {
            get
            {
                return this.strapsFieldSpecified;
            }
            set
            {
                this.strapsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Hangers
        {
            get
            {
                return this.hangersField;
            }
            set
            {
                this.hangersField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool HangersSpecified
        {
            get
            {
                return this.hangersFieldSpecified;
            }
            set
            {
                this.hangersFieldSpecified = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Metalworks
        {
            get
            {
                return this.metalworksField;
            }
            set
            {
                this.metalworksField = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MetalworksSpecified
        {
            get
            {
                return this.metalworksFieldSpecified;
            }
            set
            {
                this.metalworksFieldSpecified = value;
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
