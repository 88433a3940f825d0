namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCorrectionNewType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceOldNewResultType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCorrectionOldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCorrectionDifferenceType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TaxAtSourceCorrectionBaseType {
        
        private DeclarationCategoryType declarationCategoryField;
        
        private TaxAtSourceCategoryType taxAtSourceCategoryField;
        
        private decimal taxableEarningField;
        
        private bool taxableEarningFieldSpecified;
        
        private decimal ascertainedTaxableEarningField;
        
        private bool ascertainedTaxableEarningFieldSpecified;
        
        private decimal taxAtSourceField;
        
        private bool taxAtSourceFieldSpecified;
        
        public DeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
            }
        }
        
        public TaxAtSourceCategoryType TaxAtSourceCategory {
            get {
                return this.taxAtSourceCategoryField;
            }
            set {
                this.taxAtSourceCategoryField = value;
            }
        }
        
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxableEarningSpecified {
            get {
                return this.taxableEarningFieldSpecified;
            }
            set {
                this.taxableEarningFieldSpecified = value;
            }
        }
        
        public decimal AscertainedTaxableEarning {
            get {
                return this.ascertainedTaxableEarningField;
            }
            set {
                this.ascertainedTaxableEarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AscertainedTaxableEarningSpecified {
            get {
                return this.ascertainedTaxableEarningFieldSpecified;
            }
            set {
                this.ascertainedTaxableEarningFieldSpecified = value;
            }
        }
        
        public decimal TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxAtSourceSpecified {
            get {
                return this.taxAtSourceFieldSpecified;
            }
            set {
                this.taxAtSourceFieldSpecified = value;
            }
        }
    }
}
