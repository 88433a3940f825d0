namespace BrimeTra.BrireLioSvc
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-AssuranceCategoryCodeDiffType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPAssuranceCategoryCodeDiffType {
        
        private string mappingFromField;
        
        private string manualMutationRequiredFromField;
        
        private string automaticMutationPossibleFromField;
        
        private string automaticMutationProcessedFromField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string mappingFrom {
            get {
                return this.mappingFromField;
            }
            set {
                this.mappingFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string manualMutationRequiredFrom {
            get {
                return this.manualMutationRequiredFromField;
            }
            set {
                this.manualMutationRequiredFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string automaticMutationPossibleFrom {
            get {
                return this.automaticMutationPossibleFromField;
            }
            set {
                this.automaticMutationPossibleFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string automaticMutationProcessedFrom {
            get {
                return this.automaticMutationProcessedFromField;
            }
            set {
                this.automaticMutationProcessedFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
