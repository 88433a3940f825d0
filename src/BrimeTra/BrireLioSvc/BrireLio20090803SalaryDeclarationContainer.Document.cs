namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [XmlInclude(typeof(ReducedWorkingStateType))]
    [XmlInclude(typeof(ReducedWorkingStateMultiType))]
    [XmlInclude(typeof(WorkingStateMultiType))]
    [XmlInclude(typeof(TaxWorkingStateType))]
    public class WorkingStateType {
        private object itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("Ignored", typeof(EmptyType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(EmptyType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("Delayed", typeof(DelayedResponseType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [XmlInclude(typeof(ReducedWorkingStateMultiType))]
    public class WorkingStateMultiType : WorkingStateType {
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
}
