/*
 * Holds the DeckingZone entries and a separate Quantity attribute for XmlSerializer. The two are
 * read and written independently.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesDeckingZones
    {

        private DaisyXMLDataEntitiesDeckingZonesDeckingZone[] deckingZoneField;

        private string quantityField;

        /// <summary>
        /// XmlElement on an array writes each item as a sibling DeckingZone element, with no
        /// wrapping element. A null array writes none.
        /// </summary>
        [XmlElementAttribute("DeckingZone")]
        public DaisyXMLDataEntitiesDeckingZonesDeckingZone[] DeckingZone
        {
            get
            {
                return this.deckingZoneField;
            }
            set
            {
                this.deckingZoneField = value;
            }
        }

        /// <summary>
        /// Nothing here compares Quantity with DeckingZone.Length, so a mismatch in the file is
        /// kept as read.
        /// </summary>
        [XmlAttributeAttribute(DataType = "integer")]
        public string Quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}
