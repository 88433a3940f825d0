namespace BrimeTra.BrireLioSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxCrossborderTotalsType))]
    public partial class TaxCrossborderTotalsConsumerType {
        
        private TimePeriodType periodField;
        
        private CantonAddressType taxAtSourceCantonField;
        
        private decimal taxableEarningField;
        
        /// <remarks/>
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        /// <remarks/>
        public CantonAddressType TaxAtSourceCanton {
            get {
                return this.taxAtSourceCantonField;
            }
            set {
                this.taxAtSourceCantonField = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxCrossborderTotalsType : TaxCrossborderTotalsConsumerType {
        
        private string institutionIDRefField;
        
        /// <remarks/>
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
