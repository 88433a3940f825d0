namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class SummaryType {
        
        private SummaryPersonsType personsField;
        
        private BVGLPPSummaryContributions contributionsBVGLPPCodeField;
        
        public SummaryPersonsType Persons {
            get {
                return this.personsField;
            }
            set {
                this.personsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Contributions-BVG-LPP-Code")]
        public BVGLPPSummaryContributions ContributionsBVGLPPCode {
            get {
                return this.contributionsBVGLPPCodeField;
            }
            set {
                this.contributionsBVGLPPCodeField = value;
            }
        }
    }
}
