namespace BrimeTra.BrireLioSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxReducedDialogType))]
    public partial class TaxDialogType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(TaxNotSupportedType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(TaxProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(TaxSuccessDialogType))]
        public object Item {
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
    public partial class TaxCustomerIdentificationConsumerType {
        
        private CantonAddressType cantonIDField;
        
        /// <remarks/>
        public CantonAddressType CantonID {
            get {
                return this.cantonIDField;
            }
            set {
                this.cantonIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxIdentificationType : RequestIdentificationBaseType {
        
        private TaxCustomerIdentificationConsumerType institutionField;
        
        /// <remarks/>
        public TaxCustomerIdentificationConsumerType Institution {
            get {
                return this.institutionField;
            }
            set {
                this.institutionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class TaxNotSupportedType : ResultStateBaseType {
        
        private CantonAddressType institutionCantonIDField;
        
        /// <remarks/>
        public CantonAddressType InstitutionCantonID {
            get {
                return this.institutionCantonIDField;
            }
            set {
                this.institutionCantonIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class TaxProcessingType : ResultStateBaseType {
        
        private CantonAddressType institutionCantonIDField;
        
        private System.DateTime expectedAvailabilityField;
        
        private bool expectedAvailabilityFieldSpecified;
        
        /// <remarks/>
        public CantonAddressType InstitutionCantonID {
            get {
                return this.institutionCantonIDField;
            }
            set {
                this.institutionCantonIDField = value;
            }
        }
        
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
    public partial class TaxQuittanceType {
        
        private uint numberOfTaxAnnuityTagsField;
        
        private uint numberOfTaxSalaryTagsField;
        
        private uint numberOfOwnershipRightDetailTagsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAnnuity-Tags")]
        public uint NumberOfTaxAnnuityTags {
            get {
                return this.numberOfTaxAnnuityTagsField;
            }
            set {
                this.numberOfTaxAnnuityTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxSalary-Tags")]
        public uint NumberOfTaxSalaryTags {
            get {
                return this.numberOfTaxSalaryTagsField;
            }
            set {
                this.numberOfTaxSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-OwnershipRightDetail-Tags")]
        public uint NumberOfOwnershipRightDetailTags {
            get {
                return this.numberOfOwnershipRightDetailTagsField;
            }
            set {
                this.numberOfOwnershipRightDetailTagsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class TaxResultSuccessType : ResultStateBaseType {
        
        private CantonAddressType institutionCantonIDField;
        
        private TaxQuittanceType taxQuittanceField;
        
        /// <remarks/>
        public CantonAddressType InstitutionCantonID {
            get {
                return this.institutionCantonIDField;
            }
            set {
                this.institutionCantonIDField = value;
            }
        }
        
        /// <remarks/>
        public TaxQuittanceType TaxQuittance {
            get {
                return this.taxQuittanceField;
            }
            set {
                this.taxQuittanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxSalariesType {
        
        private TaxAnnuityType[] taxAnnuityField;
        
        private TaxSalaryType[] taxSalaryField;
        
        private OwnershipRightDetailType[] ownershipRightDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxAnnuity")]
        public TaxAnnuityType[] TaxAnnuity {
            get {
                return this.taxAnnuityField;
            }
            set {
                this.taxAnnuityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxSalary")]
        public TaxSalaryType[] TaxSalary {
            get {
                return this.taxSalaryField;
            }
            set {
                this.taxSalaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OwnershipRightDetail")]
        public OwnershipRightDetailType[] OwnershipRightDetail {
            get {
                return this.ownershipRightDetailField;
            }
            set {
                this.ownershipRightDetailField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxReducedSalaryResultType))]
    public partial class TaxSalaryResultType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;
        
        private ItemChoiceType20 itemElementNameField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(TaxNotSupportedType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(TaxNotSupportedType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(TaxProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(TaxResultSuccessType))]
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
        public ItemChoiceType20 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
