namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class StatisticSalaryType {
        
        private MonthValuesType octoberField;
        
        private TimePeriodType periodField;
        
        private decimal totalHoursOfWorkField;
        
        private bool totalHoursOfWorkFieldSpecified;
        
        private string totalLessonsOfWorkField;
        
        private decimal grossEarningsField;
        
        private bool grossEarningsFieldSpecified;
        
        private decimal socialContributionsField;
        
        private bool socialContributionsFieldSpecified;
        
        private decimal allowancesField;
        
        private bool allowancesFieldSpecified;
        
        private decimal overtimeField;
        
        private bool overtimeFieldSpecified;
        
        private decimal earnings13thField;
        
        private bool earnings13thFieldSpecified;
        
        private decimal sporadicBenefitsField;
        
        private bool sporadicBenefitsFieldSpecified;
        
        private decimal paymentsByThirdField;
        
        private bool paymentsByThirdFieldSpecified;
        
        private decimal familyIncomeSupplementField;
        
        private bool familyIncomeSupplementFieldSpecified;
        
        private decimal fringeBenefitsField;
        
        private bool fringeBenefitsFieldSpecified;
        
        private decimal capitalPaymentField;
        
        private bool capitalPaymentFieldSpecified;
        
        private decimal otherBenefitsField;
        
        private bool otherBenefitsFieldSpecified;
        
        private decimal bVGLPPRegularContributionField;
        
        private bool bVGLPPRegularContributionFieldSpecified;
        
        private decimal bVGLPPPurchaseContributionField;
        
        private bool bVGLPPPurchaseContributionFieldSpecified;
        
        private EducationType educationField;
        
        private PositionType positionField;
        
        private EmploymentContractType contractField;
        
        private string jobTitleField;
        
        private string workplaceIDRefField;
        
        public MonthValuesType October {
            get {
                return this.octoberField;
            }
            set {
                this.octoberField = value;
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
        
        public decimal TotalHoursOfWork {
            get {
                return this.totalHoursOfWorkField;
            }
            set {
                this.totalHoursOfWorkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalHoursOfWorkSpecified {
            get {
                return this.totalHoursOfWorkFieldSpecified;
            }
            set {
                this.totalHoursOfWorkFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TotalLessonsOfWork {
            get {
                return this.totalLessonsOfWorkField;
            }
            set {
                this.totalLessonsOfWorkField = value;
            }
        }
        
        public decimal GrossEarnings {
            get {
                return this.grossEarningsField;
            }
            set {
                this.grossEarningsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossEarningsSpecified {
            get {
                return this.grossEarningsFieldSpecified;
            }
            set {
                this.grossEarningsFieldSpecified = value;
            }
        }
        
        public decimal SocialContributions {
            get {
                return this.socialContributionsField;
            }
            set {
                this.socialContributionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SocialContributionsSpecified {
            get {
                return this.socialContributionsFieldSpecified;
            }
            set {
                this.socialContributionsFieldSpecified = value;
            }
        }
        
        public decimal Allowances {
            get {
                return this.allowancesField;
            }
            set {
                this.allowancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowancesSpecified {
            get {
                return this.allowancesFieldSpecified;
            }
            set {
                this.allowancesFieldSpecified = value;
            }
        }
        
        public decimal Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OvertimeSpecified {
            get {
                return this.overtimeFieldSpecified;
            }
            set {
                this.overtimeFieldSpecified = value;
            }
        }
        
        public decimal Earnings13th {
            get {
                return this.earnings13thField;
            }
            set {
                this.earnings13thField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Earnings13thSpecified {
            get {
                return this.earnings13thFieldSpecified;
            }
            set {
                this.earnings13thFieldSpecified = value;
            }
        }
        
        public decimal SporadicBenefits {
            get {
                return this.sporadicBenefitsField;
            }
            set {
                this.sporadicBenefitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SporadicBenefitsSpecified {
            get {
                return this.sporadicBenefitsFieldSpecified;
            }
            set {
                this.sporadicBenefitsFieldSpecified = value;
            }
        }
        
        public decimal PaymentsByThird {
            get {
                return this.paymentsByThirdField;
            }
            set {
                this.paymentsByThirdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentsByThirdSpecified {
            get {
                return this.paymentsByThirdFieldSpecified;
            }
            set {
                this.paymentsByThirdFieldSpecified = value;
            }
        }
        
        public decimal FamilyIncomeSupplement {
            get {
                return this.familyIncomeSupplementField;
            }
            set {
                this.familyIncomeSupplementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSupplementSpecified {
            get {
                return this.familyIncomeSupplementFieldSpecified;
            }
            set {
                this.familyIncomeSupplementFieldSpecified = value;
            }
        }
        
        public decimal FringeBenefits {
            get {
                return this.fringeBenefitsField;
            }
            set {
                this.fringeBenefitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FringeBenefitsSpecified {
            get {
                return this.fringeBenefitsFieldSpecified;
            }
            set {
                this.fringeBenefitsFieldSpecified = value;
            }
        }
        
        public decimal CapitalPayment {
            get {
                return this.capitalPaymentField;
            }
            set {
                this.capitalPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapitalPaymentSpecified {
            get {
                return this.capitalPaymentFieldSpecified;
            }
            set {
                this.capitalPaymentFieldSpecified = value;
            }
        }
        
        public decimal OtherBenefits {
            get {
                return this.otherBenefitsField;
            }
            set {
                this.otherBenefitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherBenefitsSpecified {
            get {
                return this.otherBenefitsFieldSpecified;
            }
            set {
                this.otherBenefitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-RegularContribution")]
        public decimal BVGLPPRegularContribution {
            get {
                return this.bVGLPPRegularContributionField;
            }
            set {
                this.bVGLPPRegularContributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPRegularContributionSpecified {
            get {
                return this.bVGLPPRegularContributionFieldSpecified;
            }
            set {
                this.bVGLPPRegularContributionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PurchaseContribution")]
        public decimal BVGLPPPurchaseContribution {
            get {
                return this.bVGLPPPurchaseContributionField;
            }
            set {
                this.bVGLPPPurchaseContributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPPurchaseContributionSpecified {
            get {
                return this.bVGLPPPurchaseContributionFieldSpecified;
            }
            set {
                this.bVGLPPPurchaseContributionFieldSpecified = value;
            }
        }
        
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }
        
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public EmploymentContractType Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
        
        public string JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string workplaceIDRef {
            get {
                return this.workplaceIDRefField;
            }
            set {
                this.workplaceIDRefField = value;
            }
        }
    }
}
