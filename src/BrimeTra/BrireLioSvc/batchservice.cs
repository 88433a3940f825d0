namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAASuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGLAAMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UVGZLAACMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KTGAMCMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFMinimalResultStateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatisticSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceProcessingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceResultSuccessType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceMinimalResultStateType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResultStateBaseType {
        
        private AddresseeContextType addresseeContextField;
        
        /// <remarks/>
        public AddresseeContextType AddresseeContext {
            get {
                return this.addresseeContextField;
            }
            set {
                this.addresseeContextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompletionAndResultType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
    public class ResultType {
        
        private CredentialsType credentialsField;
        
        /// <remarks/>
        public CredentialsType Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public class ReversalResultType {
        
        private string monthField;
        
        private TaxAtSourceOldNewResultType oldField;
        
        private TaxAtSourceOldNewResultType newField;
        
        private NotificationType[] commentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string Month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        public TaxAtSourceOldNewResultType Old {
            get {
                return this.oldField;
            }
            set {
                this.oldField = value;
            }
        }
        
        /// <remarks/>
        public TaxAtSourceOldNewResultType New {
            get {
                return this.newField;
            }
            set {
                this.newField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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
        
        private uint numberOfTaxAtSourceSalaryTagsField;
        
        private bool numberOfTaxAtSourceSalaryTagsFieldSpecified;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAtSourceSalary-Tags")]
        public uint NumberOfTaxAtSourceSalaryTags {
            get {
                return this.numberOfTaxAtSourceSalaryTagsField;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAtSourceSalaryTagsSpecified {
            get {
                return this.numberOfTaxAtSourceSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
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
