using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntities
    {

        private DaisyXMLDataEntitiesWalls wallsField;

        private DaisyXMLDataEntitiesFloorOpenings floorOpeningsField;

        private DaisyXMLDataEntitiesPipes pipesField;

        private DaisyXMLDataEntitiesJoists joistsField;

        private bool joistsFieldSpecified;

        private DaisyXMLDataEntitiesHangers hangersField;

        private bool hangersFieldSpecified;

        private DaisyXMLDataEntitiesSacrificials sacrificialsField;

        private bool sacrificialsFieldSpecified;

        private DaisyXMLDataEntitiesRimboards rimboardsField;

        private bool rimboardsFieldSpecified;

        private DaisyXMLDataEntitiesBlockings blockingsField;

        private bool blockingsFieldSpecified;

        private DaisyXMLDataEntitiesBottomFlangeBlockings bottomFlangeBlockingsField;

        private bool bottomFlangeBlockingsFieldSpecified;

        private DaisyXMLDataEntitiesNoggings noggingsField;

        private bool noggingsFieldSpecified;

        private DaisyXMLDataEntitiesWebBlocks webBlocksField;

        private bool webBlocksFieldSpecified;

        private DaisyXMLDataEntitiesIClips iClipsField;

        private bool iClipsFieldSpecified;

        private DaisyXMLDataEntitiesZClips zClipsField;

        private bool zClipsFieldSpecified;

        private DaisyXMLDataEntitiesStraps strapsField;

        private bool strapsFieldSpecified;

        private DaisyXMLDataEntitiesDeckingZones deckingZonesField;

        private bool deckingZonesFieldSpecified;

        public DaisyXMLDataEntitiesWalls Walls
        {
            get
            {
                return this.wallsField;
            }
            set
            {
                this.wallsField = value;
            }
        }

        public DaisyXMLDataEntitiesFloorOpenings FloorOpenings
        {
            get
            {
                return this.floorOpeningsField;
            }
            set
            {
                this.floorOpeningsField = value;
            }
        }

        public DaisyXMLDataEntitiesPipes Pipes
        {
            get
            {
                return this.pipesField;
            }
            set
            {
                this.pipesField = value;
            }
        }

        public DaisyXMLDataEntitiesJoists Joists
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesHangers Hangers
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesSacrificials Sacrificials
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesRimboards Rimboards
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesBlockings Blockings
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesBottomFlangeBlockings BottomFlangeBlockings
        {
            get
            {
                return this.bottomFlangeBlockingsField;
            }
            set
            {
                this.bottomFlangeBlockingsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool BottomFlangeBlockingsSpecified
        {
            get
            {
                return this.bottomFlangeBlockingsFieldSpecified;
            }
            set
            {
                this.bottomFlangeBlockingsFieldSpecified = value;
            }
        }

        public DaisyXMLDataEntitiesNoggings Noggings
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesWebBlocks WebBlocks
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesIClips IClips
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesZClips ZClips
        {
            get
            {
                return this.zClipsField;
            }
            set
            {
                this.zClipsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ZClipsSpecified
        {
            get
            {
                return this.zClipsFieldSpecified;
            }
            set
            {
                this.zClipsFieldSpecified = value;
            }
        }

        public DaisyXMLDataEntitiesStraps Straps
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

        [XmlIgnoreAttribute()]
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

        public DaisyXMLDataEntitiesDeckingZones DeckingZones
        {
            get
            {
                return this.deckingZonesField;
            }
            set
            {
                this.deckingZonesField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DeckingZonesSpecified
        {
            get
            {
                return this.deckingZonesFieldSpecified;
            }
            set
            {
                this.deckingZonesFieldSpecified = value;
            }
        }
    }
}
