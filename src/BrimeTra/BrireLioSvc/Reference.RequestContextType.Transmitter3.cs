namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("RequestContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer", IsNullable=false)]
    public class RequestContextType {
        
        private UserAgentType userAgentField;
        
        private CompanyNameType companyNameField;
        
        private System.DateTime transmissionDateField;
        
        private string requestIDField;
        
        private LanguageCodeType languageCodeField;
        
        private EmptyType testCaseField;
        
        private string monitoringIDField;
        
        private PartialDeclarationType partialDeclarationField;
        
        /// <remarks/>
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        /// <remarks/>
        public CompanyNameType CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }
        
        /// <remarks/>
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        public LanguageCodeType LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
        
        /// <remarks/>
        public string MonitoringID {
            get {
                return this.monitoringIDField;
            }
            set {
                this.monitoringIDField = value;
            }
        }
        
        /// <remarks/>
        public PartialDeclarationType PartialDeclaration {
            get {
                return this.partialDeclarationField;
            }
            set {
                this.partialDeclarationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public class ResponseContextType {
        
        private UserAgentType userAgentField;
        
        private string institutionNameField;
        
        private System.DateTime transmissionDateField;
        
        private string declarationIDField;
        
        private string responseIDField;
        
        private string requestIDField;
        
        private CredentialsType credentialsField;
        
        private AccessInformationType informationField;
        
        private EmptyType testCaseField;
        
        /// <remarks/>
        public UserAgentType UserAgent {
            get {
                return this.userAgentField;
            }
            set {
                this.userAgentField = value;
            }
        }
        
        /// <remarks/>
        public string InstitutionName {
            get {
                return this.institutionNameField;
            }
            set {
                this.institutionNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TransmissionDate {
            get {
                return this.transmissionDateField;
            }
            set {
                this.transmissionDateField = value;
            }
        }
        
        /// <remarks/>
        public string DeclarationID {
            get {
                return this.declarationIDField;
            }
            set {
                this.declarationIDField = value;
            }
        }
        
        /// <remarks/>
        public string ResponseID {
            get {
                return this.responseIDField;
            }
            set {
                this.responseIDField = value;
            }
        }
        
        /// <remarks/>
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        public CredentialsType Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        /// <remarks/>
        public AccessInformationType Information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        /// <remarks/>
        public EmptyType TestCase {
            get {
                return this.testCaseField;
            }
            set {
                this.testCaseField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    public class ResponseStateType {
        
        private ResponseCodeType codeField;
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        /// <remarks/>
        public ResponseCodeType Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class SalaryCountersType {
        
        private uint numberOfAHVAVSSalaryTagsField;
        
        private bool numberOfAHVAVSSalaryTagsFieldSpecified;
        
        private uint numberOfUVGLAASalaryTagsField;
        
        private bool numberOfUVGLAASalaryTagsFieldSpecified;
        
        private uint numberOfUVGZLAACSalaryTagsField;
        
        private bool numberOfUVGZLAACSalaryTagsFieldSpecified;
        
        private uint numberOfKTGAMCSalaryTagsField;
        
        private bool numberOfKTGAMCSalaryTagsFieldSpecified;
        
        private uint numberOfBVGLPPSalaryTagsField;
        
        private bool numberOfBVGLPPSalaryTagsFieldSpecified;
        
        private uint numberOfFAKCAFSalaryTagsField;
        
        private bool numberOfFAKCAFSalaryTagsFieldSpecified;
        
        private uint numberOfTaxAnnuityTagsField;
        
        private bool numberOfTaxAnnuityTagsFieldSpecified;
        
        private uint numberOfTaxSalaryTagsField;
        
        private bool numberOfTaxSalaryTagsFieldSpecified;
        
        private uint numberOfStatisticSalaryTagsField;
        
        private bool numberOfStatisticSalaryTagsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-AHV-AVS-Salary-Tags")]
        public uint NumberOfAHVAVSSalaryTags {
            get {
                return this.numberOfAHVAVSSalaryTagsField;
            }
            set {
                this.numberOfAHVAVSSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfAHVAVSSalaryTagsSpecified {
            get {
                return this.numberOfAHVAVSSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfAHVAVSSalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UVG-LAA-Salary-Tags")]
        public uint NumberOfUVGLAASalaryTags {
            get {
                return this.numberOfUVGLAASalaryTagsField;
            }
            set {
                this.numberOfUVGLAASalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGLAASalaryTagsSpecified {
            get {
                return this.numberOfUVGLAASalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGLAASalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UVGZ-LAAC-Salary-Tags")]
        public uint NumberOfUVGZLAACSalaryTags {
            get {
                return this.numberOfUVGZLAACSalaryTagsField;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGZLAACSalaryTagsSpecified {
            get {
                return this.numberOfUVGZLAACSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-KTG-AMC-Salary-Tags")]
        public uint NumberOfKTGAMCSalaryTags {
            get {
                return this.numberOfKTGAMCSalaryTagsField;
            }
            set {
                this.numberOfKTGAMCSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfKTGAMCSalaryTagsSpecified {
            get {
                return this.numberOfKTGAMCSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfKTGAMCSalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-BVG-LPP-Salary-Tags")]
        public uint NumberOfBVGLPPSalaryTags {
            get {
                return this.numberOfBVGLPPSalaryTagsField;
            }
            set {
                this.numberOfBVGLPPSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfBVGLPPSalaryTagsSpecified {
            get {
                return this.numberOfBVGLPPSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfBVGLPPSalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-FAK-CAF-Salary-Tags")]
        public uint NumberOfFAKCAFSalaryTags {
            get {
                return this.numberOfFAKCAFSalaryTagsField;
            }
            set {
                this.numberOfFAKCAFSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfFAKCAFSalaryTagsSpecified {
            get {
                return this.numberOfFAKCAFSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfFAKCAFSalaryTagsFieldSpecified = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAnnuityTagsSpecified {
            get {
                return this.numberOfTaxAnnuityTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAnnuityTagsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxSalaryTagsSpecified {
            get {
                return this.numberOfTaxSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxSalaryTagsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-StatisticSalary-Tags")]
        public uint NumberOfStatisticSalaryTags {
            get {
                return this.numberOfStatisticSalaryTagsField;
            }
            set {
                this.numberOfStatisticSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfStatisticSalaryTagsSpecified {
            get {
                return this.numberOfStatisticSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfStatisticSalaryTagsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", IsNullable=false)]
    public class SalaryDeclarationFaultType {
        
        private FaultContextType faultContextField;
        
        private FaultStateType faultStateField;
        
        /// <remarks/>
        public FaultContextType FaultContext {
            get {
                return this.faultContextField;
            }
            set {
                this.faultContextField = value;
            }
        }
        
        /// <remarks/>
        public FaultStateType FaultState {
            get {
                return this.faultStateField;
            }
            set {
                this.faultStateField = value;
            }
        }
    }
}
