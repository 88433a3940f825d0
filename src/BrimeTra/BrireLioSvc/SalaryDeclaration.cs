using System;
using System.Diagnostics;
using System.Xml.Serialization;


namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class EffectiveType {
        
        private decimal travelFoodAccommodationField;

        private bool travelFoodAccommodationFieldSpecified;

        private SortSumOptionalType otherField;
        
        public decimal TravelFoodAccommodation {
            get {
                return this.travelFoodAccommodationField;
            }
            set {
                this.travelFoodAccommodationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TravelFoodAccommodationSpecified {
            get {
                return this.travelFoodAccommodationFieldSpecified;
            }
            set {
                this.travelFoodAccommodationFieldSpecified = value;
            }
        }
        
        public SortSumOptionalType Other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class ErrorResponseType {
        
        private string endUserInformationField;
        
        private string detailInformationField;
        
        private SalaryDeclarationFaultType faultInformationField;
        
        public string EndUserInformation {
            get {
                return this.endUserInformationField;
            }
            set {
                this.endUserInformationField = value;
            }
        }
        
        public string DetailInformation {
            get {
                return this.detailInformationField;
            }
            set {
                this.detailInformationField = value;
            }
        }
        
        public SalaryDeclarationFaultType FaultInformation {
            get {
                return this.faultInformationField;
            }
            set {
                this.faultInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-CustomerIdentificationBaseType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationBaseType {
        
        private string fAKCAFBranchNumberField;
        
        private string fAKCAFCustomerNumberField;
        
        private string fAKCAFSubNumberField;
        
        private NotificationType[] commentField;
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-BranchNumber")]
        public string FAKCAFBranchNumber {
            get {
                return this.fAKCAFBranchNumberField;
            }
            set {
                this.fAKCAFBranchNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-CustomerNumber")]
        public string FAKCAFCustomerNumber {
            get {
                return this.fAKCAFCustomerNumberField;
            }
            set {
                this.fAKCAFCustomerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-SubNumber")]
        public string FAKCAFSubNumber {
            get {
                return this.fAKCAFSubNumberField;
            }
            set {
                this.fAKCAFSubNumberField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-CustomerIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFCustomerIdentificationType : FAKCAFCustomerIdentificationBaseType {
        
        private string institutionIDField;
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-DeclarationCategoryDetailWithdrawalType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFDeclarationCategoryDetailWithdrawalType : DeclarationCategoryDetailBaseType {
        
        private FAKCAFDeclarationCategoryReasonWithdrawalType reasonField;
        
        public FAKCAFDeclarationCategoryReasonWithdrawalType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-DeclarationCategoryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFDeclarationCategoryType {
        
        private DeclarationCategoryDetailEntryType entryField;
        
        private FAKCAFDeclarationCategoryDetailWithdrawalType withdrawalField;
        
        public DeclarationCategoryDetailEntryType Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
        
        public FAKCAFDeclarationCategoryDetailWithdrawalType Withdrawal {
            get {
                return this.withdrawalField;
            }
            set {
                this.withdrawalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFReducedDeclareMonthTotalSalaryResultType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-DeclareMonthTotalSalaryResultType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFDeclareMonthTotalSalaryResultType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;

        private ItemChoiceType26 itemElementNameField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(FAKCAFMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(FAKCAFMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(FAKCAFProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(FAKCAFDeclareMonthTotalSuccessType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType26 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-DeclareMonthTotalSuccessType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFDeclareMonthTotalSuccessType : FAKCAFMinimalResultStateType {
        
        private FAKCAFMonthTotalType[] fAKCAFQuittanceWithoutCompletionField;
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-QuittanceWithoutCompletion")]
        public FAKCAFMonthTotalType[] FAKCAFQuittanceWithoutCompletion {
            get {
                return this.fAKCAFQuittanceWithoutCompletionField;
            }
            set {
                this.fAKCAFQuittanceWithoutCompletionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFReducedDialogType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-DialogType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFDialogType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(FAKCAFMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(FAKCAFProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(FAKCAFSuccessDialogType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-FamilyIncomeSupplementDetailType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFFamilyIncomeSupplementDetailType {
        
        private decimal familyIncomeSupplementRepetitiveField;

        private bool familyIncomeSupplementRepetitiveFieldSpecified;

        private FamilyIncomePerChildType[] familyIncomePerChildrenField;
        
        public decimal FamilyIncomeSupplementRepetitive {
            get {
                return this.familyIncomeSupplementRepetitiveField;
            }
            set {
                this.familyIncomeSupplementRepetitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyIncomeSupplementRepetitiveSpecified {
            get {
                return this.familyIncomeSupplementRepetitiveFieldSpecified;
            }
            set {
                this.familyIncomeSupplementRepetitiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FamilyIncomePerChild", IsNullable=false)]
        public FamilyIncomePerChildType[] FamilyIncomePerChildren {
            get {
                return this.familyIncomePerChildrenField;
            }
            set {
                this.familyIncomePerChildrenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-FamilyIncomeSupplementType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFFamilyIncomeSupplementType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FamilyIncomeSupplementDetail", typeof(FAKCAFFamilyIncomeSupplementDetailType))]
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FamilyIncomeSupplementPerPerson", typeof(decimal))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-IdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFIdentificationType : RequestIdentificationBaseType {
        
        private FAKCAFCustomerIdentificationConsumerType institutionField;
        
        public FAKCAFCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFDeclareMonthTotalSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFProcessingType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFMinimalResultStateType : ResultStateBaseType {
        
        private FAKCAFCustomerIdentificationConsumerType institutionField;
        
        public FAKCAFCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-MonthTotalType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFMonthTotalType : FAKCAFTotalsType {
        
        private string monthField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-ProcessingType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFProcessingType : FAKCAFMinimalResultStateType {
        
        private System.DateTime expectedAvailabilityField;

        private bool expectedAvailabilityFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExpectedAvailability {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFReducedSalaryResultType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-SalaryResultType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class FAKCAFSalaryResultType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;

        private ItemChoiceType15 itemElementNameField;

        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(FAKCAFMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(FAKCAFMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(FAKCAFProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(FAKCAFSuccessType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType15 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FAK-CAF-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class FAKCAFSalaryType {
        
        private FAKCAFDeclarationCategoryType declarationCategoryField;

        private TimePeriodType fAKCAFPeriodField;
        
        private decimal fAKCAFContributorySalaryField;
        
        private FAKCAFFamilyIncomeSupplementType fAKCAFFamilyIncomeSupplementField;
        
        private CantonAddressType fAKCAFWorkplaceCantonField;
        
        private string institutionIDRefField;
        
        public FAKCAFDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-Period")]
        public TimePeriodType FAKCAFPeriod {
            get {
                return this.fAKCAFPeriodField;
            }
            set {
                this.fAKCAFPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-ContributorySalary")]
        public decimal FAKCAFContributorySalary {
            get {
                return this.fAKCAFContributorySalaryField;
            }
            set {
                this.fAKCAFContributorySalaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FamilyIncomeSupplement")]
        public FAKCAFFamilyIncomeSupplementType FAKCAFFamilyIncomeSupplement {
            get {
                return this.fAKCAFFamilyIncomeSupplementField;
            }
            set {
                this.fAKCAFFamilyIncomeSupplementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-WorkplaceCanton")]
        public CantonAddressType FAKCAFWorkplaceCanton {
            get {
                return this.fAKCAFWorkplaceCantonField;
            }
            set {
                this.fAKCAFWorkplaceCantonField = value;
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
}
