namespace BrimeTra.BrireLioSvc
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVGZ-LAAC-DialogType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACReducedDialogType))]
    public class UVGZLAACDialogType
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
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(UVGZLAACMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(UVGZLAACProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(UVGZLAACSuccessDialogType))]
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVGZ-LAAC-IdentificationType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class UVGZLAACIdentificationType : RequestIdentificationBaseType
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "UVGZ-LAAC-MinimalResultStateType", Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACProcessingType))]
    public class UVGZLAACMinimalResultStateType : ResultStateBaseType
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
}
