namespace BrimeTra.BrireLioSvc
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-DialogType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAReducedDialogType))]
    public class UVGLAADialogType
    {

        private NotificationType[] warningField;

        private NotificationType[] infoField;

        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common", IsNullable = false)]
        public NotificationType[] Warning
        {
            get
            {
                return this.warningField;
            }
            set
            {
                this.warningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common", IsNullable = false)]
        public NotificationType[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(UVGLAAMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(UVGLAAProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(UVGLAASuccessDialogType))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-GenericTotalType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAAGenericTotalType
    {

        private decimal nBUBUANPAPTotalField;

        private decimal bUAPTotalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NBU-BU-ANP-AP-Total")]
        public decimal NBUBUANPAPTotal
        {
            get
            {
                return this.nBUBUANPAPTotalField;
            }
            set
            {
                this.nBUBUANPAPTotalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BU-AP-Total")]
        public decimal BUAPTotal
        {
            get
            {
                return this.bUAPTotalField;
            }
            set
            {
                this.bUAPTotalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-ISCOSalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAAISCOSalaryType
    {

        private string iSCOCodeField;

        private decimal uVGLAAISCOBaseSalaryField;

        private decimal uVGLAAISCOContributorySalaryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ISCO-Code", DataType = "integer")]
        public string ISCOCode
        {
            get
            {
                return this.iSCOCodeField;
            }
            set
            {
                this.iSCOCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ISCO-BaseSalary")]
        public decimal UVGLAAISCOBaseSalary
        {
            get
            {
                return this.uVGLAAISCOBaseSalaryField;
            }
            set
            {
                this.uVGLAAISCOBaseSalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ISCO-ContributorySalary")]
        public decimal UVGLAAISCOContributorySalary
        {
            get
            {
                return this.uVGLAAISCOContributorySalaryField;
            }
            set
            {
                this.uVGLAAISCOContributorySalaryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-IdentificationType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAAIdentificationType : RequestIdentificationBaseType
    {

        private BaseCustomerIdentificationMultiConsumerType institutionField;

        /// <remarks/>
        public BaseCustomerIdentificationMultiConsumerType Institution
        {
            get
            {
                return this.institutionField;
            }
            set
            {
                this.institutionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-MinimalResultStateType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAProcessingType))]
    public class UVGLAAMinimalResultStateType : ResultStateBaseType
    {

        private BaseCustomerIdentificationMultiConsumerType institutionField;

        /// <remarks/>
        public BaseCustomerIdentificationMultiConsumerType Institution
        {
            get
            {
                return this.institutionField;
            }
            set
            {
                this.institutionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-ProcessingType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class UVGLAAProcessingType : UVGLAAMinimalResultStateType
    {

        private System.DateTime expectedAvailabilityField;

        private bool expectedAvailabilityFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ExpectedAvailability
        {
            get
            {
                return this.expectedAvailabilityField;
            }
            set
            {
                this.expectedAvailabilityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedAvailabilitySpecified
        {
            get
            {
                return this.expectedAvailabilityFieldSpecified;
            }
            set
            {
                this.expectedAvailabilityFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-SalariesType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAASalariesType
    {

        private UVGLAASalaryType[] uVGLAASalaryField;

        private UVGLAAISCOSalaryType[] uVGLAAISCOSalaryField;

        private string individualJobTitleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Salary")]
        public UVGLAASalaryType[] UVGLAASalary
        {
            get
            {
                return this.uVGLAASalaryField;
            }
            set
            {
                this.uVGLAASalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ISCO-Salary")]
        public UVGLAAISCOSalaryType[] UVGLAAISCOSalary
        {
            get
            {
                return this.uVGLAAISCOSalaryField;
            }
            set
            {
                this.uVGLAAISCOSalaryField = value;
            }
        }
        public string IndividualJobTitle
        {
            get
            {
                return this.individualJobTitleField;
            }
            set
            {
                this.individualJobTitleField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-SalaryResultType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAReducedSalaryResultType))]
    public class UVGLAASalaryResultType
    {

        private NotificationType[] warningField;

        private NotificationType[] infoField;

        private object itemField;

        private ItemChoiceType16 itemElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common", IsNullable = false)]
        public NotificationType[] Warning
        {
            get
            {
                return this.warningField;
            }
            set
            {
                this.warningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common", IsNullable = false)]
        public NotificationType[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(UVGLAAMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(UVGLAAMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(UVGLAAProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(UVGLAASuccessType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType16 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-SalaryType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAASalaryType
    {

        private TimePeriodType accountingTimeField;

        private string uVGLAACodeField;

        private decimal uVGLAAGrossSalaryField;

        private decimal uVGLAABaseSalaryField;

        private decimal uVGLAAContributorySalaryField;

        private string institutionIDRefField;

        /// <remarks/>
        public TimePeriodType AccountingTime
        {
            get
            {
                return this.accountingTimeField;
            }
            set
            {
                this.accountingTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Code", DataType = "NMTOKEN")]
        public string UVGLAACode
        {
            get
            {
                return this.uVGLAACodeField;
            }
            set
            {
                this.uVGLAACodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-GrossSalary")]
        public decimal UVGLAAGrossSalary
        {
            get
            {
                return this.uVGLAAGrossSalaryField;
            }
            set
            {
                this.uVGLAAGrossSalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-BaseSalary")]
        public decimal UVGLAABaseSalary
        {
            get
            {
                return this.uVGLAABaseSalaryField;
            }
            set
            {
                this.uVGLAABaseSalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ContributorySalary")]
        public decimal UVGLAAContributorySalary
        {
            get
            {
                return this.uVGLAAContributorySalaryField;
            }
            set
            {
                this.uVGLAAContributorySalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionIDRef
        {
            get
            {
                return this.institutionIDRefField;
            }
            set
            {
                this.institutionIDRefField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-SuccessDialogType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class UVGLAASuccessDialogType : UVGLAAMinimalResultStateType
    {

        private DialogMessageType[] dialogMessagesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DialogMessage", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common", IsNullable = false)]
        public DialogMessageType[] DialogMessages
        {
            get
            {
                return this.dialogMessagesField;
            }
            set
            {
                this.dialogMessagesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-SuccessType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class UVGLAASuccessType : UVGLAAMinimalResultStateType
    {

        private UVGLAATotalsConsumerType uVGLAAQuittanceWithoutCompletionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-QuittanceWithoutCompletion")]
        public UVGLAATotalsConsumerType UVGLAAQuittanceWithoutCompletion
        {
            get
            {
                return this.uVGLAAQuittanceWithoutCompletionField;
            }
            set
            {
                this.uVGLAAQuittanceWithoutCompletionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-TemporaryWork-SalariesType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAATemporaryWorkSalariesType
    {

        private UVGLAASalaryType[] uVGLAATemporaryWorkSalaryField;

        private UVGLAAISCOSalaryType[] uVGLAAISCOSalaryField;

        private MissionInformationsType temporaryWorkDataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-TemporaryWork-Salary")]
        public UVGLAASalaryType[] UVGLAATemporaryWorkSalary
        {
            get
            {
                return this.uVGLAATemporaryWorkSalaryField;
            }
            set
            {
                this.uVGLAATemporaryWorkSalaryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ISCO-Salary")]
        public UVGLAAISCOSalaryType[] UVGLAAISCOSalary
        {
            get
            {
                return this.uVGLAAISCOSalaryField;
            }
            set
            {
                this.uVGLAAISCOSalaryField = value;
            }
        }
        public MissionInformationsType TemporaryWorkData
        {
            get
            {
                return this.temporaryWorkDataField;
            }
            set
            {
                this.temporaryWorkDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-TotalsConsumerType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAATotalsType))]
    public class UVGLAATotalsConsumerType
    {

        private UVGLAABranchTotalType[] uVGLAABranchTotalsField;

        private decimal uVGLAAMasterTotalField;

        private string numberOfFemalePersonsField;

        private string numberOfMalePersonsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("UVG-LAA-BranchTotals")]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-BranchTotal", IsNullable = false)]
        public UVGLAABranchTotalType[] UVGLAABranchTotals
        {
            get
            {
                return this.uVGLAABranchTotalsField;
            }
            set
            {
                this.uVGLAABranchTotalsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-MasterTotal")]
        public decimal UVGLAAMasterTotal
        {
            get
            {
                return this.uVGLAAMasterTotalField;
            }
            set
            {
                this.uVGLAAMasterTotalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string NumberOfFemalePersons
        {
            get
            {
                return this.numberOfFemalePersonsField;
            }
            set
            {
                this.numberOfFemalePersonsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
        public string NumberOfMalePersons
        {
            get
            {
                return this.numberOfMalePersonsField;
            }
            set
            {
                this.numberOfMalePersonsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVG-LAA-TotalsType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGLAATotalsType : UVGLAATotalsConsumerType
    {

        private string institutionIDRefField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionIDRef
        {
            get
            {
                return this.institutionIDRefField;
            }
            set
            {
                this.institutionIDRefField = value;
            }
        }
    }
}
