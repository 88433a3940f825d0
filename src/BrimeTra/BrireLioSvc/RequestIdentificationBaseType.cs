namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPIdentificationType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class RequestIdentificationBaseType {
        
        private string keyField;
        
        private string passwordField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
}
