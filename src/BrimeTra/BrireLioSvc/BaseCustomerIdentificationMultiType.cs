namespace BrimeTra.BrireLioSvc
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPCustomerIdentificationMultiType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericCustomerIdentificationMultiType))]
    public class BaseCustomerIdentificationMultiType {
        
        private string insuranceIDField;
        
        private string insuranceCompanyNameField;
        
        private string customerIdentityField;
        
        private string contractIdentityField;
        
        private string commentsField;
        
        private string institutionIDField;
        
        public string InsuranceID {
            get {
                return this.insuranceIDField;
            }
            set {
                this.insuranceIDField = value;
            }
        }
        
        public string InsuranceCompanyName {
            get {
                return this.insuranceCompanyNameField;
            }
            set {
                this.insuranceCompanyNameField = value;
            }
        }
        
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
            }
        }
        
        public string ContractIdentity {
            get {
                return this.contractIdentityField;
            }
            set {
                this.contractIdentityField = value;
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
