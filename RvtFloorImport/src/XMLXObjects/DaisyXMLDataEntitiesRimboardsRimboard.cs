namespace RvtFloorImport.XMLXObjects {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DaisyXMLDataEntitiesRimboardsRimboard {
        
        private string designIDField;
        
        private string levelNumberField;
        
        private string numberField;
        
        private string refField;
        
        private string typeField;
        
        private string subTypeField;
        
        private string descriptionField;
        
        private string productIDField;
        
        private decimal widthField;
        
        private decimal depthField;
        
        private decimal lengthField;
        
        private string pliesField;
        
        private decimal flangeDepthField;
        
        private decimal webThicknessField;
        
        private string justificationField;
        
        private decimal point1_xField;
        
        private decimal point1_yField;
        
        private decimal point1_zField;
        
        private decimal point2_xField;
        
        private decimal point2_yField;
        
        private decimal point2_zField;
        
        private decimal ref_xField;
        
        private decimal ref_yField;
        
        private decimal ref_zField;
        
        private decimal weightField;
        
        private decimal spacingField;
        
        private decimal startReactionField;
        
        private decimal endReactionField;
        
        private decimal totalDeflectionField;
        
        private string ratioField;
        
        private decimal mField;
        
        private decimal vField;
        
        private decimal rField;
        
        private string startHangerModelField;
        
        private decimal startHangerCapacityField;
        
        private string endHangerModelField;
        
        private decimal endHangerCapacityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DesignID {
            get {
                return this.designIDField;
            }
            set {
                this.designIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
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
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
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
        public decimal Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Spacing {
            get {
                return this.spacingField;
            }
            set {
                this.spacingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal StartReaction {
            get {
                return this.startReactionField;
            }
            set {
                this.startReactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal EndReaction {
            get {
                return this.endReactionField;
            }
            set {
                this.endReactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TotalDeflection {
            get {
                return this.totalDeflectionField;
            }
            set {
                this.totalDeflectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Ratio {
            get {
                return this.ratioField;
            }
            set {
                this.ratioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal M {
            get {
                return this.mField;
            }
            set {
                this.mField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal R {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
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
    }
}
