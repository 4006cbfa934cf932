/*
 * Holds the product catalogue as read by XmlSerializer. The root type has five lists (Beam,
 * Hanger, WebBlock, Zclip and Strap entries), and each entry is an element whose ProductID,
 * FamilyPath and Description are XML attributes. After deserializing, the caller runs
 * LoadDictionaries, which copies the Beam, Hanger and WebBlock arrays into string-keyed
 * dictionaries; the TryGet methods then look entries up there and answer false before that call.
 * Replacing an array through its setter leaves the dictionaries as they were at the last
 * LoadDictionaries. Three further entry types carry only FamilyPath and Description and have no
 * key.
 */
using System.Collections.Generic;

namespace RvtFloorImport.XMLObjects
{
    /// <summary>
    /// Root of ProductCodes.xml. Each product code maps to the family file (FamilyPath, without
    /// extension) and to the text its family type name holds (Description). LoadDictionaries must
    /// run after reading before the TryGet lookups answer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ProductIDData
    {
        private ProductIDDataBeam[] beamsField;

        private ProductIDDataHanger[] hangersField;

        private ProductIDDataWebBlock[] webBlocksField;

        private ProductIDDataZclip[] zclipsField;

        private ProductIDDataStrap[] strapsField;

        /// <summary>
        /// Null until LoadDictionaries runs; the TryGet methods test for that and return false
        /// instead of throwing. Keys use the default string comparer, which is ordinal and
        /// case-sensitive, so ProductID "AB1" and "ab1" are two different entries.
        /// </summary>
        private Dictionary<string, ProductIDDataBeam> _beams;

        private Dictionary<string, ProductIDDataHanger> _hangers;

        private Dictionary<string, ProductIDDataWebBlock> _webBlocks;

        /// <summary>
        /// XmlArrayItem reads this list from a wrapper element named Beams whose children are Beam
        /// elements; IsNullable = false means an item is never written as an xsi:nil element.
        /// Hangers, WebBlocks, Zclips and Straps follow the same pattern with their own item names.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Beam", IsNullable = false)]
        public ProductIDDataBeam[] Beams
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

        [System.Xml.Serialization.XmlArrayItemAttribute("Hanger", IsNullable = false)]
        public ProductIDDataHanger[] Hangers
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

        [System.Xml.Serialization.XmlArrayItemAttribute("WebBlock", IsNullable = false)]
        public ProductIDDataWebBlock[] WebBlocks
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

        [System.Xml.Serialization.XmlArrayItemAttribute("Zclip", IsNullable = false)]
        public ProductIDDataZclip[] Zclips
        {
            get
            {
                return this.zclipsField;
            }
            set
            {
                this.zclipsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Strap", IsNullable = false)]
        public ProductIDDataStrap[] Straps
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

        /// <summary>
        /// Builds the lookups by ProductID. A missing collection gives an empty lookup; a product
        /// without a ProductID, or a ProductID listed twice in one collection, returns false.
        /// </summary>
        public bool LoadDictionaries()
        {
            // Each call makes fresh dictionaries, so a second call after the arrays changed
            // rebuilds the lookups instead of adding to old ones. It also replaces the null that
            // made TryGet answer false.
            _beams = new Dictionary<string, ProductIDDataBeam>();
            _hangers = new Dictionary<string, ProductIDDataHanger>();
            _webBlocks = new Dictionary<string, ProductIDDataWebBlock>();
            // A null ProductID makes Add throw ArgumentNullException and a repeated one
            // ArgumentException; the catch below takes both, since the first derives from the
            // second. The same ProductID in two different collections is accepted, because each
            // collection has its own dictionary.
            try
            {
                // A Beams element absent from the file means the setter never runs, so the array
                // stays null; the ?? substitutes an empty array and the loop adds nothing.
                foreach (ProductIDDataBeam beam in beamsField ?? new ProductIDDataBeam[0])
                {
                    _beams.Add(beam.ProductID, beam);
                }
                foreach (ProductIDDataHanger hanger in hangersField ?? new ProductIDDataHanger[0])
                {
                    _hangers.Add(hanger.ProductID, hanger);
                }
                foreach (ProductIDDataWebBlock webBlock in webBlocksField ?? new ProductIDDataWebBlock[0])
                {
                    _webBlocks.Add(webBlock.ProductID, webBlock);
                }
            }
            catch (System.ArgumentException)
            {
                // The collections are filled in order, and the lookups are not cleared here. A
                // failure among the hangers therefore leaves the beam lookup complete, the hanger
                // lookup holding the entries before the bad one, and the web block lookup empty,
                // and TryGet still answers from them. Example: hanger IDs H1, H2, H1 give false
                // with H1 and H2 in the hanger lookup.
                return false;
            }
            return true;
        }

        /// <summary>
        /// The out value is set to null first, so it is assigned even when the &amp;&amp; chain
        /// stops early. A null productId returns false before reaching TryGetValue, which throws on
        /// a null key. A dictionary still null because LoadDictionaries has not run also returns
        /// false.
        /// </summary>
        public bool TryGetBeam(string productId, out ProductIDDataBeam beam)
        {
            beam = null;
            return productId != null && _beams != null && _beams.TryGetValue(productId, out beam);
        }

        /// <summary>
        /// Same rules as TryGetBeam, applied to the hanger lookup.
        /// </summary>
        public bool TryGetHanger(string productId, out ProductIDDataHanger hanger)
        {
            hanger = null;
            return productId != null && _hangers != null && _hangers.TryGetValue(productId, out hanger);
        }

        /// <summary>
        /// Same rules as TryGetBeam, applied to the web block lookup.
        /// </summary>
        public bool TryGetWebBlock(string productId, out ProductIDDataWebBlock webBlock)
        {
            webBlock = null;
            return productId != null && _webBlocks != null && _webBlocks.TryGetValue(productId, out webBlock);
        }
    }

    /// <summary>
    /// One catalogue entry, with all three values as XML attributes on its element. An attribute
    /// left out keeps the field's initial value: ProductID stays null, which LoadDictionaries
    /// rejects, while FamilyPath and Description stay empty strings.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataBeam
    {
        private string productIDField;

        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same layout and defaults as ProductIDDataBeam, read from Hanger elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataHanger
    {
        private string productIDField;

        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same layout and defaults as ProductIDDataBeam, read from WebBlock elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataWebBlock
    {
        private string productIDField;

        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same layout and defaults as ProductIDDataBeam, read from Zclip elements; LoadDictionaries
    /// builds no lookup for these, so they are reached through the Zclips array.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataZclip
    {
        private string productIDField;

        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same layout and defaults as ProductIDDataBeam, read from Strap elements; LoadDictionaries
    /// builds no lookup for these, so they are reached through the Straps array.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataStrap
    {
        private string productIDField;

        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID
        {
            get
            {
                return this.productIDField;
            }
            set
            {
                this.productIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Has FamilyPath and Description but no ProductID, so it cannot be keyed the way
    /// LoadDictionaries keys entries; absent attributes stay empty strings.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataEndBlock
    {
        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same two attributes and empty-string defaults as ProductIDDataEndBlock, with no ProductID.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataIclip
    {
        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// Same two attributes and empty-string defaults as ProductIDDataEndBlock, with no ProductID.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ProductIDDataNogging
    {
        private string familyPathField = "";

        private string descriptionField = "";

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FamilyPath
        {
            get
            {
                return this.familyPathField;
            }
            set
            {
                this.familyPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }
}
