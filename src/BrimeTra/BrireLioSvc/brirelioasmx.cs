namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class KTGAMCTotalsType {
        
        private GenericCategoryTotalType[] kTGAMCCategoryTotalsField;
        
        private decimal kTGAMCMasterTotalField;
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("KTG-AMC-CategoryTotal", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("KTG-AMC-CategoryTotals")]
        public GenericCategoryTotalType[] KTGAMCCategoryTotals {
            get {
                return this.kTGAMCCategoryTotalsField;
            }
            set {
                this.kTGAMCCategoryTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-MasterTotal")]
        public decimal KTGAMCMasterTotal {
            get {
                return this.kTGAMCMasterTotalField;
            }
            set {
                this.kTGAMCMasterTotalField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class LumpSumType {
        
        private decimal representationField;
        
        private bool representationFieldSpecified;
        
        private decimal carField;
        
        private bool carFieldSpecified;
        
        private SortSumType otherField;
        
        public decimal Representation {
            get {
                return this.representationField;
            }
            set {
                this.representationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepresentationSpecified {
            get {
                return this.representationFieldSpecified;
            }
            set {
                this.representationFieldSpecified = value;
            }
        }
        
        public decimal Car {
            get {
                return this.carField;
            }
            set {
                this.carField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CarSpecified {
            get {
                return this.carFieldSpecified;
            }
            set {
                this.carFieldSpecified = value;
            }
        }
        
        public SortSumType Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class MonthValuesType {
        
        private string activityRateField;
        
        private decimal totalHoursOfWorkField;
        
        private bool totalHoursOfWorkFieldSpecified;
        
        private string totalLessonsOfWorkField;
        
        private decimal grossEarningsField;
        
        private bool grossEarningsFieldSpecified;
        
        private decimal socialContributionsField;
        
        private bool socialContributionsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public partial class NotificationType {
        
        private QualityLevelType qualityLevelField;
        
        private string descriptionCodeField;
        
        private string descriptionField;
        
        public QualityLevelType QualityLevel {
            get {
                return this.qualityLevelField;
            }
            set {
                this.qualityLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DescriptionCode {
            get {
                return this.descriptionCodeField;
            }
            set {
                this.descriptionCodeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NotificationType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class NotificationType1 {
        
        private QualityLevelType1 qualityLevelField;
        
        private string descriptionCodeField;
        
        private string descriptionField;
        
        public QualityLevelType1 QualityLevel {
            get {
                return this.qualityLevelField;
            }
            set {
                this.qualityLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DescriptionCode {
            get {
                return this.descriptionCodeField;
            }
            set {
                this.descriptionCodeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class ParticularsType {
        
        private SocialInsuranceIdentificationType socialInsuranceIdentificationField;
        
        private string employeeNumberField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private SexType sexField;
        
        private DateTime dateOfBirthField;
        
        private string nationalityField;
        
        private CivilStatusType civilStatusField;
        
        private bool singleParentField;
        
        private bool singleParentFieldSpecified;
        
        private AddressType addressField;
        
        private CantonType residenceCantonField;
        
        private ResidenceCategoryType residenceCategoryField;
        
        private bool residenceCategoryFieldSpecified;
        
        private DegreeOfRelationshipType degreeOfRelationshipField;
        
        private bool degreeOfRelationshipFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Social-InsuranceIdentification")]
        public SocialInsuranceIdentificationType SocialInsuranceIdentification {
            get {
                return this.socialInsuranceIdentificationField;
            }
            set {
                this.socialInsuranceIdentificationField = value;
            }
        }
        
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
            }
        }
        
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        public SexType Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
        
        public string Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        public CivilStatusType CivilStatus {
            get {
                return this.civilStatusField;
            }
            set {
                this.civilStatusField = value;
            }
        }
        
        public bool SingleParent {
            get {
                return this.singleParentField;
            }
            set {
                this.singleParentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SingleParentSpecified {
            get {
                return this.singleParentFieldSpecified;
            }
            set {
                this.singleParentFieldSpecified = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public CantonType ResidenceCanton {
            get {
                return this.residenceCantonField;
            }
            set {
                this.residenceCantonField = value;
            }
        }
        
        public ResidenceCategoryType ResidenceCategory {
            get {
                return this.residenceCategoryField;
            }
            set {
                this.residenceCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceCategorySpecified {
            get {
                return this.residenceCategoryFieldSpecified;
            }
            set {
                this.residenceCategoryFieldSpecified = value;
            }
        }
        
        public DegreeOfRelationshipType DegreeOfRelationship {
            get {
                return this.degreeOfRelationshipField;
            }
            set {
                this.degreeOfRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DegreeOfRelationshipSpecified {
            get {
                return this.degreeOfRelationshipFieldSpecified;
            }
            set {
                this.degreeOfRelationshipFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public partial class PersonType {
        
        private ParticularsType particularsField;
        
        private WorkType workField;
        
        private AHVAVSSalaryType[] aHVAVSSalariesField;
        
        private UVGLAASalaryType[] uVGLAASalariesField;
        
        private UVGZLAACSalaryType[] uVGZLAACSalariesField;
        
        private KTGAMCSalaryType[] kTGAMCSalariesField;
        
        private BVGLPPSalaryType[] bVGLPPSalariesField;
        
        private FAKCAFSalaryType[] fAKCAFSalariesField;
        
        private TaxSalariesType taxSalariesField;
        
        private StatisticSalaryType[] statisticSalariesField;
        
        public ParticularsType Particulars {
            get {
                return this.particularsField;
            }
            set {
                this.particularsField = value;
            }
        }
        
        public WorkType Work {
            get {
                return this.workField;
            }
            set {
                this.workField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AHV-AVS-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("AHV-AVS-Salaries")]
        public AHVAVSSalaryType[] AHVAVSSalaries {
            get {
                return this.aHVAVSSalariesField;
            }
            set {
                this.aHVAVSSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("UVG-LAA-Salaries")]
        public UVGLAASalaryType[] UVGLAASalaries {
            get {
                return this.uVGLAASalariesField;
            }
            set {
                this.uVGLAASalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UVGZ-LAAC-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("UVGZ-LAAC-Salaries")]
        public UVGZLAACSalaryType[] UVGZLAACSalaries {
            get {
                return this.uVGZLAACSalariesField;
            }
            set {
                this.uVGZLAACSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("KTG-AMC-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("KTG-AMC-Salaries")]
        public KTGAMCSalaryType[] KTGAMCSalaries {
            get {
                return this.kTGAMCSalariesField;
            }
            set {
                this.kTGAMCSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BVG-LPP-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("BVG-LPP-Salaries")]
        public BVGLPPSalaryType[] BVGLPPSalaries {
            get {
                return this.bVGLPPSalariesField;
            }
            set {
                this.bVGLPPSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FAK-CAF-Salary", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("FAK-CAF-Salaries")]
        public FAKCAFSalaryType[] FAKCAFSalaries {
            get {
                return this.fAKCAFSalariesField;
            }
            set {
                this.fAKCAFSalariesField = value;
            }
        }
        
        public TaxSalariesType TaxSalaries {
            get {
                return this.taxSalariesField;
            }
            set {
                this.taxSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StatisticSalary", IsNullable=false)]
        public StatisticSalaryType[] StatisticSalaries {
            get {
                return this.statisticSalariesField;
            }
            set {
                this.statisticSalariesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.DateTime Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public partial class PlausibilityStateType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Plausible", typeof(PlausibleNotificationsType))]
        [System.Xml.Serialization.XmlElementAttribute("ValidityPlausibilityChecking", typeof(EmptyType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public partial class PlausibleNotificationsType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private JobStateType jobStateField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public JobStateType JobState {
            get {
                return this.jobStateField;
            }
            set {
                this.jobStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public partial class ProcessingType {
        
        private AddresseeContextType addresseeContextField;
        
        private BVGLPPCustomerIdentificationMultiType insuranceField;
        
        private DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
            }
        }
        
        public BVGLPPCustomerIdentificationMultiType Insurance {
            get {
                return this.insuranceField;
            }
            set {
                this.insuranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public DateTime ExpectedAvailability {
            get {
                return this.expectedAvailabilityField;
            }
            set {
                this.expectedAvailabilityField = value;
            }
        }
        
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
}
