namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class SummaryPersonsType {
        
        private SummaryPersonsTotalType identifiedField;
        
        private SummaryPersonsTotalType unknownField;
        
        private SummaryPersonsTotalType missingField;
        
        public SummaryPersonsTotalType Identified {
            get {
                return this.identifiedField;
            }
            set {
                this.identifiedField = value;
            }
        }
        
        public SummaryPersonsTotalType Unknown {
            get {
                return this.unknownField;
            }
            set {
                this.unknownField = value;
            }
        }
        
        public SummaryPersonsTotalType Missing {
            get {
                return this.missingField;
            }
            set {
                this.missingField = value;
            }
        }
    }
}
