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
    public class DaisyXMLDataDetailsGeneral
    {

        private string clientField;

        private string siteRefField;

        private string houseTypeField;

        private string floorLevelField;

        private string valueField;

        [XmlAttributeAttribute()]
        public string Client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                this.clientField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string SiteRef
        {
            get
            {
                return this.siteRefField;
            }
            set
            {
                this.siteRefField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string HouseType
        {
            get
            {
                return this.houseTypeField;
            }
            set
            {
                this.houseTypeField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string FloorLevel
        {
            get
            {
                return this.floorLevelField;
            }
            set
            {
                this.floorLevelField = value;
            }
        }

        [XmlTextAttribute()]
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

        internal static DaisyXMLDataDetailsGeneral CreateDefault()
        {
            DaisyXMLDataDetailsGeneral daisyXMLDataDetailsGeneral = new DaisyXMLDataDetailsGeneral();

            daisyXMLDataDetailsGeneral.clientField = "";
            daisyXMLDataDetailsGeneral.siteRefField = "";
            daisyXMLDataDetailsGeneral.houseTypeField = "";
            daisyXMLDataDetailsGeneral.floorLevelField = "";
            daisyXMLDataDetailsGeneral.valueField = "";

            return daisyXMLDataDetailsGeneral;
        }
    }
}
