namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSTotalsType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-TotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSTotalsConsumerType {
        
        private decimal totalAHVAVSIncomesField;
        
        private decimal totalAHVAVSOpenField;
        
        private decimal totalALVACIncomesField;
        
        private decimal totalALVZACSIncomesField;
        
        private decimal totalALVACOpenField;
        
        private decimal totalFLGLFAIncomesField;
        
        private bool totalFLGLFAIncomesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Total-AHV-AVS-Incomes")]
        public decimal TotalAHVAVSIncomes {
            get {
                return this.totalAHVAVSIncomesField;
            }
            set {
                this.totalAHVAVSIncomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-AHV-AVS-Open")]
        public decimal TotalAHVAVSOpen {
            get {
                return this.totalAHVAVSOpenField;
            }
            set {
                this.totalAHVAVSOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALV-AC-Incomes")]
        public decimal TotalALVACIncomes {
            get {
                return this.totalALVACIncomesField;
            }
            set {
                this.totalALVACIncomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALVZ-ACS-Incomes")]
        public decimal TotalALVZACSIncomes {
            get {
                return this.totalALVZACSIncomesField;
            }
            set {
                this.totalALVZACSIncomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-ALV-AC-Open")]
        public decimal TotalALVACOpen {
            get {
                return this.totalALVACOpenField;
            }
            set {
                this.totalALVACOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Total-FLG-LFA-Incomes")]
        public decimal TotalFLGLFAIncomes {
            get {
                return this.totalFLGLFAIncomesField;
            }
            set {
                this.totalFLGLFAIncomesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalFLGLFAIncomesSpecified {
            get {
                return this.totalFLGLFAIncomesFieldSpecified;
            }
            set {
                this.totalFLGLFAIncomesFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericCustomerIdentificationMultiType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPCustomerIdentificationMultiType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BaseCustomerIdentificationMultiType : CustomerIdentificationBaseType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-CodeDescriptionType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPCodeDescriptionType {
        
        private string bVGLPPCodeField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code")]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPContributionType {
        
        private BVGLPPAssuranceCategoryCodeDiffType bVGLPPCodeField;
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code")]
        public BVGLPPAssuranceCategoryCodeDiffType BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmployeeContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployerContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("Missing", typeof(EmptyType1))]
        [System.Xml.Serialization.XmlElementAttribute("NoContributionsAvailable", typeof(EmptyType1))]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("Unknown", typeof(EmptyType1))]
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
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-CustomerIdentificationMultiConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPCustomerIdentificationMultiConsumerType : BaseCustomerIdentificationMultiConsumerType {
        
        private string payrollUnitField;
        
        private System.DateTime generalValidAsOfField;
        
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime GeneralValidAsOf {
            get {
                return this.generalValidAsOfField;
            }
            set {
                this.generalValidAsOfField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-CustomerIdentificationMultiType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPCustomerIdentificationMultiType : BaseCustomerIdentificationMultiType {
        
        private string payrollUnitField;
        
        private System.DateTime generalValidAsOfField;
        
        public string PayrollUnit {
            get {
                return this.payrollUnitField;
            }
            set {
                this.payrollUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime GeneralValidAsOf {
            get {
                return this.generalValidAsOfField;
            }
            set {
                this.generalValidAsOfField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-IdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPIdentificationType : RequestIdentificationBaseType {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-MinimalResultStateType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class BVGLPPMinimalResultStateType : ResultStateBaseType {
        
        private BVGLPPCustomerIdentificationMultiType institutionField;
        
        public BVGLPPCustomerIdentificationMultiType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodCategoryTotal", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPPeriodCategoryTotal {
        
        private TimePeriodType accountingTimeField;
        
        private string bVGLPPCodeField;
        
        private decimal[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code")]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodBasisTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodContributorySalaryTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployeePeriodContributionTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployerPeriodContributionTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyPeriodContributionTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public decimal[] Items {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSSalaryType {
        
        private AHVAVSDeclarationCategoryType declarationCategoryField;
        
        private TimePeriodType accountingTimeField;
        
        private decimal aHVAVSIncomeField;
        
        private decimal aHVAVSOpenField;
        
        private bool aHVAVSOpenFieldSpecified;
        
        private decimal aLVACIncomeField;
        
        private decimal aLVZACSIncomeField;
        
        private bool aLVZACSIncomeFieldSpecified;
        
        private decimal aLVACOpenField;
        
        private bool aLVACOpenFieldSpecified;
        
        private string institutionIDRefField;
        
        public AHVAVSDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
            }
        }
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Income")]
        public decimal AHVAVSIncome {
            get {
                return this.aHVAVSIncomeField;
            }
            set {
                this.aHVAVSIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Open")]
        public decimal AHVAVSOpen {
            get {
                return this.aHVAVSOpenField;
            }
            set {
                this.aHVAVSOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVAVSOpenSpecified {
            get {
                return this.aHVAVSOpenFieldSpecified;
            }
            set {
                this.aHVAVSOpenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Income")]
        public decimal ALVACIncome {
            get {
                return this.aLVACIncomeField;
            }
            set {
                this.aLVACIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALVZ-ACS-Income")]
        public decimal ALVZACSIncome {
            get {
                return this.aLVZACSIncomeField;
            }
            set {
                this.aLVZACSIncomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVZACSIncomeSpecified {
            get {
                return this.aLVZACSIncomeFieldSpecified;
            }
            set {
                this.aLVZACSIncomeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Open")]
        public decimal ALVACOpen {
            get {
                return this.aLVACOpenField;
            }
            set {
                this.aLVACOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVACOpenSpecified {
            get {
                return this.aLVACOpenFieldSpecified;
            }
            set {
                this.aLVACOpenFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SummaryType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSSummaryType {
        
        private uint numberOfPersonTagsField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AwaitCorrectionFromCompanyType {
        
        private string validAsOfField;
        
        private TaxAtSourceCategoryType taxAtSourceCategoryField;
        
        private NotificationType[] commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string ValidAsOf {
            get {
                return this.validAsOfField;
            }
            set {
                this.validAsOfField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-AssuranceCategoryCodeDiffType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class BVGLPPAssuranceCategoryCodeDiffType {
        
        private string mappingFromField;
        
        private string manualMutationRequiredFromField;
        
        private string automaticMutationPossibleFromField;
        
        private string automaticMutationProcessedFromField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string mappingFrom {
            get {
                return this.mappingFromField;
            }
            set {
                this.mappingFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string manualMutationRequiredFrom {
            get {
                return this.manualMutationRequiredFromField;
            }
            set {
                this.manualMutationRequiredFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string automaticMutationPossibleFrom {
            get {
                return this.automaticMutationPossibleFromField;
            }
            set {
                this.automaticMutationPossibleFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string automaticMutationProcessedFrom {
            get {
                return this.automaticMutationProcessedFromField;
            }
            set {
                this.automaticMutationProcessedFromField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class AHVAVSSuccessType : AHVAVSMinimalResultStateType {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-QuittanceWithoutCompletion", typeof(AHVAVSTotalsConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangesConsideredUpTo", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("Staff", typeof(AHVAVSPersonsType))]
        [System.Xml.Serialization.XmlElementAttribute("Summary", typeof(AHVAVSSummaryType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class AHVAVSTotalsType : AHVAVSTotalsConsumerType {
        
        private string institutionIDRefField;
        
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
