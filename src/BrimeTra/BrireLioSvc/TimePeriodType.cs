namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class TimePeriodType {
        
        private System.DateTime fromField;
        
        private System.DateTime untilField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime from {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime until {
            get {
                return this.untilField;
            }
            set {
                this.untilField = value;
            }
        }
    }
}
