using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsPeriodType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsCorrectionMonthType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsMonthType))]
    public partial class TaxAtSourceTotalsBaseType {
        
        private string currentMonthField;
        
        private string monthField;
        
        private TimePeriodType periodField;
        
        private decimal totalTaxableEarningField;
        
        private decimal totalTaxAtSourceField;
        
        private decimal totalCommissionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string CurrentMonth {
            get {
                return this.currentMonthField;
            }
            set {
                this.currentMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        public decimal TotalTaxableEarning {
            get {
                return this.totalTaxableEarningField;
            }
            set {
                this.totalTaxableEarningField = value;
            }
        }
        
        public decimal TotalTaxAtSource {
            get {
                return this.totalTaxAtSourceField;
            }
            set {
                this.totalTaxAtSourceField = value;
            }
        }
        
        public decimal TotalCommission {
            get {
                return this.totalCommissionField;
            }
            set {
                this.totalCommissionField = value;
            }
        }
    }
}
