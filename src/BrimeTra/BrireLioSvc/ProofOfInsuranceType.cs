namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class ProofOfInsuranceType {
        
        private string[] linkField;
        
        private string[] compensationOfficeField;
        
        private string[] companyField;
        
        private string dateField;
        
        private string subjectField;
        
        private string startingSalutationField;
        
        private string[] textField;
        
        private string[] endingSalutationField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public string[] Link {
            get {
                return this.linkField;
            }
            set {
                this.linkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public string[] CompensationOffice {
            get {
                return this.compensationOfficeField;
            }
            set {
                this.compensationOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public string[] Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        public string StartingSalutation {
            get {
                return this.startingSalutationField;
            }
            set {
                this.startingSalutationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("row", IsNullable=false)]
        public string[] EndingSalutation {
            get {
                return this.endingSalutationField;
            }
            set {
                this.endingSalutationField = value;
            }
        }
    }
}
