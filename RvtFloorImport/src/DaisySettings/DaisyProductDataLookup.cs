/*
 * Finds a deck board in the product catalogue by its ID, returning a success flag and passing the
 * board back through an out parameter.
 */
using System.Collections.Generic;
using System.Linq;

namespace RvtFloorImport.DaisySettings
{
    class DaisyProductDataLookup    
    {
        DaisyProductData _productData;

        internal DaisyProductDataLookup(DaisyProductData productData)
        {
            this._productData = productData;
        }

        /// <summary>
        /// Negative IDs, including the -1 from DaisyProductDataInterrogator when nothing matched,
        /// return false with a null board without searching. When several boards share the ID, the
        /// first in catalogue order is returned.
        /// </summary>
        internal bool GetDeckBoard(int deckingId, out DeckBoard deckBoard)
        {
            bool ret = false;
            deckBoard = null;
            if (deckingId > -1)
            {
                List<DeckBoard> deckingProds = (from d in this._productData.Decking
                                                where (d.ID == deckingId)                                              
                                                select d).ToList<DeckBoard>();
                if (deckingProds.Count > 0)
                {
                    deckBoard = deckingProds[0];
                    ret = true;
                }
            }
            return ret;
        }
    }
}
