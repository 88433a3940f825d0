namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", IsNullable=false)]
    public class SalaryDeclarationFaultType
    {
        private FaultContextType faultContextField;

        private FaultStateType faultStateField;

        public FaultContextType FaultContext {
            get {
                return this.faultContextField;
            }
            set {
                this.faultContextField = value;
            }
        }

        public FaultStateType FaultState {
            get {
                return this.faultStateField;
            }
            set {
                this.faultStateField = value;
            }
        }
    }

}
