namespace RvtFloorImport.XMLXObjects {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DaisyXMLDataEntitiesSacrificialsSacrificial {
        
        private string designIDField;
        
        private string levelNumberField;
        
        private string refField;
        
        private string productIDField;
        
        private string descriptionField;
        
        private decimal widthField;
        
        private bool widthFieldSpecified;
        
        private decimal depthField;
        
        private bool depthFieldSpecified;
        
        private decimal lengthField;
        
        private bool lengthFieldSpecified;
        
        private string pliesField;
        
        private decimal flangeDepthField;
        
        private bool flangeDepthFieldSpecified;
        
        private decimal webThicknessField;
        
        private bool webThicknessFieldSpecified;
        
        private string justificationField;
        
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
        
        private string startHangerModelField;
        
        private decimal startHangerCapacityField;
        
        private bool startHangerCapacityFieldSpecified;
        
        private string endHangerModelField;
        
        private decimal endHangerCapacityField;
        
        private bool endHangerCapacityFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DesignID {
            get {
                return this.designIDField;
            }
            set {
                this.designIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string LevelNumber {
            get {
                return this.levelNumberField;
            }
            set {
                this.levelNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ref {
            get {
                return this.refField;
            }
            set {
                this.refField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Depth {
            get {
                return this.depthField;
            }
            set {
                this.depthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepthSpecified {
            get {
                return this.depthFieldSpecified;
            }
            set {
                this.depthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Plies {
            get {
                return this.pliesField;
            }
            set {
                this.pliesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal FlangeDepth {
            get {
                return this.flangeDepthField;
            }
            set {
                this.flangeDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlangeDepthSpecified {
            get {
                return this.flangeDepthFieldSpecified;
            }
            set {
                this.flangeDepthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal WebThickness {
            get {
                return this.webThicknessField;
            }
            set {
                this.webThicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WebThicknessSpecified {
            get {
                return this.webThicknessFieldSpecified;
            }
            set {
                this.webThicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Justification {
            get {
                return this.justificationField;
            }
            set {
                this.justificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_x {
            get {
                return this.point1_xField;
            }
            set {
                this.point1_xField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_xSpecified {
            get {
                return this.point1_xFieldSpecified;
            }
            set {
                this.point1_xFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_y {
            get {
                return this.point1_yField;
            }
            set {
                this.point1_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_ySpecified {
            get {
                return this.point1_yFieldSpecified;
            }
            set {
                this.point1_yFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point1_z {
            get {
                return this.point1_zField;
            }
            set {
                this.point1_zField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point1_zSpecified {
            get {
                return this.point1_zFieldSpecified;
            }
            set {
                this.point1_zFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_x {
            get {
                return this.point2_xField;
            }
            set {
                this.point2_xField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_xSpecified {
            get {
                return this.point2_xFieldSpecified;
            }
            set {
                this.point2_xFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_y {
            get {
                return this.point2_yField;
            }
            set {
                this.point2_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_ySpecified {
            get {
                return this.point2_yFieldSpecified;
            }
            set {
                this.point2_yFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Point2_z {
            get {
                return this.point2_zField;
            }
            set {
                this.point2_zField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Point2_zSpecified {
            get {
                return this.point2_zFieldSpecified;
            }
            set {
                this.point2_zFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_x {
            get {
                return this.ref_xField;
            }
            set {
                this.ref_xField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_xSpecified {
            get {
                return this.ref_xFieldSpecified;
            }
            set {
                this.ref_xFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_y {
            get {
                return this.ref_yField;
            }
            set {
                this.ref_yField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_ySpecified {
            get {
                return this.ref_yFieldSpecified;
            }
            set {
                this.ref_yFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Ref_z {
            get {
                return this.ref_zField;
            }
            set {
                this.ref_zField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Ref_zSpecified {
            get {
                return this.ref_zFieldSpecified;
            }
            set {
                this.ref_zFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StartHangerModel {
            get {
                return this.startHangerModelField;
            }
            set {
                this.startHangerModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal StartHangerCapacity {
            get {
                return this.startHangerCapacityField;
            }
            set {
                this.startHangerCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartHangerCapacitySpecified {
            get {
                return this.startHangerCapacityFieldSpecified;
            }
            set {
                this.startHangerCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EndHangerModel {
            get {
                return this.endHangerModelField;
            }
            set {
                this.endHangerModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal EndHangerCapacity {
            get {
                return this.endHangerCapacityField;
            }
            set {
                this.endHangerCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndHangerCapacitySpecified {
            get {
                return this.endHangerCapacityFieldSpecified;
            }
            set {
                this.endHangerCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
