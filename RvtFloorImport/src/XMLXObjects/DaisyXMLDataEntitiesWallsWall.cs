namespace RvtFloorImport.XMLXObjects {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DaisyXMLDataEntitiesWallsWall {
        
        private string designIDField;
        
        private string levelNumberField;
        
        private string validField;
        
        private string typeField;
        
        private string wallConstructionField;
        
        private string wallConstructionTypeField;
        
        private string wallSupportTypeField;
        
        private decimal weightPerUnitField;
        
        private bool weightPerUnitFieldSpecified;
        
        private string justificationField;
        
        private string externalSideField;
        
        private decimal outerSkinThicknessField;
        
        private bool outerSkinThicknessFieldSpecified;
        
        private decimal innerSkinThicknessField;
        
        private bool innerSkinThicknessFieldSpecified;
        
        private decimal overallThicknessField;
        
        private bool overallThicknessFieldSpecified;
        
        private decimal extFinishThicknessField;
        
        private bool extFinishThicknessFieldSpecified;
        
        private decimal intFinishThicknessLeftField;
        
        private bool intFinishThicknessLeftFieldSpecified;
        
        private decimal intFinishThicknessRightField;
        
        private bool intFinishThicknessRightFieldSpecified;
        
        private decimal heightField;
        
        private bool heightFieldSpecified;
        
        private decimal baseHeightField;
        
        private bool baseHeightFieldSpecified;
        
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
        
        private string valueField;
        
        private string adf_RevitUniqueIdField;
        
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
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string WallConstruction {
            get {
                return this.wallConstructionField;
            }
            set {
                this.wallConstructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string WallConstructionType {
            get {
                return this.wallConstructionTypeField;
            }
            set {
                this.wallConstructionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string WallSupportType {
            get {
                return this.wallSupportTypeField;
            }
            set {
                this.wallSupportTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal WeightPerUnit {
            get {
                return this.weightPerUnitField;
            }
            set {
                this.weightPerUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WeightPerUnitSpecified {
            get {
                return this.weightPerUnitFieldSpecified;
            }
            set {
                this.weightPerUnitFieldSpecified = value;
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
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string ExternalSide {
            get {
                return this.externalSideField;
            }
            set {
                this.externalSideField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal OuterSkinThickness {
            get {
                return this.outerSkinThicknessField;
            }
            set {
                this.outerSkinThicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OuterSkinThicknessSpecified {
            get {
                return this.outerSkinThicknessFieldSpecified;
            }
            set {
                this.outerSkinThicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal InnerSkinThickness {
            get {
                return this.innerSkinThicknessField;
            }
            set {
                this.innerSkinThicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InnerSkinThicknessSpecified {
            get {
                return this.innerSkinThicknessFieldSpecified;
            }
            set {
                this.innerSkinThicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal OverallThickness {
            get {
                return this.overallThicknessField;
            }
            set {
                this.overallThicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverallThicknessSpecified {
            get {
                return this.overallThicknessFieldSpecified;
            }
            set {
                this.overallThicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ExtFinishThickness {
            get {
                return this.extFinishThicknessField;
            }
            set {
                this.extFinishThicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtFinishThicknessSpecified {
            get {
                return this.extFinishThicknessFieldSpecified;
            }
            set {
                this.extFinishThicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal IntFinishThicknessLeft {
            get {
                return this.intFinishThicknessLeftField;
            }
            set {
                this.intFinishThicknessLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntFinishThicknessLeftSpecified {
            get {
                return this.intFinishThicknessLeftFieldSpecified;
            }
            set {
                this.intFinishThicknessLeftFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal IntFinishThicknessRight {
            get {
                return this.intFinishThicknessRightField;
            }
            set {
                this.intFinishThicknessRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntFinishThicknessRightSpecified {
            get {
                return this.intFinishThicknessRightFieldSpecified;
            }
            set {
                this.intFinishThicknessRightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseHeight {
            get {
                return this.baseHeightField;
            }
            set {
                this.baseHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseHeightSpecified {
            get {
                return this.baseHeightFieldSpecified;
            }
            set {
                this.baseHeightFieldSpecified = value;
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
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string adf_RevitUniqueId {
            get {
                return this.adf_RevitUniqueIdField;
            }
            set {
                this.adf_RevitUniqueIdField = value;
            }
        }
    }
}
