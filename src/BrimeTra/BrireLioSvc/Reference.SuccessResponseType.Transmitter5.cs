namespace BrimeTra.BrireLioSvc {
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class SuccessResponseType {
        
        private AddresseeContextType addresseeContextField;
        
        private ResponseStateType responseStateField;
        
        private CompletionAndResultType completionAndResultField;
        
        private ResultType dialogAndResultField;
        
        private ResultType resultField;

        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
            }
        }
        
        public ResponseStateType ResponseState {
            get {
                return this.responseStateField;
            }
            set {
                this.responseStateField = value;
            }
        }
        
        public CompletionAndResultType CompletionAndResult {
            get {
                return this.completionAndResultField;
            }
            set {
                this.completionAndResultField = value;
            }
        }
        
        public ResultType DialogAndResult {
            get {
                return this.dialogAndResultField;
            }
            set {
                this.dialogAndResultField = value;
            }
        }
        
        public ResultType Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TableAIncomeLineType : FormularRowBaseType {
        
        private System.DateTime acquisitionDateField;
        
        private System.DateTime expiryDateBlockingPeriodField;
        
        private bool expiryDateBlockingPeriodFieldSpecified;
        
        private decimal reductionIncomePercentageField;
        
        private bool reductionIncomePercentageFieldSpecified;
        
        private string numberOfOwnershipsAcquiredField;
        
        private decimal itemField;
        
        private ItemChoiceType3 itemElementNameField;
        
        private string formulaField;
        
        private decimal durationObligationToReturnField;
        
        private bool durationObligationToReturnFieldSpecified;
        
        private decimal acquisitionPricePerParticipationField;
        
        private decimal monetaryValuesServicesPerShareField;
        
        private bool monetaryValuesServicesPerShareFieldSpecified;
        
        private decimal monetaryValuesServicesTotalField;
        
        private decimal currencyRateField;
        
        private decimal incomeDeclaredInSalaryCertificateField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AcquisitionDate {
            get {
                return this.acquisitionDateField;
            }
            set {
                this.acquisitionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDateBlockingPeriod {
            get {
                return this.expiryDateBlockingPeriodField;
            }
            set {
                this.expiryDateBlockingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryDateBlockingPeriodSpecified {
            get {
                return this.expiryDateBlockingPeriodFieldSpecified;
            }
            set {
                this.expiryDateBlockingPeriodFieldSpecified = value;
            }
        }
        
        public decimal ReductionIncomePercentage {
            get {
                return this.reductionIncomePercentageField;
            }
            set {
                this.reductionIncomePercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReductionIncomePercentageSpecified {
            get {
                return this.reductionIncomePercentageFieldSpecified;
            }
            set {
                this.reductionIncomePercentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfOwnershipsAcquired {
            get {
                return this.numberOfOwnershipsAcquiredField;
            }
            set {
                this.numberOfOwnershipsAcquiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MarketValueAtAcquisitionDate", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("MarketValueFormula", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType3 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public string Formula {
            get {
                return this.formulaField;
            }
            set {
                this.formulaField = value;
            }
        }
        
        public decimal DurationObligationToReturn {
            get {
                return this.durationObligationToReturnField;
            }
            set {
                this.durationObligationToReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationObligationToReturnSpecified {
            get {
                return this.durationObligationToReturnFieldSpecified;
            }
            set {
                this.durationObligationToReturnFieldSpecified = value;
            }
        }
        
        public decimal AcquisitionPricePerParticipation {
            get {
                return this.acquisitionPricePerParticipationField;
            }
            set {
                this.acquisitionPricePerParticipationField = value;
            }
        }
        
        public decimal MonetaryValuesServicesPerShare {
            get {
                return this.monetaryValuesServicesPerShareField;
            }
            set {
                this.monetaryValuesServicesPerShareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonetaryValuesServicesPerShareSpecified {
            get {
                return this.monetaryValuesServicesPerShareFieldSpecified;
            }
            set {
                this.monetaryValuesServicesPerShareFieldSpecified = value;
            }
        }
        
        public decimal MonetaryValuesServicesTotal {
            get {
                return this.monetaryValuesServicesTotalField;
            }
            set {
                this.monetaryValuesServicesTotalField = value;
            }
        }
        
        public decimal CurrencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public decimal IncomeDeclaredInSalaryCertificate {
            get {
                return this.incomeDeclaredInSalaryCertificateField;
            }
            set {
                this.incomeDeclaredInSalaryCertificateField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TableAIncomeType {
        
        private TableAIncomeLineType[] lineField;
        
        private decimal totalIncomeDeclaredInSalaryCertificateField;

        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public TableAIncomeLineType[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        public decimal TotalIncomeDeclaredInSalaryCertificate {
            get {
                return this.totalIncomeDeclaredInSalaryCertificateField;
            }
            set {
                this.totalIncomeDeclaredInSalaryCertificateField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TableAWealthLineType : FormularRowBaseType {
        
        private System.DateTime acquisitionDateField;
        
        private System.DateTime expiryDateBlockingPeriodField;
        
        private bool expiryDateBlockingPeriodFieldSpecified;
        
        private decimal durationOfRemainingBlockingPeriodField;
        
        private bool durationOfRemainingBlockingPeriodFieldSpecified;
        
        private decimal reductionAssetPercentageField;
        
        private bool reductionAssetPercentageFieldSpecified;
        
        private string numberOfOwnershipsAcquiredField;
        
        private decimal durationObligationToReturnField;
        
        private bool durationObligationToReturnFieldSpecified;
        
        private string numberOfOwnershipsAtEndOfPeriodField;
        
        private decimal itemField;
        
        private ItemChoiceType4 itemElementNameField;
        
        private decimal discountedMarketValueField;
        
        private bool discountedMarketValueFieldSpecified;
        
        private decimal totalValueExpectedField;
        
        private decimal currencyRateField;
        
        private decimal taxableWealthInCHField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AcquisitionDate {
            get {
                return this.acquisitionDateField;
            }
            set {
                this.acquisitionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDateBlockingPeriod {
            get {
                return this.expiryDateBlockingPeriodField;
            }
            set {
                this.expiryDateBlockingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryDateBlockingPeriodSpecified {
            get {
                return this.expiryDateBlockingPeriodFieldSpecified;
            }
            set {
                this.expiryDateBlockingPeriodFieldSpecified = value;
            }
        }
        
        public decimal DurationOfRemainingBlockingPeriod {
            get {
                return this.durationOfRemainingBlockingPeriodField;
            }
            set {
                this.durationOfRemainingBlockingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationOfRemainingBlockingPeriodSpecified {
            get {
                return this.durationOfRemainingBlockingPeriodFieldSpecified;
            }
            set {
                this.durationOfRemainingBlockingPeriodFieldSpecified = value;
            }
        }
        
        public decimal ReductionAssetPercentage {
            get {
                return this.reductionAssetPercentageField;
            }
            set {
                this.reductionAssetPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReductionAssetPercentageSpecified {
            get {
                return this.reductionAssetPercentageFieldSpecified;
            }
            set {
                this.reductionAssetPercentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfOwnershipsAcquired {
            get {
                return this.numberOfOwnershipsAcquiredField;
            }
            set {
                this.numberOfOwnershipsAcquiredField = value;
            }
        }
        
        public decimal DurationObligationToReturn {
            get {
                return this.durationObligationToReturnField;
            }
            set {
                this.durationObligationToReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationObligationToReturnSpecified {
            get {
                return this.durationObligationToReturnFieldSpecified;
            }
            set {
                this.durationObligationToReturnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfOwnershipsAtEndOfPeriod {
            get {
                return this.numberOfOwnershipsAtEndOfPeriodField;
            }
            set {
                this.numberOfOwnershipsAtEndOfPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MarketValueAtEndOfPeriod", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("MarketValueFormula", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType4 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public decimal DiscountedMarketValue {
            get {
                return this.discountedMarketValueField;
            }
            set {
                this.discountedMarketValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountedMarketValueSpecified {
            get {
                return this.discountedMarketValueFieldSpecified;
            }
            set {
                this.discountedMarketValueFieldSpecified = value;
            }
        }
        
        public decimal TotalValueExpected {
            get {
                return this.totalValueExpectedField;
            }
            set {
                this.totalValueExpectedField = value;
            }
        }
        
        public decimal CurrencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public decimal TaxableWealthInCH {
            get {
                return this.taxableWealthInCHField;
            }
            set {
                this.taxableWealthInCHField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TableAWealthType {
        
        private TableAWealthLineType[] lineField;
        
        private decimal totalTaxableWealthInCHField;

        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public TableAWealthLineType[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        public decimal TotalTaxableWealthInCH {
            get {
                return this.totalTaxableWealthInCHField;
            }
            set {
                this.totalTaxableWealthInCHField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TableBLineType : FormularRowBaseType {
        
        private System.DateTime expiryDateBeforeReleaseBlockingPeriodField;
        
        private string numberOfOwnershipsUnlockedOrReturnedField;
        
        private decimal itemField;
        
        private ItemChoiceType5 itemElementNameField;
        
        private string formulaField;
        
        private decimal restitutionPriceField;
        
        private System.DateTime acquisitionDateOfShareField;
        
        private bool acquisitionDateOfShareFieldSpecified;
        
        private System.DateTime originalExpiryDateBlockingPeriodField;
        
        private decimal durationOfRemainingBlockingPeriodField;
        
        private bool durationOfRemainingBlockingPeriodFieldSpecified;
        
        private decimal reductionAssetPercentageField;
        
        private decimal reducedMarketValueField;
        
        private bool reducedMarketValueFieldSpecified;
        
        private decimal monetaryValuesAdvantagesPerShareField;
        
        private decimal monetaryValuesAdvantagesTotalField;
        
        private decimal currencyRateField;

        private decimal taxableIncomeOrFiscaleDeductionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpiryDateBeforeReleaseBlockingPeriod {
            get {
                return this.expiryDateBeforeReleaseBlockingPeriodField;
            }
            set {
                this.expiryDateBeforeReleaseBlockingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberOfOwnershipsUnlockedOrReturned {
            get {
                return this.numberOfOwnershipsUnlockedOrReturnedField;
            }
            set {
                this.numberOfOwnershipsUnlockedOrReturnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MarketValueAtTimeOfUnlockingOrRestitution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("MarketValueFormula", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public decimal Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public string Formula {
            get {
                return this.formulaField;
            }
            set {
                this.formulaField = value;
            }
        }
        
        public decimal RestitutionPrice {
            get {
                return this.restitutionPriceField;
            }
            set {
                this.restitutionPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AcquisitionDateOfShare {
            get {
                return this.acquisitionDateOfShareField;
            }
            set {
                this.acquisitionDateOfShareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AcquisitionDateOfShareSpecified {
            get {
                return this.acquisitionDateOfShareFieldSpecified;
            }
            set {
                this.acquisitionDateOfShareFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime OriginalExpiryDateBlockingPeriod {
            get {
                return this.originalExpiryDateBlockingPeriodField;
            }
            set {
                this.originalExpiryDateBlockingPeriodField = value;
            }
        }
        
        public decimal DurationOfRemainingBlockingPeriod {
            get {
                return this.durationOfRemainingBlockingPeriodField;
            }
            set {
                this.durationOfRemainingBlockingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationOfRemainingBlockingPeriodSpecified {
            get {
                return this.durationOfRemainingBlockingPeriodFieldSpecified;
            }
            set {
                this.durationOfRemainingBlockingPeriodFieldSpecified = value;
            }
        }
        
        public decimal ReductionAssetPercentage {
            get {
                return this.reductionAssetPercentageField;
            }
            set {
                this.reductionAssetPercentageField = value;
            }
        }
        
        public decimal ReducedMarketValue {
            get {
                return this.reducedMarketValueField;
            }
            set {
                this.reducedMarketValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReducedMarketValueSpecified {
            get {
                return this.reducedMarketValueFieldSpecified;
            }
            set {
                this.reducedMarketValueFieldSpecified = value;
            }
        }
        
        public decimal MonetaryValuesAdvantagesPerShare {
            get {
                return this.monetaryValuesAdvantagesPerShareField;
            }
            set {
                this.monetaryValuesAdvantagesPerShareField = value;
            }
        }
        
        public decimal MonetaryValuesAdvantagesTotal {
            get {
                return this.monetaryValuesAdvantagesTotalField;
            }
            set {
                this.monetaryValuesAdvantagesTotalField = value;
            }
        }
        
        public decimal CurrencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
            }
        }
        
        public decimal TaxableIncomeOrFiscaleDeduction {
            get {
                return this.taxableIncomeOrFiscaleDeductionField;
            }
            set {
                this.taxableIncomeOrFiscaleDeductionField = value;
            }
        }
    }
}
