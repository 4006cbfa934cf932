/*
 * Picks products from the loaded product catalogue that match the current settings: a ceiling
 * board ID, a decking board ID and product code, and lists of beam, joist and rimboard entries
 * wrapped in the XML product types. Both objects come in once through the constructor and are only
 * read afterwards, so every query reflects whatever values the settings hold at call time. Each
 * query first keeps items flagged for the settings Region (0 to 3; any other value matches
 * nothing), then applies its own type, size and manufacturer tests. Single-value methods return -1
 * or an empty string when nothing matches, and list methods return an empty list.
 */
using RvtFloorImport.XMLXObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RvtFloorImport.DaisySettings
{
    class DaisyProductDataInterrogator
    {
        /// <summary>
        /// Catalogue searched by every query; its Decking and Members collections are enumerated
        /// again on each call and nothing is cached.
        /// </summary>
        DaisyProductData _productData;
        /// <summary>
        /// Settings are read fresh on each call, so changing them between calls changes the
        /// results.
        /// </summary>
        DaisySettings _settings;

        internal DaisyProductDataInterrogator(DaisyProductData productData, DaisySettings settings)
        {
            this._productData = productData;
            this._settings = settings;
        }

        /// <summary>
        /// Returns the ID of the widest Type 0 board for the region with the configured ceiling
        /// subtype and an exactly equal thickness, or -1 when none qualify.
        /// </summary>
        internal int GetCeilingId()
        {
            int ceilingID = -1;
            Int32 region = this._settings.Region;
            Int32 ceilingSubtype = this._settings.CeilingSubtype;
            // Compared with == against board thickness, so a catalogue value of 22.0 matches a
            // setting of 22.0 but 21.99 would not.
            Double ceilingThk = this._settings.CeilingThickness;

            // Sorting by Width descending puts the widest candidate first: with boards 600 and
            // 1200 wide, the 1200 one wins. Ties keep catalogue order because LINQ orderby is a
            // stable sort.
            List<DeckBoard> ceilingProds = (from d in this._productData.Decking
                                            where ((region == 0 && d.Region0)
                                                    || (region == 1 && d.Region1)
                                                    || (region == 2 && d.Region2)
                                                    || (region == 3 && d.Region3))
                                                    && ((d.Type == 0) //ceiling board 
                                                        && d.SubType == ceilingSubtype)
                                                        && d.Thickness == ceilingThk
                                            orderby d.Width descending
                                            select d).ToList<DeckBoard>();
            // An empty result leaves the -1 sentinel, which DaisyProductDataLookup.GetDeckBoard
            // treats as not found without searching.
            if (ceilingProds.Count > 0)
            {
                ceilingID = ceilingProds[0].ID;
            }
            return ceilingID;
        }

       /// <summary>
       /// Returns the ID of the first board from GetDeckingData, or -1 when that list is empty.
       /// </summary>
       internal int GetDeckingId()
        {
            int deckingId = -1;
            List<DeckBoard> deckingProds = this.GetDeckingData();
            if (deckingProds.Count > 0)
            {
                deckingId = deckingProds[0].ID;
            }
            return deckingId;
        }

       /// <summary>
       /// Returns the product code of the same first board GetDeckingId picks, or an empty string.
       /// The query runs again here, so the two results agree only if settings and catalogue are
       /// unchanged between the calls.
       /// </summary>
       internal string GetDeckingProductCode()
       {
           string prodCode = "";
           List<DeckBoard> deckingProds = this.GetDeckingData();
           if (deckingProds.Count > 0)
           {
               prodCode = deckingProds[0].ProductCode;
           }
           return prodCode;
       }

       /// <summary>
       /// Lists every solid beam member for the region, type, subtype and manufacturer whose depth
       /// lies within 5 of JoistDepth, sorted by product code. Each one is wrapped as a beam
       /// product with only ProductID set.
       /// </summary>
       internal List<DaisyXMLDataSettingCollectionsBeamsProductsProduct> GetBeams()
       {
           List<DaisyXMLDataSettingCollectionsBeamsProductsProduct> beams = new List<DaisyXMLDataSettingCollectionsBeamsProductsProduct>();

           Int32 region = this._settings.Region;
           // Inclusive window: with the default JoistDepth of 240, any depth from 235 to 245
           // qualifies.
           int minDepth = this._settings.JoistDepth - 5;
           int maxDepth = this._settings.JoistDepth + 5;
           // Manufacturer is compared with == on strings, so case and spacing must match the
           // catalogue exactly.
           string manuf = this._settings.SolidBeamManufacturer;
           int type = this._settings.SolidBeamType;
           int subType = this._settings.SolidBeamSubType;

           List<Member> beamProds = (from m in this._productData.Members
                                     where ((region == 0 && m.Region0)
                                           || (region == 1 && m.Region1)
                                           || (region == 2 && m.Region2)
                                           || (region == 3 && m.Region3))
                                           && (m.Beam
                                               && m.Type == type
                                               && m.Depth >= minDepth && m.Depth <= maxDepth
                                               && m.Manufacturer == manuf
                                               && m.SubType == subType)
                                     orderby m.ProductCode
                                     select m).ToList<Member>();

           // Copies only the product code; no other member data is carried into the output list.
           for (int bm = 0; bm < beamProds.Count; bm++)
           {
               DaisyXMLDataSettingCollectionsBeamsProductsProduct bmThis = new DaisyXMLDataSettingCollectionsBeamsProductsProduct();
               bmThis.ProductID = beamProds[bm].ProductCode;
               beams.Add(bmThis);
           }
          return beams;
       }

       /// <summary>
       /// Uses the same depth window and sorting as GetBeams, but type, subtype and manufacturer
       /// come from the IJoist settings and results are wrapped as joist products.
       /// </summary>
       internal List<DaisyXMLDataSettingCollectionsJoistsProductsProduct> GetJoists()
       {
           List<DaisyXMLDataSettingCollectionsJoistsProductsProduct> joists = new List<DaisyXMLDataSettingCollectionsJoistsProductsProduct>();

           Int32 region = this._settings.Region;
           int minDepth = this._settings.JoistDepth - 5;
           int maxDepth = this._settings.JoistDepth + 5;
           string manuf = this._settings.IJoistManufacturer;
           int type = this._settings.IJoistType;
           int subType = this._settings.IJoistSubType;

           List<Member> joistProds = (from m in this._productData.Members
                                     where ((region == 0 && m.Region0)
                                           || (region == 1 && m.Region1)
                                           || (region == 2 && m.Region2)
                                           || (region == 3 && m.Region3))
                                           && (m.Beam
                                               && m.Type == type
                                               && m.Depth >= minDepth && m.Depth <= maxDepth
                                               && m.Manufacturer == manuf
                                               && m.SubType == subType)
                                     orderby m.ProductCode                                     
                                     select m).ToList<Member>();

           for (int jst = 0; jst < joistProds.Count; jst++)
           {
               DaisyXMLDataSettingCollectionsJoistsProductsProduct jstThis = new DaisyXMLDataSettingCollectionsJoistsProductsProduct();
               jstThis.ProductID = joistProds[jst].ProductCode;
               joists.Add(jstThis);
           }
           return joists;
       }

       /// <summary>
       /// Lists rim members for the region matching rimboard type, subtype and manufacturer, with a
       /// depth within 5 of JoistDepth and a Width equal to RimboardThickness. The default
       /// thickness of 47 only matches members 47 wide.
       /// </summary>
       internal List<DaisyXMLDataSettingCollectionsRimboardsProductsProduct> GetRimboards()
       {
           List<DaisyXMLDataSettingCollectionsRimboardsProductsProduct> rims = new List<DaisyXMLDataSettingCollectionsRimboardsProductsProduct>();

           Int32 region = this._settings.Region;
           int minDepth = this._settings.JoistDepth - 5;
           int maxDepth = this._settings.JoistDepth + 5;

           int thk = this._settings.RimboardThickness;
           string manuf = this._settings.RimboardManufacturer;
           int type = this._settings.RimboardType;
           int subType = this._settings.RimboardSubtype;

           List<Member> rimProds = (from m in this._productData.Members
                                      where ((region == 0 && m.Region0)
                                            || (region == 1 && m.Region1)
                                            || (region == 2 && m.Region2)
                                            || (region == 3 && m.Region3))
                                            && (m.Rim
                                                && m.Type == type
                                                && m.SubType == subType
                                                && m.Depth >= minDepth && m.Depth <= maxDepth
                                                && m.Width == thk                                                
                                                && m.Manufacturer == manuf)
                                      orderby m.ProductCode 
                                      select m).ToList<Member>();

           for (int rim = 0; rim < rimProds.Count; rim++)
           {
               DaisyXMLDataSettingCollectionsRimboardsProductsProduct rimThis = new DaisyXMLDataSettingCollectionsRimboardsProductsProduct();
               rimThis.ProductID = rimProds[rim].ProductCode;
               rims.Add(rimThis);
           }
           return rims;
       }

       /// <summary>
       /// Shared query behind GetDeckingId and GetDeckingProductCode. It keeps Type 1 boards for
       /// the region with exact subtype, thickness, sheet length and width, ordered by Manufacturer
       /// then Thickness, so the first element decides both results.
       /// </summary>
       private List<DeckBoard> GetDeckingData()
       {
           Int32 region = this._settings.Region;
           Int32 deckingSubtype = this._settings.DeckingSubtype;
           Double deckingThk = this._settings.DeckingThickness;
           Int32 length = this._settings.DeckingSheetLength;
           Int32 width = this._settings.DeckingSheetWidth;
           Int32 tgOrient = this._settings.DeckingJointType;
           // DeckingJointType 99 switches off the TGOrientation test; any other value, such as the
           // default 1, must equal the board's TGOrientation.
           bool anyJointType = tgOrient == 99;
           // The DeckingManufacturer setting is tested against each board's ID below. A value of
           // 9999 skips that test; otherwise, for example, the default 5 keeps only boards whose
           // ID is 5.
           Int32 deckingId = this._settings.DeckingManufacturer;

           List<DeckBoard> deckingProds = (from d in this._productData.Decking
                                           where ((region == 0 && d.Region0)
                                                   || (region == 1 && d.Region1)
                                                   || (region == 2 && d.Region2)
                                                   || (region == 3 && d.Region3))
                                                   && (d.Type == 1
                                                       && d.SubType == deckingSubtype
                                                       && d.Thickness == deckingThk
                                                       && d.Length == length
                                                       && d.Width == width
                                                       && (anyJointType || d.TGOrientation == tgOrient)
                                                       && (deckingId == 9999 || d.ID == deckingId))
                                           orderby d.Manufacturer, d.Thickness
                                           select d).ToList<DeckBoard>();
           return deckingProds;
       }
    }
}
