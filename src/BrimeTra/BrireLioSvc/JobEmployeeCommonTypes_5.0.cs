namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TableCIncomeLineType : FormularRowBaseType {
        private System.DateTime realizationDateField;
        private string numberOfOwnershipsRealizedDuringPeriodField;
        private System.DateTime grantDateField;
        private System.DateTime vestingDateField;
        private decimal potentialExercisePriceField;
        private decimal itemField;
        private ItemChoiceType6 itemElementNameField;
        private System.DateTime expiryDateOfPossibleBlockingPeriodOfSharesHeldField;
        private bool expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified;
        private decimal durationBlockingPeriodField;
        private bool durationBlockingPeriodFieldSpecified;
        private decimal reductionIncomePercentageField;
        private bool reductionIncomePercentageFieldSpecified;
        private decimal incomeTimeOfRealisationField;
        private decimal currencyRateAtRealizationField;
        private decimal totalIncomeAtRealizationField;
        private decimal partInCHPercentageField;
        private decimal partIncomeCHField;
        private decimal partIncomeAbroadField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime RealizationDate {
            get {
                return this.realizationDateField;
            }
            set {
                this.realizationDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NumberOfOwnershipsRealizedDuringPeriod {
            get {
                return this.numberOfOwnershipsRealizedDuringPeriodField;
            }
            set {
                this.numberOfOwnershipsRealizedDuringPeriodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime GrantDate {
            get {
                return this.grantDateField;
            }
            set {
                this.grantDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime VestingDate {
            get {
                return this.vestingDateField;
            }
            set {
                this.vestingDateField = value;
            }
        }

        /// <remarks/>
        public decimal PotentialExercisePrice {
            get {
                return this.potentialExercisePriceField;
            }
            set {
                this.potentialExercisePriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MarketValueAtTimeOfRealization", typeof(decimal))]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType6 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ExpiryDateOfPossibleBlockingPeriodOfSharesHeld {
            get {
                return this.expiryDateOfPossibleBlockingPeriodOfSharesHeldField;
            }
            set {
                this.expiryDateOfPossibleBlockingPeriodOfSharesHeldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryDateOfPossibleBlockingPeriodOfSharesHeldSpecified {
            get {
                return this.expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified;
            }
            set {
                this.expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal DurationBlockingPeriod {
            get {
                return this.durationBlockingPeriodField;
            }
            set {
                this.durationBlockingPeriodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationBlockingPeriodSpecified {
            get {
                return this.durationBlockingPeriodFieldSpecified;
            }
            set {
                this.durationBlockingPeriodFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal ReductionIncomePercentage {
            get {
                return this.reductionIncomePercentageField;
            }
            set {
                this.reductionIncomePercentageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReductionIncomePercentageSpecified {
            get {
                return this.reductionIncomePercentageFieldSpecified;
            }
            set {
                this.reductionIncomePercentageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal IncomeTimeOfRealisation {
            get {
                return this.incomeTimeOfRealisationField;
            }
            set {
                this.incomeTimeOfRealisationField = value;
            }
        }

        /// <remarks/>
        public decimal CurrencyRateAtRealization {
            get {
                return this.currencyRateAtRealizationField;
            }
            set {
                this.currencyRateAtRealizationField = value;
            }
        }

        /// <remarks/>
        public decimal TotalIncomeAtRealization {
            get {
                return this.totalIncomeAtRealizationField;
            }
            set {
                this.totalIncomeAtRealizationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartInCH-Percentage")]
        public decimal PartInCHPercentage {
            get {
                return this.partInCHPercentageField;
            }
            set {
                this.partInCHPercentageField = value;
            }
        }

        /// <remarks/>
        public decimal PartIncomeCH {
            get {
                return this.partIncomeCHField;
            }
            set {
                this.partIncomeCHField = value;
            }
        }

        /// <remarks/>
        public decimal PartIncomeAbroad {
            get {
                return this.partIncomeAbroadField;
            }
            set {
                this.partIncomeAbroadField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TableCIncomeType {
        private TableCIncomeLineType[] lineField;
        private decimal grandTotalIncomeAtRealizationField;
        private decimal totalPartIncomeCHField;
        private decimal totalPartIncomeAbroadField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public TableCIncomeLineType[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }

        /// <remarks/>
        public decimal GrandTotalIncomeAtRealization {
            get {
                return this.grandTotalIncomeAtRealizationField;
            }
            set {
                this.grandTotalIncomeAtRealizationField = value;
            }
        }

        /// <remarks/>
        public decimal TotalPartIncomeCH {
            get {
                return this.totalPartIncomeCHField;
            }
            set {
                this.totalPartIncomeCHField = value;
            }
        }

        /// <remarks/>
        public decimal TotalPartIncomeAbroad {
            get {
                return this.totalPartIncomeAbroadField;
            }
            set {
                this.totalPartIncomeAbroadField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TableCOwnershipRightPortfolioLineType : FormularRowBaseType {
        private System.DateTime grantDateField;
        private string workplaceAtTimeOfGrantedParticipationsField;
        private string numberOfOwnershipsGrantedField;
        private System.DateTime vestingDateSpecifiedInPlanField;
        private System.DateTime expiryDateOfPossibleBlockingPeriodOfSharesHeldField;
        private bool expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified;
        private decimal potentialExercisePriceField;
        private System.DateTime expiryDateField;
        private bool expiryDateFieldSpecified;
        private System.DateTime vestingDateField;
        private bool vestingDateFieldSpecified;
        private Location2Type workplaceAtVestingDateField;
        private bool workplaceAtVestingDateFieldSpecified;
        private string numberOfOwnershipsRealizedSinceGrantField;
        private string numberCancelledField;
        private string workingDaysInCHEmissionVestingField;
        private string daysEmissionVestingField;
        private decimal partRealizedInCHPercentageField;
        private bool partRealizedInCHPercentageFieldSpecified;
        private string numberOfOwnershipsAtEndOfPeriodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime GrantDate {
            get {
                return this.grantDateField;
            }
            set {
                this.grantDateField = value;
            }
        }

        /// <remarks/>
        public string WorkplaceAtTimeOfGrantedParticipations {
            get {
                return this.workplaceAtTimeOfGrantedParticipationsField;
            }
            set {
                this.workplaceAtTimeOfGrantedParticipationsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NumberOfOwnershipsGranted {
            get {
                return this.numberOfOwnershipsGrantedField;
            }
            set {
                this.numberOfOwnershipsGrantedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime VestingDateSpecifiedInPlan {
            get {
                return this.vestingDateSpecifiedInPlanField;
            }
            set {
                this.vestingDateSpecifiedInPlanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ExpiryDateOfPossibleBlockingPeriodOfSharesHeld {
            get {
                return this.expiryDateOfPossibleBlockingPeriodOfSharesHeldField;
            }
            set {
                this.expiryDateOfPossibleBlockingPeriodOfSharesHeldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryDateOfPossibleBlockingPeriodOfSharesHeldSpecified {
            get {
                return this.expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified;
            }
            set {
                this.expiryDateOfPossibleBlockingPeriodOfSharesHeldFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PotentialExercisePrice {
            get {
                return this.potentialExercisePriceField;
            }
            set {
                this.potentialExercisePriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiryDateSpecified {
            get {
                return this.expiryDateFieldSpecified;
            }
            set {
                this.expiryDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime VestingDate {
            get {
                return this.vestingDateField;
            }
            set {
                this.vestingDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VestingDateSpecified {
            get {
                return this.vestingDateFieldSpecified;
            }
            set {
                this.vestingDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public Location2Type WorkplaceAtVestingDate {
            get {
                return this.workplaceAtVestingDateField;
            }
            set {
                this.workplaceAtVestingDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkplaceAtVestingDateSpecified {
            get {
                return this.workplaceAtVestingDateFieldSpecified;
            }
            set {
                this.workplaceAtVestingDateFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NumberOfOwnershipsRealizedSinceGrant {
            get {
                return this.numberOfOwnershipsRealizedSinceGrantField;
            }
            set {
                this.numberOfOwnershipsRealizedSinceGrantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NumberCancelled {
            get {
                return this.numberCancelledField;
            }
            set {
                this.numberCancelledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WorkingDaysInCH-Emission-Vesting", DataType = "integer")]
        public string WorkingDaysInCHEmissionVesting {
            get {
                return this.workingDaysInCHEmissionVestingField;
            }
            set {
                this.workingDaysInCHEmissionVestingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DaysEmission-Vesting", DataType = "integer")]
        public string DaysEmissionVesting {
            get {
                return this.daysEmissionVestingField;
            }
            set {
                this.daysEmissionVestingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PartRealizedInCH-Percentage")]
        public decimal PartRealizedInCHPercentage {
            get {
                return this.partRealizedInCHPercentageField;
            }
            set {
                this.partRealizedInCHPercentageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartRealizedInCHPercentageSpecified {
            get {
                return this.partRealizedInCHPercentageFieldSpecified;
            }
            set {
                this.partRealizedInCHPercentageFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NumberOfOwnershipsAtEndOfPeriod {
            get {
                return this.numberOfOwnershipsAtEndOfPeriodField;
            }
            set {
                this.numberOfOwnershipsAtEndOfPeriodField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TableCOwnershipRightPortfolioType {
        private TableCOwnershipRightPortfolioLineType[] lineField;
        private string totalNumberOfOwnershipsAtEndOfPeriodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public TableCOwnershipRightPortfolioLineType[] Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string TotalNumberOfOwnershipsAtEndOfPeriod {
            get {
                return this.totalNumberOfOwnershipsAtEndOfPeriodField;
            }
            set {
                this.totalNumberOfOwnershipsAtEndOfPeriodField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TaxAnnuityType {
        private string docIDField;
        private TimePeriodType periodField;
        private decimal incomeField;
        private bool incomeFieldSpecified;
        private SortSumType fringeBenefitsField;
        private SortSumType sporadicBenefitsField;
        private decimal ownershipRightField;
        private bool ownershipRightFieldSpecified;
        private SortSumType otherBenefitsField;
        private decimal grossIncomeField;
        private decimal netIncomeField;
        private decimal deductionAtSourceField;
        private bool deductionAtSourceFieldSpecified;
        private string remarkField;
        private StandardRemarkAnnuityType standardRemarkField;

        /// <remarks/>
        public string DocID {
            get {
                return this.docIDField;
            }
            set {
                this.docIDField = value;
            }
        }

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
        public decimal Income {
            get {
                return this.incomeField;
            }
            set {
                this.incomeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncomeSpecified {
            get {
                return this.incomeFieldSpecified;
            }
            set {
                this.incomeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SortSumType FringeBenefits {
            get {
                return this.fringeBenefitsField;
            }
            set {
                this.fringeBenefitsField = value;
            }
        }

        /// <remarks/>
        public SortSumType SporadicBenefits {
            get {
                return this.sporadicBenefitsField;
            }
            set {
                this.sporadicBenefitsField = value;
            }
        }

        /// <remarks/>
        public decimal OwnershipRight {
            get {
                return this.ownershipRightField;
            }
            set {
                this.ownershipRightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OwnershipRightSpecified {
            get {
                return this.ownershipRightFieldSpecified;
            }
            set {
                this.ownershipRightFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SortSumType OtherBenefits {
            get {
                return this.otherBenefitsField;
            }
            set {
                this.otherBenefitsField = value;
            }
        }

        /// <remarks/>
        public decimal GrossIncome {
            get {
                return this.grossIncomeField;
            }
            set {
                this.grossIncomeField = value;
            }
        }

        /// <remarks/>
        public decimal NetIncome {
            get {
                return this.netIncomeField;
            }
            set {
                this.netIncomeField = value;
            }
        }

        /// <remarks/>
        public decimal DeductionAtSource {
            get {
                return this.deductionAtSourceField;
            }
            set {
                this.deductionAtSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeductionAtSourceSpecified {
            get {
                return this.deductionAtSourceFieldSpecified;
            }
            set {
                this.deductionAtSourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }

        /// <remarks/>
        public StandardRemarkAnnuityType StandardRemark {
            get {
                return this.standardRemarkField;
            }
            set {
                this.standardRemarkField = value;
            }
        }
    }
}
