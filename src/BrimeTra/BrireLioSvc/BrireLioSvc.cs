namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclaration", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IsNullable=false)]
    public partial class SalaryDeclarationType {
        
        private CompanyType companyField;
        
        private GeneralSalaryDeclarationDescriptionType generalSalaryDeclarationDescriptionField;
        
        private decimal schemaVersionField;
        
        /// <remarks/>
        public CompanyType Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public GeneralSalaryDeclarationDescriptionType GeneralSalaryDeclarationDescription {
            get {
                return this.generalSalaryDeclarationDescriptionField;
            }
            set {
                this.generalSalaryDeclarationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReducedSalaryResultType))]
    public partial class SalaryResultType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS", typeof(AHVAVSSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP", typeof(BVGLPPSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF", typeof(FAKCAFSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC", typeof(KTGAMCSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("Statistic", typeof(StatisticSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSource", typeof(TaxAtSourceSalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA", typeof(UVGLAASalaryResultType))]
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC", typeof(UVGZLAACSalaryResultType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class SalaryTotalsType {
        
        private AHVAVSTotalsType[] aHVAVSTotalsField;
        
        private UVGLAATotalsType[] uVGLAATotalsField;
        
        private UVGZLAACTotalsType[] uVGZLAACTotalsField;
        
        private KTGAMCTotalsType[] kTGAMCTotalsField;
        
        private BVGLPPPeriodTotalsType[] bVGLPPTotalsField;
        
        private FAKCAFTotalsType[] fAKCAFTotalsField;
        
        private TaxAtSourceTotalsType[] taxAtSourceTotalsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Totals")]
        public AHVAVSTotalsType[] AHVAVSTotals {
            get {
                return this.aHVAVSTotalsField;
            }
            set {
                this.aHVAVSTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Totals")]
        public UVGLAATotalsType[] UVGLAATotals {
            get {
                return this.uVGLAATotalsField;
            }
            set {
                this.uVGLAATotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Totals")]
        public UVGZLAACTotalsType[] UVGZLAACTotals {
            get {
                return this.uVGZLAACTotalsField;
            }
            set {
                this.uVGZLAACTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Totals")]
        public KTGAMCTotalsType[] KTGAMCTotals {
            get {
                return this.kTGAMCTotalsField;
            }
            set {
                this.kTGAMCTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Totals")]
        public BVGLPPPeriodTotalsType[] BVGLPPTotals {
            get {
                return this.bVGLPPTotalsField;
            }
            set {
                this.bVGLPPTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Totals")]
        public FAKCAFTotalsType[] FAKCAFTotals {
            get {
                return this.fAKCAFTotalsField;
            }
            set {
                this.fAKCAFTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSourceTotals")]
        public TaxAtSourceTotalsType[] TaxAtSourceTotals {
            get {
                return this.taxAtSourceTotalsField;
            }
            set {
                this.taxAtSourceTotalsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Social-InsuranceIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class SocialInsuranceIdentificationType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SV-AS-Number", typeof(string), DataType="NMTOKEN")]
        [System.Xml.Serialization.XmlElementAttribute("unknown", typeof(EmptyType1))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class SortSumOptionalType {
        
        private string textField;
        
        private decimal sumField;
        
        private bool sumFieldSpecified;
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumFieldSpecified;
            }
            set {
                this.sumFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class SortSumType {
        
        private string textField;
        
        private decimal sumField;
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class StandardRemarkType {
        
        private string staffShareThirdCompanyField;
        
        private ChildAllowancePerAHVAVSType childAllowancePerAHVAVSField;
        
        private decimal relocationCostsField;
        
        private bool relocationCostsFieldSpecified;
        
        private GrantType staffShareMarketValueField;
        
        private string staffShareWithoutTaxableIncomeField;
        
        private GrantType privatePartCompanyCarField;
        
        private EmptyType1 companyCarClarifyField;
        
        private EmptyType1 minimalEmployeeCarPartPercentageField;
        
        private EmptyType1 taxAtSourcePeriodForObjectionField;
        
        /// <remarks/>
        public string StaffShareThirdCompany {
            get {
                return this.staffShareThirdCompanyField;
            }
            set {
                this.staffShareThirdCompanyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ChildAllowancePerAHV-AVS")]
        public ChildAllowancePerAHVAVSType ChildAllowancePerAHVAVS {
            get {
                return this.childAllowancePerAHVAVSField;
            }
            set {
                this.childAllowancePerAHVAVSField = value;
            }
        }
        
        /// <remarks/>
        public decimal RelocationCosts {
            get {
                return this.relocationCostsField;
            }
            set {
                this.relocationCostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelocationCostsSpecified {
            get {
                return this.relocationCostsFieldSpecified;
            }
            set {
                this.relocationCostsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public GrantType StaffShareMarketValue {
            get {
                return this.staffShareMarketValueField;
            }
            set {
                this.staffShareMarketValueField = value;
            }
        }
        
        /// <remarks/>
        public string StaffShareWithoutTaxableIncome {
            get {
                return this.staffShareWithoutTaxableIncomeField;
            }
            set {
                this.staffShareWithoutTaxableIncomeField = value;
            }
        }
        
        /// <remarks/>
        public GrantType PrivatePartCompanyCar {
            get {
                return this.privatePartCompanyCarField;
            }
            set {
                this.privatePartCompanyCarField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType1 CompanyCarClarify {
            get {
                return this.companyCarClarifyField;
            }
            set {
                this.companyCarClarifyField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType1 MinimalEmployeeCarPartPercentage {
            get {
                return this.minimalEmployeeCarPartPercentageField;
            }
            set {
                this.minimalEmployeeCarPartPercentageField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType1 TaxAtSourcePeriodForObjection {
            get {
                return this.taxAtSourcePeriodForObjectionField;
            }
            set {
                this.taxAtSourcePeriodForObjectionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxStateSuccessType))]
    public partial class StateSuccessBaseType {
        
        private AddresseeContextType addresseeContextField;
        
        private ResponseStateType responseStateField;
        
        /// <remarks/>
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
            }
        }
        
        /// <remarks/>
        public ResponseStateType ResponseState {
            get {
                return this.responseStateField;
            }
            set {
                this.responseStateField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class StatisticQuittanceType {
        
        private uint numberOfPersonTagsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-Person-Tags")]
        public uint NumberOfPersonTags {
            get {
                return this.numberOfPersonTagsField;
            }
            set {
                this.numberOfPersonTagsField = value;
            }
        }
    }
}
