using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace RvtFloorImport.XMLXObjects
{
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataDetails
    {

        private DaisyXMLDataDetailsGeneral generalField;

        private string createdByField;

        private string versionField;

        private string languageField;

        private string regionField;

        private string unitsField;

        public DaisyXMLDataDetailsGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string Region
        {
            get
            {
                return this.regionField;
            }
            set
            {
                this.regionField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string Units
        {
            get
            {
                return this.unitsField;
            }
            set
            {
                this.unitsField = value;
            }
        }

        internal static DaisyXMLDataDetails CreateDefault()
        {
            DaisyXMLDataDetails daisyXMLDataDetails = new DaisyXMLDataDetails();
            daisyXMLDataDetails.General = DaisyXMLDataDetailsGeneral.CreateDefault();

            daisyXMLDataDetails.CreatedBy = "3";
            daisyXMLDataDetails.Version = Utils.AppVer().ToString();

            return daisyXMLDataDetails;
        }
    }
}
