namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    #pragma warning disable 1591 
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class RectificateType {
        
        private System.DateTime originalDateField;
        
        private string originalDocIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime OriginalDate {
            get {
                return this.originalDateField;
            }
            set {
                this.originalDateField = value;
            }
        }
        
        public string OriginalDocID {
            get {
                return this.originalDocIDField;
            }
            set {
                this.originalDocIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReplyDialogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReplyDialogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResponseContextType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseContextType)(this.results[0]));
            }
        }
        
        public DialogType Dialog {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DialogType)(this.results[1]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("RequestContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", IsNullable=false)]
    public class RequestContextType {
        
        private UserAgentType userAgentField;

        private CompanyNameType companyNameField;

        private System.DateTime transmissionDateField;

        private string requestIDField;

        private LanguageCodeType languageCodeField;

        private string monitoringIDField;
        
        private EmptyType testCaseField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public CompanyNameType CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public LanguageCodeType LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public string MonitoringID {
            get {
                return this.monitoringIDField;
            }
            set {
                this.monitoringIDField = value;
            }
        }

        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceIdentificationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPIdentificationType))]
    public class RequestIdentificationBaseType {
        
        private string keyField;
        
        private string passwordField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class ResponseContextType {
        
        private UserAgentType userAgentField;
        
        private string institutionNameField;
        
        private System.DateTime transmissionDateField;
        
        private string declarationIDField;
        
        private string responseIDField;
        
        private string requestIDField;
        
        private EmptyType testCaseField;
        
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
            }
        }
        
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }
        
        public string DeclarationID {
            get {
                return this.declarationIDField;
            }
            set {
                this.declarationIDField = value;
            }
        }
        
        public string ResponseID {
            get {
                return this.responseIDField;
            }
            set {
                this.responseIDField = value;
            }
        }
        
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class ResponseStateType {
        
        private ResponseCodeType codeField;
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        public ResponseCodeType Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class ResultCompanyNameType {
        
        private CompanyNameType nameField;
        
        private CompanyOwnerType ownerField;
        
        private UIDBFSUnknownType uIDBFSField;
        
        public CompanyNameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public CompanyOwnerType Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UID-BFS")]
        public UIDBFSUnknownType UIDBFS {
            get {
                return this.uIDBFSField;
            }
            set {
                this.uIDBFSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxCrossborderResultSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceResultSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxResultSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxNotSupportedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFDeclareMonthTotalSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSSuccessDialogType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSDeclareMonthTotalSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSProcessingType))]
    public class ResultStateBaseType {
        
        private AddresseeContextType addresseeContextField;
        
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompletionAndResultType))]
    public class ResultType {
        
        private CredentialsType credentialsField;
        
        public CredentialsType Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class ReversalResultType {
        
        private string monthField;
        
        private TaxAtSourceBaseType oldField;
        
        private TaxAtSourceBaseType newField;
        
        private NotificationType[] commentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        public TaxAtSourceBaseType Old {
            get {
                return this.oldField;
            }
            set {
                this.oldField = value;
            }
        }
        
        public TaxAtSourceBaseType New {
            get {
                return this.newField;
            }
            set {
                this.newField = value;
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
    public class RulingType {
        
        private decimal percentField;
        
        private CantonAddressType cantonField;
        
        public decimal Percent {
            get {
                return this.percentField;
            }
            set {
                this.percentField = value;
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
}
