namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-BranchTotalType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public class UVGLAABranchTotalType {
        
        private string branchIdentifierField;
        
        private decimal nBUBUANPAPTotalField;
        
        private decimal bUAPTotalField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string BranchIdentifier {
            get {
                return this.branchIdentifierField;
            }
            set {
                this.branchIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NBU-BU-ANP-AP-Total")]
        public decimal NBUBUANPAPTotal {
            get {
                return this.nBUBUANPAPTotalField;
            }
            set {
                this.nBUBUANPAPTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BU-AP-Total")]
        public decimal BUAPTotal {
            get {
                return this.bUAPTotalField;
            }
            set {
                this.bUAPTotalField = value;
            }
        }
    }
}
