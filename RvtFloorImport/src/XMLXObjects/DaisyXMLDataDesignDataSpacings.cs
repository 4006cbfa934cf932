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
    public class DaisyXMLDataDesignDataSpacings
    {

        private decimal width1Field;

        private bool width1FieldSpecified;

        private decimal width2Field;

        private bool width2FieldSpecified;

        private decimal width3Field;

        private bool width3FieldSpecified;

        private decimal width4Field;

        private bool width4FieldSpecified;

        private string valueField;

        [XmlAttributeAttribute()]
        public decimal Width1
        {
            get
            {
                return this.width1Field;
            }
            set
            {
                this.width1Field = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool Width1Specified
        {
            get
            {
                return this.width1FieldSpecified;
            }
            set
            {
                this.width1FieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Width2
        {
            get
            {
                return this.width2Field;
            }
            set
            {
                this.width2Field = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool Width2Specified
        {
            get
            {
                return this.width2FieldSpecified;
            }
            set
            {
                this.width2FieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Width3
        {
            get
            {
                return this.width3Field;
            }
            set
            {
                this.width3Field = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool Width3Specified
        {
            get
            {
                return this.width3FieldSpecified;
            }
            set
            {
                this.width3FieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Width4
        {
            get
            {
                return this.width4Field;
            }
            set
            {
                this.width4Field = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool Width4Specified
        {
            get
            {
                return this.width4FieldSpecified;
            }
            set
            {
                this.width4FieldSpecified = value;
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
    }
}
