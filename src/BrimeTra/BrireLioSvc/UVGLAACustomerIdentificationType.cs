namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAACustomerIdentificationType {
        
        private SuvaCustomerIdentityType suvaField;
        
        private GenericCustomerIdentificationMultiType[] otherField;
        
        public SuvaCustomerIdentityType Suva {
            get {
                return this.suvaField;
            }
            set {
                this.suvaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Other")]
        public GenericCustomerIdentificationMultiType[] Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
}
