/*
 * Maps one hole on a joist: a Type string plus horizontal and vertical position and width and
 * height as decimal attributes.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesJoistsJoistHolesHole
    {

        private string typeField;

        private decimal horizPosField;

        private decimal vertPosField;

        private decimal widthField;

        private decimal heightField;

        /// <summary>
        /// Type carries no integer DataType, so any text is kept. A null Type omits the attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <summary>
        /// HorizPos, VertPos, Width and Height have no Specified flags. Each is always written and
        /// reads as 0 when absent, so a hole at position 0 and a hole with no position look the
        /// same.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal HorizPos
        {
            get
            {
                return this.horizPosField;
            }
            set
            {
                this.horizPosField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal VertPos
        {
            get
            {
                return this.vertPosField;
            }
            set
            {
                this.vertPosField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }
    }
}
