using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class BVGLPPProcessingType : BVGLPPMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedAvailabilitySpecified {
            get {
                return this.expectedAvailabilityFieldSpecified;
            }
            set {
                this.expectedAvailabilityFieldSpecified = value;
            }
        }
    }
}
