namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResponseContextType {
        
        private UserAgentType userAgentField;
        
        private string institutionNameField;
        
        private System.DateTime transmissionDateField;
        
        private string declarationIDField;
        
        private string responseIDField;
        
        private string requestIDField;
        
        private EmptyType testCaseField;
        
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
            }
        }
        
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }
        
        public string DeclarationID {
            get {
                return this.declarationIDField;
            }
            set {
                this.declarationIDField = value;
            }
        }
        
        public string ResponseID {
            get {
                return this.responseIDField;
            }
            set {
                this.responseIDField = value;
            }
        }
        
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
    }
}
