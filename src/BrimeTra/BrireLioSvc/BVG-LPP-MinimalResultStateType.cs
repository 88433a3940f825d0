using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPProcessingType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class BVGLPPMinimalResultStateType : ResultStateBaseType {
        
        private BVGLPPCustomerIdentificationMultiType institutionField;
        
        public BVGLPPCustomerIdentificationMultiType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }
}
