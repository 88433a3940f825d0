namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGZLAACSalaryType {
        
        private TimePeriodType accountingTimeField;
        
        private string uVGZLAACCodeField;
        
        private decimal uVGZLAACBaseSalaryField;
        
        private decimal uVGZLAACContributorySalaryField;
        
        private string institutionIDRefField;
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Code", DataType="NMTOKEN")]
        public string UVGZLAACCode {
            get {
                return this.uVGZLAACCodeField;
            }
            set {
                this.uVGZLAACCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-BaseSalary")]
        public decimal UVGZLAACBaseSalary {
            get {
                return this.uVGZLAACBaseSalaryField;
            }
            set {
                this.uVGZLAACBaseSalaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-ContributorySalary")]
        public decimal UVGZLAACContributorySalary {
            get {
                return this.uVGZLAACContributorySalaryField;
            }
            set {
                this.uVGZLAACContributorySalaryField = value;
            }
        }
        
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
