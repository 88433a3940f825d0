namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticAdditionalParticularsType {
        
        private EducationType educationField;
        
        private PositionType positionField;
        
        private string jobTitleField;
        
        private string leaveEntitlementField;
        
        private EmptyType temporaryAgencyWorkerField;
        
        private EmptyType permanentStaffPublicAdminField;
        
        private string flexProfilingField;
        
        /// <remarks/>
        public EducationType Education {
            get {
                return this.educationField;
            }
            set {
                this.educationField = value;
            }
        }
        
        /// <remarks/>
        public PositionType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        public string JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LeaveEntitlement {
            get {
                return this.leaveEntitlementField;
            }
            set {
                this.leaveEntitlementField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType TemporaryAgencyWorker {
            get {
                return this.temporaryAgencyWorkerField;
            }
            set {
                this.temporaryAgencyWorkerField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType PermanentStaffPublicAdmin {
            get {
                return this.permanentStaffPublicAdminField;
            }
            set {
                this.permanentStaffPublicAdminField = value;
            }
        }
        
        /// <remarks/>
        public string FlexProfiling {
            get {
                return this.flexProfilingField;
            }
            set {
                this.flexProfilingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticCustomerIdentificationType {
        
        private PayAgreementType payAgreementField;
        
        private string payrollUnitField;
        
        private NotificationType[] commentField;
        
        private string institutionIDField;
        
        /// <remarks/>
        public PayAgreementType PayAgreement {
            get {
                return this.payAgreementField;
            }
            set {
                this.payAgreementField = value;
            }
        }
        
        /// <remarks/>
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticReducedDialogType))]
    public class StatisticDialogType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private System.Object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(ResultStateBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(StatisticProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(StatisticSuccessDialogType))]
        public System.Object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticHourlyType {
        
        private EmploymentHourlyContractType contractField;
        
        private ContractualHourlyWageType contractualHourlyWageField;
        
        private TotallyWorkedType totallyWorkedField;
        
        /// <remarks/>
        public EmploymentHourlyContractType Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
        
        /// <remarks/>
        public ContractualHourlyWageType ContractualHourlyWage {
            get {
                return this.contractualHourlyWageField;
            }
            set {
                this.contractualHourlyWageField = value;
            }
        }
        
        /// <remarks/>
        public TotallyWorkedType TotallyWorked {
            get {
                return this.totallyWorkedField;
            }
            set {
                this.totallyWorkedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticMonthlyType {
        
        private EmploymentMonthlyContractType contractField;
        
        private decimal contractualMonthlyWageField;
        
        private decimal[] contractual13thField;
        
        private CompanyWorkingTimeRefType workingTimeField;
        
        private decimal activityRateField;
        
        /// <remarks/>
        public EmploymentMonthlyContractType Contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
        
        /// <remarks/>
        public decimal ContractualMonthlyWage {
            get {
                return this.contractualMonthlyWageField;
            }
            set {
                this.contractualMonthlyWageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Contractual13th")]
        public decimal[] Contractual13th {
            get {
                return this.contractual13thField;
            }
            set {
                this.contractual13thField = value;
            }
        }
        
        /// <remarks/>
        public CompanyWorkingTimeRefType WorkingTime {
            get {
                return this.workingTimeField;
            }
            set {
                this.workingTimeField = value;
            }
        }
        
        /// <remarks/>
        public decimal ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticNotification {
        
        private NotificationType[] finishedField;
        
        private NotificationType[] rejectField;
        
        private NotificationType[] infoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Finished {
            get {
                return this.finishedField;
            }
            set {
                this.finishedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Reject {
            get {
                return this.rejectField;
            }
            set {
                this.rejectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticPersonType {
        
        private SocialInsuranceIdentificationType socialInsuranceIdentificationField;
        
        private string employeeNumberField;
        
        private string[] descriptionCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Social-InsuranceIdentification")]
        public SocialInsuranceIdentificationType SocialInsuranceIdentification {
            get {
                return this.socialInsuranceIdentificationField;
            }
            set {
                this.socialInsuranceIdentificationField = value;
            }
        }
        
        /// <remarks/>
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DescriptionCode", DataType="nonNegativeInteger")]
        public string[] DescriptionCode {
            get {
                return this.descriptionCodeField;
            }
            set {
                this.descriptionCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticPersonsType {
        
        private StatisticPersonType[] personField;
        
        private StatisticNotification descriptionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public StatisticPersonType[] Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        /// <remarks/>
        public StatisticNotification Descriptions {
            get {
                return this.descriptionsField;
            }
            set {
                this.descriptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class StatisticProcessingType : ResultStateBaseType {
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedAvailabilitySpecified {
            get {
                return this.expectedAvailabilityFieldSpecified;
            }
            set {
                this.expectedAvailabilityFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticReducedSalaryResultType))]
    public class StatisticSalaryResultType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;
        
        private ItemChoiceType23 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(ResultStateBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(ResultStateBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(StatisticProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(StatisticSuccessType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType23 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class StatisticSalaryType {
        
        private string currentMonthField;
        
        private StatisticAdditionalParticularsType additionalParticularsField;
        
        private KindOfWagePaymentType kindOfWagePaymentField;
        
        private MonthlyValuesType monthlyValuesField;
        
        private AnnualValuesType[] annualValuesField;
        
        private string workplaceIDRefField;
        
        private string institutionIDRefField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string CurrentMonth {
            get {
                return this.currentMonthField;
            }
            set {
                this.currentMonthField = value;
            }
        }
        
        /// <remarks/>
        public StatisticAdditionalParticularsType AdditionalParticulars {
            get {
                return this.additionalParticularsField;
            }
            set {
                this.additionalParticularsField = value;
            }
        }
        
        /// <remarks/>
        public KindOfWagePaymentType KindOfWagePayment {
            get {
                return this.kindOfWagePaymentField;
            }
            set {
                this.kindOfWagePaymentField = value;
            }
        }
        
        /// <remarks/>
        public MonthlyValuesType MonthlyValues {
            get {
                return this.monthlyValuesField;
            }
            set {
                this.monthlyValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AnnualValues")]
        public AnnualValuesType[] AnnualValues {
            get {
                return this.annualValuesField;
            }
            set {
                this.annualValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string workplaceIDRef {
            get {
                return this.workplaceIDRefField;
            }
            set {
                this.workplaceIDRefField = value;
            }
        }
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class StatisticSuccessDialogType : ResultStateBaseType {
        
        private DialogMessageType[] dialogMessagesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DialogMessage", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public DialogMessageType[] DialogMessages {
            get {
                return this.dialogMessagesField;
            }
            set {
                this.dialogMessagesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class StatisticSuccessType : ResultStateBaseType {
        
        private StatisticProcessType processField;
        
        private StatisticNotification processDescriptionsField;
        
        private CompanyDescriptionType companyDescriptionField;
        
        private StatisticPersonsType staffField;
        
        /// <remarks/>
        public StatisticProcessType Process {
            get {
                return this.processField;
            }
            set {
                this.processField = value;
            }
        }
        
        /// <remarks/>
        public StatisticNotification ProcessDescriptions {
            get {
                return this.processDescriptionsField;
            }
            set {
                this.processDescriptionsField = value;
            }
        }
        
        /// <remarks/>
        public CompanyDescriptionType CompanyDescription {
            get {
                return this.companyDescriptionField;
            }
            set {
                this.companyDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public StatisticPersonsType Staff {
            get {
                return this.staffField;
            }
            set {
                this.staffField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DialogMessageType))]
    public class StoryBaseType {
        
        private System.DateTime creationField;
        
        private string storyIDField;
        
        /// <remarks/>
        public System.DateTime Creation {
            get {
                return this.creationField;
            }
            set {
                this.creationField = value;
            }
        }
        
        /// <remarks/>
        public string StoryID {
            get {
                return this.storyIDField;
            }
            set {
                this.storyIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("Substitution", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IsNullable=false)]
    public class SubstitutionType {
        
        private string predecessorDeclarationIDWithAcceptedStateField;
        
        /// <remarks/>
        public string PredecessorDeclarationIDWithAcceptedState {
            get {
                return this.predecessorDeclarationIDWithAcceptedStateField;
            }
            set {
                this.predecessorDeclarationIDWithAcceptedStateField = value;
            }
        }
    }
}
