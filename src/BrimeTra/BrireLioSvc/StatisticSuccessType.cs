namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class StatisticSuccessType : ResultStateBaseType {
        
        private StatisticQuittanceType statisticQuittanceWithoutCompletionField;
        
        public StatisticQuittanceType StatisticQuittanceWithoutCompletion {
            get {
                return this.statisticQuittanceWithoutCompletionField;
            }
            set {
                this.statisticQuittanceWithoutCompletionField = value;
            }
        }
    }
}
