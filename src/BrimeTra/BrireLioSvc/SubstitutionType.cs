namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("Substitution", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer", IsNullable=false)]
    public class SubstitutionType {
        
        private string predecessorDeclarationIDWithAcceptedStateField;
        
        public string PredecessorDeclarationIDWithAcceptedState {
            get {
                return this.predecessorDeclarationIDWithAcceptedStateField;
            }
            set {
                this.predecessorDeclarationIDWithAcceptedStateField = value;
            }
        }
    }
}
