namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class GrantType {
        
        private System.DateTime allowedField;
        
        private CantonAddressType cantonField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Allowed {
            get {
                return this.allowedField;
            }
            set {
                this.allowedField = value;
            }
        }
        
        public CantonAddressType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HeaderFormCType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class HeaderCommonType {
        
        private string docIDField;
        
        private RectificateType rectificateField;
        
        private TypeOfOwnershipType typeOfOwnershipField;
        
        private System.DateTime dateOfAttestationField;
        
        private string companyNameField;
        
        private string contactNameField;
        
        private string contactPhoneField;
        
        private string contactEmailField;
        
        private string concernNameField;
        
        private string shareNameField;
        
        private string employerNameField;
        
        private string currencyField;
        
        private GrantType rulingField;
        
        private ParticularsORDType particularsField;
        
        private TimePeriodType periodField;
        
        private NotificationType[] commentField;

        public string DocID {
            get {
                return this.docIDField;
            }
            set {
                this.docIDField = value;
            }
        }
        
        public RectificateType Rectificate {
            get {
                return this.rectificateField;
            }
            set {
                this.rectificateField = value;
            }
        }
        
        public TypeOfOwnershipType TypeOfOwnership {
            get {
                return this.typeOfOwnershipField;
            }
            set {
                this.typeOfOwnershipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateOfAttestation {
            get {
                return this.dateOfAttestationField;
            }
            set {
                this.dateOfAttestationField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public string ContactEmail {
            get {
                return this.contactEmailField;
            }
            set {
                this.contactEmailField = value;
            }
        }
        
        public string ConcernName {
            get {
                return this.concernNameField;
            }
            set {
                this.concernNameField = value;
            }
        }
        
        public string ShareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        public string EmployerName {
            get {
                return this.employerNameField;
            }
            set {
                this.employerNameField = value;
            }
        }
        
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public GrantType Ruling {
            get {
                return this.rulingField;
            }
            set {
                this.rulingField = value;
            }
        }
        
        public ParticularsORDType Particulars {
            get {
                return this.particularsField;
            }
            set {
                this.particularsField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class HeaderFormCType : HeaderCommonType {
        
        private System.DateTime moveToCHField;
        
        private bool moveToCHFieldSpecified;
        
        private System.DateTime entryConcernField;
        
        private System.DateTime entryEmployerCHField;
        
        private System.DateTime withdrawalEmployerCHField;
        
        private bool withdrawalEmployerCHFieldSpecified;
        
        private System.DateTime withdrawalConcernField;
        
        private bool withdrawalConcernFieldSpecified;
        
        private System.DateTime moveFromCHField;
        
        private bool moveFromCHFieldSpecified;
        
        private string countryOfDestinationResidenceOrWorkplaceField;
        
        private Location2Type residenceAtRealisationField;
        
        private bool residenceAtRealisationFieldSpecified;
        
        private Location3Type workplaceAtRealisationField;
        
        private bool workplaceAtRealisationFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime MoveToCH {
            get {
                return this.moveToCHField;
            }
            set {
                this.moveToCHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MoveToCHSpecified {
            get {
                return this.moveToCHFieldSpecified;
            }
            set {
                this.moveToCHFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EntryConcern {
            get {
                return this.entryConcernField;
            }
            set {
                this.entryConcernField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime EntryEmployerCH {
            get {
                return this.entryEmployerCHField;
            }
            set {
                this.entryEmployerCHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime WithdrawalEmployerCH {
            get {
                return this.withdrawalEmployerCHField;
            }
            set {
                this.withdrawalEmployerCHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalEmployerCHSpecified {
            get {
                return this.withdrawalEmployerCHFieldSpecified;
            }
            set {
                this.withdrawalEmployerCHFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime WithdrawalConcern {
            get {
                return this.withdrawalConcernField;
            }
            set {
                this.withdrawalConcernField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalConcernSpecified {
            get {
                return this.withdrawalConcernFieldSpecified;
            }
            set {
                this.withdrawalConcernFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime MoveFromCH {
            get {
                return this.moveFromCHField;
            }
            set {
                this.moveFromCHField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MoveFromCHSpecified {
            get {
                return this.moveFromCHFieldSpecified;
            }
            set {
                this.moveFromCHFieldSpecified = value;
            }
        }
        
        public string CountryOfDestinationResidenceOrWorkplace {
            get {
                return this.countryOfDestinationResidenceOrWorkplaceField;
            }
            set {
                this.countryOfDestinationResidenceOrWorkplaceField = value;
            }
        }
        
        public Location2Type ResidenceAtRealisation {
            get {
                return this.residenceAtRealisationField;
            }
            set {
                this.residenceAtRealisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceAtRealisationSpecified {
            get {
                return this.residenceAtRealisationFieldSpecified;
            }
            set {
                this.residenceAtRealisationFieldSpecified = value;
            }
        }
        
        public Location3Type WorkplaceAtRealisation {
            get {
                return this.workplaceAtRealisationField;
            }
            set {
                this.workplaceAtRealisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WorkplaceAtRealisationSpecified {
            get {
                return this.workplaceAtRealisationFieldSpecified;
            }
            set {
                this.workplaceAtRealisationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    public class HoursRefType {
        
        private string companyWeeklyHoursIDRefField;
        
        private decimal valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string companyWeeklyHoursIDRef {
            get {
                return this.companyWeeklyHoursIDRefField;
            }
            set {
                this.companyWeeklyHoursIDRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class InstitutionsMonthTotalType {
        
        private AHVAVSCustomerIdentificationNormalType[] aHVAVSField;
        
        private FAKCAFCustomerIdentificationType[] fAKCAFField;

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS")]
        public AHVAVSCustomerIdentificationNormalType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF")]
        public FAKCAFCustomerIdentificationType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class InsuranceControlType {
        
        private object[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("NoneWithReason", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("UID-BFS", typeof(UIDBFSUnknownType))]
        [System.Xml.Serialization.XmlElementAttribute("ValidAsOf", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("JobMonthTotal", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IsNullable=false)]
    public class JobDeclareMonthTotalType {
        
        private AddresseeDeclareMonthTotalType addresseesField;
        
        private UserNotificationType endUserNotificationField;

        public AddresseeDeclareMonthTotalType Addressees {
            get {
                return this.addresseesField;
            }
            set {
                this.addresseesField = value;
            }
        }
        
        public UserNotificationType EndUserNotification {
            get {
                return this.endUserNotificationField;
            }
            set {
                this.endUserNotificationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class JobStateMonthTotal {
        
        private WorkingStateMultiType[] aHVAVSField;
        
        private WorkingStateMultiType[] fAKCAFField;

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS")]
        public WorkingStateMultiType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF")]
        public WorkingStateMultiType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class JobStateType {
        
        private WorkingStateMultiType[] aHVAVSField;
        
        private WorkingStateMultiType[] fAKCAFField;
        
        private WorkingStateMultiType[] uVGLAAField;
        
        private WorkingStateMultiType[] uVGLAATemporaryWorkField;
        
        private WorkingStateMultiType[] uVGZLAACField;
        
        private WorkingStateMultiType[] kTGAMCField;
        
        private WorkingStateMultiType[] bVGLPPField;
        
        private TaxWorkingStateType[] taxField;
        
        private WorkingStateMultiType[] taxAtSourceField;
        
        private WorkingStateMultiType[] taxCrossborderField;
        
        private WorkingStateType statisticField;
        
        private TaxWorkingStateType[] unemploymentCertificatesField;

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS")]
        public WorkingStateMultiType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF")]
        public WorkingStateMultiType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA")]
        public WorkingStateMultiType[] UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-TemporaryWork")]
        public WorkingStateMultiType[] UVGLAATemporaryWork {
            get {
                return this.uVGLAATemporaryWorkField;
            }
            set {
                this.uVGLAATemporaryWorkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC")]
        public WorkingStateMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC")]
        public WorkingStateMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP")]
        public WorkingStateMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tax")]
        public TaxWorkingStateType[] Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSource")]
        public WorkingStateMultiType[] TaxAtSource {
            get {
                return this.taxAtSourceField;
            }
            set {
                this.taxAtSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TaxCrossborder")]
        public WorkingStateMultiType[] TaxCrossborder {
            get {
                return this.taxCrossborderField;
            }
            set {
                this.taxCrossborderField = value;
            }
        }
        
        public WorkingStateType Statistic {
            get {
                return this.statisticField;
            }
            set {
                this.statisticField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UnemploymentCertificates")]
        public TaxWorkingStateType[] UnemploymentCertificates {
            get {
                return this.unemploymentCertificatesField;
            }
            set {
                this.unemploymentCertificatesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("Job", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IsNullable=false)]
    public class JobType {
        
        private AddresseeType addresseesField;
        
        private UserNotificationType endUserNotificationField;

        public AddresseeType Addressees {
            get {
                return this.addresseesField;
            }
            set {
                this.addresseesField = value;
            }
        }
        
        public UserNotificationType EndUserNotification {
            get {
                return this.endUserNotificationField;
            }
            set {
                this.endUserNotificationField = value;
            }
        }
    }
}
