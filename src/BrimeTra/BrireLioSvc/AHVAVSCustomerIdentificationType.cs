namespace BrimeTra.BrireLioSvc
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class AHVAVSCustomerIdentificationType {
        
        private string aKCCBranchNumberField;
        
        private string aKCCCustomerNumberField;
        
        private string aKCCSubNumberField;
        
        private string commentsField;
        
        private string institutionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-BranchNumber", DataType="NMTOKEN")]
        public string AKCCBranchNumber {
            get {
                return this.aKCCBranchNumberField;
            }
            set {
                this.aKCCBranchNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-CustomerNumber")]
        public string AKCCCustomerNumber {
            get {
                return this.aKCCCustomerNumberField;
            }
            set {
                this.aKCCCustomerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AK-CC-SubNumber", DataType="NMTOKEN")]
        public string AKCCSubNumber {
            get {
                return this.aKCCSubNumberField;
            }
            set {
                this.aKCCSubNumberField = value;
            }
        }
        
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
}
