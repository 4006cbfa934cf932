namespace RvtFloorImport.XMLXObjects
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPiece
    {

        private DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPieceEdge[] edgeField;

        private string markField;

        private string justificationField;

        private decimal widthField;

        private bool widthFieldSpecified;

        private decimal lengthField;

        private bool lengthFieldSpecified;

        private decimal depthField;

        private bool depthFieldSpecified;

        private decimal point1_xField;

        private bool point1_xFieldSpecified;

        private decimal point1_yField;

        private bool point1_yFieldSpecified;

        private decimal point1_zField;

        private bool point1_zFieldSpecified;

        private decimal point2_xField;

        private bool point2_xFieldSpecified;

        private decimal point2_yField;

        private bool point2_yFieldSpecified;

        private decimal point2_zField;

        private bool point2_zFieldSpecified;

        private decimal ref_xField;

        private bool ref_xFieldSpecified;

        private decimal ref_yField;

        private bool ref_yFieldSpecified;

        private decimal ref_zField;

        private bool ref_zFieldSpecified;

        private string noEdgesField;

        [System.Xml.Serialization.XmlElementAttribute("Edge")]
        public DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPieceEdge[] Edge
        {
            get
            {
                return this.edgeField;
            }
            set
            {
                this.edgeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mark
        {
            get
            {
                return this.markField;
            }
            set
            {
                this.markField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string Justification
        {
            get
            {
                return this.justificationField;
            }
            set
            {
                this.justificationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepthSpecified
        {
            get
            {
                return this.depthFieldSpecified;
            }
            set
            {
                this.depthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
        {
            get
            {
                return this.point1_xField;
            }
            set
            {
                this.point1_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_xSpecified
        {
            get
            {
                return this.point1_xFieldSpecified;
            }
            set
            {
                this.point1_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_y
        {
            get
            {
                return this.point1_yField;
            }
            set
            {
                this.point1_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_ySpecified
        {
            get
            {
                return this.point1_yFieldSpecified;
            }
            set
            {
                this.point1_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_z
        {
            get
            {
                return this.point1_zField;
            }
            set
            {
                this.point1_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_zSpecified
        {
            get
            {
                return this.point1_zFieldSpecified;
            }
            set
            {
                this.point1_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
        {
            get
            {
                return this.point2_xField;
            }
            set
            {
                this.point2_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_xSpecified
        {
            get
            {
                return this.point2_xFieldSpecified;
            }
            set
            {
                this.point2_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_y
        {
            get
            {
                return this.point2_yField;
            }
            set
            {
                this.point2_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_ySpecified
        {
            get
            {
                return this.point2_yFieldSpecified;
            }
            set
            {
                this.point2_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_z
        {
            get
            {
                return this.point2_zField;
            }
            set
            {
                this.point2_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_zSpecified
        {
            get
            {
                return this.point2_zFieldSpecified;
            }
            set
            {
                this.point2_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_x
        {
            get
            {
                return this.ref_xField;
            }
            set
            {
                this.ref_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_xSpecified
        {
            get
            {
                return this.ref_xFieldSpecified;
            }
            set
            {
                this.ref_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_y
        {
            get
            {
                return this.ref_yField;
            }
            set
            {
                this.ref_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_ySpecified
        {
            get
            {
                return this.ref_yFieldSpecified;
            }
            set
            {
                this.ref_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_z
        {
            get
            {
                return this.ref_zField;
            }
            set
            {
                this.ref_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_zSpecified
        {
            get
            {
                return this.ref_zFieldSpecified;
            }
            set
            {
                this.ref_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string NoEdges
        {
            get
            {
                return this.noEdgesField;
            }
            set
            {
                this.noEdgesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesDeckingZonesDeckingZonePiecesPieceEdge
    {

        private string idField;

        private decimal point1_xField;

        private bool point1_xFieldSpecified;

        private decimal point1_yField;

        private bool point1_yFieldSpecified;

        private decimal point1_zField;

        private bool point1_zFieldSpecified;

        private decimal point2_xField;

        private bool point2_xFieldSpecified;

        private decimal point2_yField;

        private bool point2_yFieldSpecified;

        private decimal point2_zField;

        private bool point2_zFieldSpecified;

        private string deckEdgeField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
        {
            get
            {
                return this.point1_xField;
            }
            set
            {
                this.point1_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_xSpecified
        {
            get
            {
                return this.point1_xFieldSpecified;
            }
            set
            {
                this.point1_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_y
        {
            get
            {
                return this.point1_yField;
            }
            set
            {
                this.point1_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_ySpecified
        {
            get
            {
                return this.point1_yFieldSpecified;
            }
            set
            {
                this.point1_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_z
        {
            get
            {
                return this.point1_zField;
            }
            set
            {
                this.point1_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_zSpecified
        {
            get
            {
                return this.point1_zFieldSpecified;
            }
            set
            {
                this.point1_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
        {
            get
            {
                return this.point2_xField;
            }
            set
            {
                this.point2_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_xSpecified
        {
            get
            {
                return this.point2_xFieldSpecified;
            }
            set
            {
                this.point2_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_y
        {
            get
            {
                return this.point2_yField;
            }
            set
            {
                this.point2_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_ySpecified
        {
            get
            {
                return this.point2_yFieldSpecified;
            }
            set
            {
                this.point2_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_z
        {
            get
            {
                return this.point2_zField;
            }
            set
            {
                this.point2_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_zSpecified
        {
            get
            {
                return this.point2_zFieldSpecified;
            }
            set
            {
                this.point2_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string DeckEdge
        {
            get
            {
                return this.deckEdgeField;
            }
            set
            {
                this.deckEdgeField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesFloorOpeningsFloorOpening
    {

        private DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates coordinatesField;

        private string designIDField;

        private string levelNumberField;

        private string typeField;

        private string adf_RevitTypeField;

        private string adf_RevitUniqueIdField;

        public DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinates Coordinates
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string DesignID
        {
            get
            {
                return this.designIDField;
            }
            set
            {
                this.designIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string adf_RevitType
        {
            get
            {
                return this.adf_RevitTypeField;
            }
            set
            {
                this.adf_RevitTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string adf_RevitUniqueId
        {
            get
            {
                return this.adf_RevitUniqueIdField;
            }
            set
            {
                this.adf_RevitUniqueIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate
    {

        private decimal xField;

        private bool xFieldSpecified;

        private decimal yField;

        private bool yFieldSpecified;

        private decimal zField;

        private bool zFieldSpecified;

        private string valueField;

        public DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate()
        {
            this.xField = 0M;
            this.xFieldSpecified = true;
            this.yField = 0M;
            this.yFieldSpecified = true;
            this.zField = 0M;
            this.zFieldSpecified = true;
        }

        public DaisyXMLDataEntitiesFloorOpeningsFloorOpeningCoordinatesCoordinate(decimal x, decimal y, decimal z)
        {
            this.xField = x;
            this.xFieldSpecified = true;
            this.yField = y;
            this.yFieldSpecified = true;
            this.zField = z;
            this.zFieldSpecified = true;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal X
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool XSpecified
        {
            get
            {
                return this.xFieldSpecified;
            }
            set
            {
                this.xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool YSpecified
        {
            get
            {
                return this.yFieldSpecified;
            }
            set
            {
                this.yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Z
        {
            get
            {
                return this.zField;
            }
            set
            {
                this.zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZSpecified
        {
            get
            {
                return this.zFieldSpecified;
            }
            set
            {
                this.zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DaisyXMLDataEntitiesHangersHanger
    {

        private string levelNumberField;

        private string refField;

        private string typeField;

        private string descriptionField;

        private string productIDField;

        private string jRef_DesignIDField;

        private string sRef_DesignIDField;

        private decimal widthField;

        private bool widthFieldSpecified;

        private decimal point1_xField;

        private bool point1_xFieldSpecified;

        private decimal point1_yField;

        private bool point1_yFieldSpecified;

        private decimal point1_zField;

        private bool point1_zFieldSpecified;

        private decimal point2_xField;

        private bool point2_xFieldSpecified;

        private decimal point2_yField;

        private bool point2_yFieldSpecified;

        private decimal point2_zField;

        private bool point2_zFieldSpecified;

        private decimal ref_xField;

        private bool ref_xFieldSpecified;

        private decimal ref_yField;

        private bool ref_yFieldSpecified;

        private decimal ref_zField;

        private bool ref_zFieldSpecified;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ref
        {
            get
            {
                return this.refField;
            }
            set
            {
                this.refField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string JRef_DesignID
        {
            get
            {
                return this.jRef_DesignIDField;
            }
            set
            {
                this.jRef_DesignIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string SRef_DesignID
        {
            get
            {
                return this.sRef_DesignIDField;
            }
            set
            {
                this.sRef_DesignIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x
        {
            get
            {
                return this.point1_xField;
            }
            set
            {
                this.point1_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_xSpecified
        {
            get
            {
                return this.point1_xFieldSpecified;
            }
            set
            {
                this.point1_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_y
        {
            get
            {
                return this.point1_yField;
            }
            set
            {
                this.point1_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_ySpecified
        {
            get
            {
                return this.point1_yFieldSpecified;
            }
            set
            {
                this.point1_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_z
        {
            get
            {
                return this.point1_zField;
            }
            set
            {
                this.point1_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_zSpecified
        {
            get
            {
                return this.point1_zFieldSpecified;
            }
            set
            {
                this.point1_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x
        {
            get
            {
                return this.point2_xField;
            }
            set
            {
                this.point2_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_xSpecified
        {
            get
            {
                return this.point2_xFieldSpecified;
            }
            set
            {
                this.point2_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_y
        {
            get
            {
                return this.point2_yField;
            }
            set
            {
                this.point2_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_ySpecified
        {
            get
            {
                return this.point2_yFieldSpecified;
            }
            set
            {
                this.point2_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_z
        {
            get
            {
                return this.point2_zField;
            }
            set
            {
                this.point2_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_zSpecified
        {
            get
            {
                return this.point2_zFieldSpecified;
            }
            set
            {
                this.point2_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_x
        {
            get
            {
                return this.ref_xField;
            }
            set
            {
                this.ref_xField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_xSpecified
        {
            get
            {
                return this.ref_xFieldSpecified;
            }
            set
            {
                this.ref_xFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_y
        {
            get
            {
                return this.ref_yField;
            }
            set
            {
                this.ref_yField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_ySpecified
        {
            get
            {
                return this.ref_yFieldSpecified;
            }
            set
            {
                this.ref_yFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_z
        {
            get
            {
                return this.ref_zField;
            }
            set
            {
                this.ref_zField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_zSpecified
        {
            get
            {
                return this.ref_zFieldSpecified;
            }
            set
            {
                this.ref_zFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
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
