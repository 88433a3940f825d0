namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class PlausibilityStateType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Plausible", typeof(PlausibleNotificationsType))]
        [System.Xml.Serialization.XmlElementAttribute("ValidityPlausibilityChecking", typeof(EmptyType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
