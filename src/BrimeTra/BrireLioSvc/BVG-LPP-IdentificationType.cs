using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-IdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPIdentificationType : RequestIdentificationBaseType {
        
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        public BaseCustomerIdentificationMultiConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }
}
