using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-CustomerIdentificationMultiConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPCustomerIdentificationMultiConsumerType : BaseCustomerIdentificationMultiConsumerType {
        
        private string payrollUnitField;
        
        private System.DateTime generalValidAsOfField;
        
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime GeneralValidAsOf {
            get {
                return this.generalValidAsOfField;
            }
            set {
                this.generalValidAsOfField = value;
            }
        }
    }
}
