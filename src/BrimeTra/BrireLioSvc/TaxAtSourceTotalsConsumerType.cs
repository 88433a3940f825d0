using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsType))]
    public partial class TaxAtSourceTotalsConsumerType {
        
        private TaxAtSourceTotalsMonthType totalMonthField;
        
        private TaxAtSourceTotalsCorrectionMonthType[] correctionMonthField;
        
        private TaxAtSourceTotalsPeriodType totalYearField;
        
        public TaxAtSourceTotalsMonthType TotalMonth {
            get {
                return this.totalMonthField;
            }
            set {
                this.totalMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CorrectionMonth")]
        public TaxAtSourceTotalsCorrectionMonthType[] CorrectionMonth {
            get {
                return this.correctionMonthField;
            }
            set {
                this.correctionMonthField = value;
            }
        }
        
        public TaxAtSourceTotalsPeriodType TotalYear {
            get {
                return this.totalYearField;
            }
            set {
                this.totalYearField = value;
            }
        }
    }
}
