namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Total-FAK-CAF-IncomesPerCantonType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TotalFAKCAFIncomesPerCantonType {
        
        private decimal totalFAKCAFIncomesField;
        
        private CantonType cantonField;
        
        [System.Xml.Serialization.XmlElementAttribute("Total-FAK-CAF-Incomes")]
        public decimal TotalFAKCAFIncomes {
            get {
                return this.totalFAKCAFIncomesField;
            }
            set {
                this.totalFAKCAFIncomesField = value;
            }
        }
        
        public CantonType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
            }
        }
    }
}
