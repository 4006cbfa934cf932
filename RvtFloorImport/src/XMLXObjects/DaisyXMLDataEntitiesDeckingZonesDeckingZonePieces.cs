/*
 * Wraps the Piece entries for XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RvtFloorImport.XMLXObjects
{
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesDeckingZonesDeckingZonePieces
    {

        private DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPiece[] pieceField;

        /// <summary>
        /// Each array item becomes a sibling Piece element directly inside Pieces. A null array
        /// produces an empty Pieces element.
        /// </summary>
        [XmlElementAttribute("Piece")]
        public DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPiece[] Piece
        {
            get
            {
                return this.pieceField;
            }
            set
            {
                this.pieceField = value;
            }
        }
    }
}
