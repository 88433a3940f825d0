// Schema types the generated classes of this version use and no file held; only what the files use.
namespace BrimeTra.BrireLioSvc {

    /// <summary>The content of a schema type whose members no file holds, kept as written: its elements and text, and its attributes.</summary>
    [System.SerializableAttribute()]
    public abstract class SchemaContent {
        
        private System.Xml.XmlNode[] anyField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlNode[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSCustomerIdentificationBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSCustomerIdentificationNormalType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSDeclarationCategoryType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSDeclareMonthTotalSuccessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-IdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSIdentificationType : RequestIdentificationBaseType {
        private AHVAVSCustomerIdentificationConsumerType institutionField;
        
        public AHVAVSCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSIncomeSplitsType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSMinimalResultStateType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSMonthTotalType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSPersonsType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSProcessingType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class AddresseeDeclareMonthTotalType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AnnualValuesType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class BVGLPPReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class BVGLPPSalaryType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class BVGLPPSuccessDialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class BVGLPPSuccessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class BaseCustomerIdentificationMultiConsumerType : BaseCustomerIdentificationMultiType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ChargesRuleType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ChargesType {
    }

    public partial class CheckInteroperabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckInteroperabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ChildType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class CompanyDescriptionType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class CompanyNameType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class CompanyOwnerType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class CompanyWorkingTimeRefType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class CompletionAndResultType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ConsultantType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ContactType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ContractualHourlyWageType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class CredentialsType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class CustomerIdentificationBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclarationCategoryDetailBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclarationCategoryDetailEntryType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclarationCategoryGeneralType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclarationCategoryType {
    }

    public partial class DeclareMonthTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeclareMonthTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class DeclareMonthTotalDomainIdentificationType {
        private RequestIdentificationBaseType itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("StatisticIdentification", typeof(RequestIdentificationBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Identification", typeof(AHVAVSIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Identification", typeof(BVGLPPIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Identification", typeof(FAKCAFIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Identification", typeof(KTGAMCIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxIdentification", typeof(TaxIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSourceIdentification", typeof(TaxAtSourceIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Identification", typeof(UVGLAAIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Identification", typeof(UVGZLAACIdentificationType))]
        public RequestIdentificationBaseType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclareMonthTotalPlausibilityStateType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DeclareMonthTotalSalaryResultType : SchemaContent {
    }

    public partial class DeclareSalaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeclareSalaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class DialogMessageType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class DomainIdentificationType {
        private RequestIdentificationBaseType itemField;
        private ItemChoiceType11 itemElementNameField;
        private bool itemElementNameFieldSet;
        
        [System.Xml.Serialization.XmlElementAttribute("StatisticIdentification", typeof(RequestIdentificationBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Identification", typeof(AHVAVSIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Identification", typeof(BVGLPPIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Identification", typeof(FAKCAFIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Identification", typeof(KTGAMCIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxIdentification", typeof(TaxIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxSettlementIdentification", typeof(TaxIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSourceIdentification", typeof(TaxAtSourceIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxCrossborderIdentification", typeof(TaxAtSourceIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Identification", typeof(UVGLAAIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ExtendedIdentification", typeof(UVGLAAIdentificationType))]
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Identification", typeof(UVGZLAACIdentificationType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public RequestIdentificationBaseType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType11 ItemElementName {
            get {
                if (this.itemElementNameFieldSet || this.itemField == null)
                    return this.itemElementNameField;
                // callers that give only the item (Transmitter4): its type names the element
                foreach (System.Xml.Serialization.XmlElementAttribute a in typeof(DomainIdentificationType).GetProperty("Item").GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), false))
                    if (a.Type == this.itemField.GetType())
                        return (ItemChoiceType11)System.Enum.Parse(typeof(ItemChoiceType11), a.ElementName.Replace("-", ""));
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.itemElementNameFieldSet = true;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class EmploymentHourlyContractType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class EmploymentMonthlyContractType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class EmptyType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-CustomerIdentificationConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFCustomerIdentificationConsumerType : FAKCAFCustomerIdentificationBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFDeclarationCategoryReasonWithdrawalType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFReducedDeclareMonthTotalSalaryResultType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFReducedSalaryResultType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFSuccessDialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFSuccessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FAKCAFTotalsType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FamilyIncomePerChildType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class FaultContextType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class FaultStateType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FormularRowBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class FringeBenefitsType {
    }

    public delegate void GetDialogCompletedEventHandler(object sender, GetDialogCompletedEventArgs e);

    public delegate void GetResultFromDeclareMonthTotalCompletedEventHandler(object sender, GetResultFromDeclareMonthTotalCompletedEventArgs e);

    public delegate void GetResultFromDeclareSalaryCompletedEventHandler(object sender, GetResultFromDeclareSalaryCompletedEventArgs e);

    public delegate void GetStatusFromDeclareMonthTotalCompletedEventHandler(object sender, GetStatusFromDeclareMonthTotalCompletedEventArgs e);

    public delegate void GetStatusFromDeclareSalaryCompletedEventHandler(object sender, GetStatusFromDeclareSalaryCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType10 {
        Error,
        Ignored,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType15 {
        CompletionReleaseIsMissing,
        Error,
        NotSupported,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType16 {
        CompletionReleaseIsMissing,
        Error,
        NotSupported,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType20 {
        CompletionReleaseIsMissing,
        Error,
        NotSupported,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType23 {
        CompletionReleaseIsMissing,
        Error,
        NotSupported,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType26 {
        CompletionReleaseIsMissing,
        Error,
        NotSupported,
        Processing,
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        MarketValueAtAcquisitionDate,
        MarketValueFormula,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemChoiceType4 {
        MarketValueAtEndOfPeriod,
        MarketValueFormula,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer:CompletionReleaseIsMissing")]
        CompletionReleaseIsMissing,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer:Error")]
        Error,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer:NotSupported")]
        NotSupported,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer:Processing")]
        Processing,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer:Success")]
        Success,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemChoiceType5 {
        MarketValueAtTimeOfUnlockingOrRestitution,
        MarketValueFormula,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemChoiceType6 {
        MarketValueAtTimeOfRealization,
        MarketValueFormula,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        Name,
        NoneWithReason,
        [System.Xml.Serialization.XmlEnumAttribute("UID-BFS")]
        UIDBFS,
        ValidAsOf,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodBasisTotal")]
        BVGLPPPeriodBasisTotal,
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-PeriodContributorySalaryTotal")]
        BVGLPPPeriodContributorySalaryTotal,
        EmployeePeriodContributionTotal,
        EmployerPeriodContributionTotal,
        ThirdPartyPeriodContributionTotal,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KTG-AMC-IdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class KTGAMCIdentificationType : RequestIdentificationBaseType {
        private BaseCustomerIdentificationMultiConsumerType institutionField;
        
        public BaseCustomerIdentificationMultiConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class KTGAMCMinimalResultStateType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class KTGAMCSuccessDialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class KindOfWagePaymentType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public enum LanguageCodeType {
        de,
        en,
        fr,
        it,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class LessonsRefType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public enum Location2Type {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public enum Location3Type {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class MissionInformationsType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class MonthTotalDeclarationType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class MonthlyValuesType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class OtherActivitiesType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ParticularsBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ParticularsORDType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class PayAgreementType {
    }

    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class PositionType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ReducedTaxWorkingStateType : SchemaContent {
    }

    public delegate void ReplyDialogCompletedEventHandler(object sender, ReplyDialogCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class ResponseCodeType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class SingleParentFamilyType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class StandardRemarkAnnuityType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class StatisticProcessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class StatisticReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class StatisticReducedSalaryResultType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceBaseType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceCustomerIdentificationBaseType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceIdentificationType : RequestIdentificationBaseType {
        private TaxAtSourceCustomerIdentificationConsumerType institutionField;
        
        public TaxAtSourceCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceMinimalResultStateType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceProcessingType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceResultSuccessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceSuccessDialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxCrossborderResultSuccessType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxReducedSalaryResultType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TypeOfOwnershipType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGLAAReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGLAAReducedSalaryResultType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGZLAACProcessingType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGZLAACReducedDialogType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGZLAACSuccessDialogType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class UVGZLAACSuccessType : SchemaContent {
    }

    public partial class GetDialogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDialogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetResultFromDeclareMonthTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetResultFromDeclareMonthTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetResultFromDeclareSalaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetResultFromDeclareSalaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStatusFromDeclareMonthTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromDeclareMonthTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStatusFromDeclareSalaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromDeclareSalaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IncludeInSchema=false)]
    public enum ItemChoiceType11 {
        StatisticIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("AHV-AVS-Identification")]
        AHVAVSIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("BVG-LPP-Identification")]
        BVGLPPIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("FAK-CAF-Identification")]
        FAKCAFIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("KTG-AMC-Identification")]
        KTGAMCIdentification,
        TaxIdentification,
        TaxSettlementIdentification,
        TaxAtSourceIdentification,
        TaxCrossborderIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("UVG-LAA-Identification")]
        UVGLAAIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("UVG-LAA-ExtendedIdentification")]
        UVGLAAExtendedIdentification,
        [System.Xml.Serialization.XmlEnumAttribute("UVGZ-LAAC-Identification")]
        UVGZLAACIdentification,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-CustomerIdentificationConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class AHVAVSCustomerIdentificationConsumerType : AHVAVSCustomerIdentificationType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceCustomerIdentificationConsumerType : TaxAtSourceCustomerIdentificationBaseType {
        private CantonAddressType cantonIDField;
        private string customerIdentityField;
        private string payrollUnitField;
        
        public CantonAddressType CantonID {
            get {
                return this.cantonIDField;
            }
            set {
                this.cantonIDField = value;
            }
        }
        
        public string CustomerIdentity {
            get {
                return this.customerIdentityField;
            }
            set {
                this.customerIdentityField = value;
            }
        }
        
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
            }
        }
    }

    public partial class UserAgentType {
        
        private decimal standardVersionField;
        
        public decimal StandardVersion {
            get {
                return this.standardVersionField;
            }
            set {
                this.standardVersionField = value;
            }
        }
    }
}
