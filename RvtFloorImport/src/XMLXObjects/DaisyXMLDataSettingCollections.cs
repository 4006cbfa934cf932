/*
 * Groups four child elements, Joists, Beams, Rimboards and Decking, each serialized under its
 * property name in that order and left out when null. CreateDefault builds the group with every
 * child present and, for the first three, an empty Products holder, so callers can add product
 * entries without null checks.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataSettingCollections
    {

        /// <summary>
        /// These properties carry no XML attribute, so XmlSerializer treats each one as a child
        /// element named after its property.
        /// </summary>
        private DaisyXMLDataSettingCollectionsJoists joistsField;

        private DaisyXMLDataSettingCollectionsBeams beamsField;

        private DaisyXMLDataSettingCollectionsRimboards rimboardsField;

        private DaisyXMLDataSettingCollectionsDecking deckingField;

        public DaisyXMLDataSettingCollectionsJoists Joists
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

        public DaisyXMLDataSettingCollectionsBeams Beams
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

        public DaisyXMLDataSettingCollectionsRimboards Rimboards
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

        public DaisyXMLDataSettingCollectionsDecking Decking
        {
            get
            {
                return this.deckingField;
            }
            set
            {
                this.deckingField = value;
            }
        }

        /// <summary>
        /// Decking gets no Product, so Decking.Product stays null. In the three Products holders
        /// the Product arrays and Quantity also stay null, so serializing unchanged writes empty
        /// Joists, Beams and Rimboards elements, each holding an empty Products element, plus an
        /// empty Decking element.
        /// </summary>
        internal static DaisyXMLDataSettingCollections CreateDefault()
        {
            return new DaisyXMLDataSettingCollections()
            {
                joistsField = new DaisyXMLDataSettingCollectionsJoists() { Products = new DaisyXMLDataSettingCollectionsJoistsProducts() },
                beamsField = new DaisyXMLDataSettingCollectionsBeams() { Products = new DaisyXMLDataSettingCollectionsBeamsProducts() },
                rimboardsField = new DaisyXMLDataSettingCollectionsRimboards() { Products = new DaisyXMLDataSettingCollectionsRimboardsProducts() },
                deckingField = new DaisyXMLDataSettingCollectionsDecking()
            };
        }
    }
}
