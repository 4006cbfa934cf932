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
    public class DaisyXMLDataEntitiesDeckingZonesDeckingZone
    {

        private DaisyXMLDataEntitiesDeckingZonesDeckingZoneCoordinates coordinatesField;

        private DaisyXMLDataEntitiesDeckingZonesDeckingZonePieces piecesField;

        private string levelNumberField;

        private string sheetPiecesField;

        private string fullSheetsField;

        private string cutSheetsField;

        private string productIDField;

        private decimal lengthField;

        private bool lengthFieldSpecified;

        private decimal widthField;

        private bool widthFieldSpecified;

        private decimal thicknessField;

        private bool thicknessFieldSpecified;

        private decimal weightField;

        private bool weightFieldSpecified;

        private decimal sheetAreaField;

        private bool sheetAreaFieldSpecified;

        private decimal deckingAreaField;

        private bool deckingAreaFieldSpecified;

        private string sheetTheoryField;

        private string sheetsActualField;

        private decimal totalWeightField;

        private bool totalWeightFieldSpecified;

        private decimal tapeLengthField;

        private bool tapeLengthFieldSpecified;

        private decimal glueLengthField;

        private bool glueLengthFieldSpecified;

        private decimal wastePercentageField;

        private bool wastePercentageFieldSpecified;

        public DaisyXMLDataEntitiesDeckingZonesDeckingZoneCoordinates Coordinates
        {
            get
            {
                return this.coordinatesField;
            }
            set
            {
                this.coordinatesField = value;
            }
        }

        public DaisyXMLDataEntitiesDeckingZonesDeckingZonePieces Pieces
        {
            get
            {
                return this.piecesField;
            }
            set
            {
                this.piecesField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string LevelNumber
        {
            get
            {
                return this.levelNumberField;
            }
            set
            {
                this.levelNumberField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string SheetPieces
        {
            get
            {
                return this.sheetPiecesField;
            }
            set
            {
                this.sheetPiecesField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string FullSheets
        {
            get
            {
                return this.fullSheetsField;
            }
            set
            {
                this.fullSheetsField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string CutSheets
        {
            get
            {
                return this.cutSheetsField;
            }
            set
            {
                this.cutSheetsField = value;
            }
        }

        [XmlAttributeAttribute()]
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

        [XmlAttributeAttribute()]
        public decimal Length
        {
            get
            {
                return this.lengthField;
            }
            set
            {
                this.lengthField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool LengthSpecified
        {
            get
            {
                return this.lengthFieldSpecified;
            }
            set
            {
                this.lengthFieldSpecified = value;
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

        [XmlIgnoreAttribute()]
        public bool WidthSpecified
        {
            get
            {
                return this.widthFieldSpecified;
            }
            set
            {
                this.widthFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Thickness
        {
            get
            {
                return this.thicknessField;
            }
            set
            {
                this.thicknessField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ThicknessSpecified
        {
            get
            {
                return this.thicknessFieldSpecified;
            }
            set
            {
                this.thicknessFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool WeightSpecified
        {
            get
            {
                return this.weightFieldSpecified;
            }
            set
            {
                this.weightFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal SheetArea
        {
            get
            {
                return this.sheetAreaField;
            }
            set
            {
                this.sheetAreaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SheetAreaSpecified
        {
            get
            {
                return this.sheetAreaFieldSpecified;
            }
            set
            {
                this.sheetAreaFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal DeckingArea
        {
            get
            {
                return this.deckingAreaField;
            }
            set
            {
                this.deckingAreaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DeckingAreaSpecified
        {
            get
            {
                return this.deckingAreaFieldSpecified;
            }
            set
            {
                this.deckingAreaFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string SheetTheory
        {
            get
            {
                return this.sheetTheoryField;
            }
            set
            {
                this.sheetTheoryField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "integer")]
        public string SheetsActual
        {
            get
            {
                return this.sheetsActualField;
            }
            set
            {
                this.sheetsActualField = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal TotalWeight
        {
            get
            {
                return this.totalWeightField;
            }
            set
            {
                this.totalWeightField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool TotalWeightSpecified
        {
            get
            {
                return this.totalWeightFieldSpecified;
            }
            set
            {
                this.totalWeightFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal TapeLength
        {
            get
            {
                return this.tapeLengthField;
            }
            set
            {
                this.tapeLengthField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool TapeLengthSpecified
        {
            get
            {
                return this.tapeLengthFieldSpecified;
            }
            set
            {
                this.tapeLengthFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal GlueLength
        {
            get
            {
                return this.glueLengthField;
            }
            set
            {
                this.glueLengthField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool GlueLengthSpecified
        {
            get
            {
                return this.glueLengthFieldSpecified;
            }
            set
            {
                this.glueLengthFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public decimal WastePercentage
        {
            get
            {
                return this.wastePercentageField;
            }
            set
            {
                this.wastePercentageField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool WastePercentageSpecified
        {
            get
            {
                return this.wastePercentageFieldSpecified;
            }
            set
            {
                this.wastePercentageFieldSpecified = value;
            }
        }
    }
}
