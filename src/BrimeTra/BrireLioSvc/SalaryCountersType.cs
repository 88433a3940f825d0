namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class SalaryCountersType
    {
        
        private uint numberOfAHVAVSSalaryTagsField;
        
        private bool numberOfAHVAVSSalaryTagsFieldSpecified;
        
        private uint numberOfFAKCAFSalaryTagsField;
        
        private bool numberOfFAKCAFSalaryTagsFieldSpecified;
        
        private uint numberOfUVGLAASalaryTagsField;
        
        private bool numberOfUVGLAASalaryTagsFieldSpecified;
        
        private uint numberOfUVGLAATemporaryWorkSalaryTagsField;
        
        private bool numberOfUVGLAATemporaryWorkSalaryTagsFieldSpecified;
        
        private uint numberOfUVGZLAACSalaryTagsField;
        
        private bool numberOfUVGZLAACSalaryTagsFieldSpecified;
        
        private uint numberOfKTGAMCSalaryTagsField;
        
        private bool numberOfKTGAMCSalaryTagsFieldSpecified;
        
        private uint numberOfBVGLPPSalaryTagsField;
        
        private bool numberOfBVGLPPSalaryTagsFieldSpecified;
        
        private uint numberOfTaxAnnuityTagsField;
        
        private bool numberOfTaxAnnuityTagsFieldSpecified;
        
        private uint numberOfTaxSalaryTagsField;
        
        private bool numberOfTaxSalaryTagsFieldSpecified;
        
        private uint numberOfOwnershipRightDetailTagsField;
        
        private bool numberOfOwnershipRightDetailTagsFieldSpecified;
        
        private uint numberOfTaxAtSourceSalaryTagsField;
        
        private bool numberOfTaxAtSourceSalaryTagsFieldSpecified;
        
        private uint numberOfTaxCrossborderSalaryTagsField;
        
        private bool numberOfTaxCrossborderSalaryTagsFieldSpecified;
        
        private uint numberOfStatisticSalaryTagsField;
        
        private bool numberOfStatisticSalaryTagsFieldSpecified;
        
        private uint numberOfUnemploymentCertificateTagsField;
        
        private bool numberOfUnemploymentCertificateTagsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-AHV-AVS-Salary-Tags")]
        public uint NumberOfAHVAVSSalaryTags {
            get {
                return this.numberOfAHVAVSSalaryTagsField;
            }
            set {
                this.numberOfAHVAVSSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfAHVAVSSalaryTagsSpecified {
            get {
                return this.numberOfAHVAVSSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfAHVAVSSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-FAK-CAF-Salary-Tags")]
        public uint NumberOfFAKCAFSalaryTags {
            get {
                return this.numberOfFAKCAFSalaryTagsField;
            }
            set {
                this.numberOfFAKCAFSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfFAKCAFSalaryTagsSpecified {
            get {
                return this.numberOfFAKCAFSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfFAKCAFSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UVG-LAA-Salary-Tags")]
        public uint NumberOfUVGLAASalaryTags {
            get {
                return this.numberOfUVGLAASalaryTagsField;
            }
            set {
                this.numberOfUVGLAASalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGLAASalaryTagsSpecified {
            get {
                return this.numberOfUVGLAASalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGLAASalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UVG-LAA-TemporaryWork-Salary-Tags")]
        public uint NumberOfUVGLAATemporaryWorkSalaryTags {
            get {
                return this.numberOfUVGLAATemporaryWorkSalaryTagsField;
            }
            set {
                this.numberOfUVGLAATemporaryWorkSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGLAATemporaryWorkSalaryTagsSpecified {
            get {
                return this.numberOfUVGLAATemporaryWorkSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGLAATemporaryWorkSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UVGZ-LAAC-Salary-Tags")]
        public uint NumberOfUVGZLAACSalaryTags {
            get {
                return this.numberOfUVGZLAACSalaryTagsField;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUVGZLAACSalaryTagsSpecified {
            get {
                return this.numberOfUVGZLAACSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfUVGZLAACSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-KTG-AMC-Salary-Tags")]
        public uint NumberOfKTGAMCSalaryTags {
            get {
                return this.numberOfKTGAMCSalaryTagsField;
            }
            set {
                this.numberOfKTGAMCSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfKTGAMCSalaryTagsSpecified {
            get {
                return this.numberOfKTGAMCSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfKTGAMCSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-BVG-LPP-Salary-Tags")]
        public uint NumberOfBVGLPPSalaryTags {
            get {
                return this.numberOfBVGLPPSalaryTagsField;
            }
            set {
                this.numberOfBVGLPPSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfBVGLPPSalaryTagsSpecified {
            get {
                return this.numberOfBVGLPPSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfBVGLPPSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAnnuity-Tags")]
        public uint NumberOfTaxAnnuityTags {
            get {
                return this.numberOfTaxAnnuityTagsField;
            }
            set {
                this.numberOfTaxAnnuityTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAnnuityTagsSpecified {
            get {
                return this.numberOfTaxAnnuityTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAnnuityTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxSalary-Tags")]
        public uint NumberOfTaxSalaryTags {
            get {
                return this.numberOfTaxSalaryTagsField;
            }
            set {
                this.numberOfTaxSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxSalaryTagsSpecified {
            get {
                return this.numberOfTaxSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-OwnershipRightDetail-Tags")]
        public uint NumberOfOwnershipRightDetailTags {
            get {
                return this.numberOfOwnershipRightDetailTagsField;
            }
            set {
                this.numberOfOwnershipRightDetailTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfOwnershipRightDetailTagsSpecified {
            get {
                return this.numberOfOwnershipRightDetailTagsFieldSpecified;
            }
            set {
                this.numberOfOwnershipRightDetailTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAtSourceSalary-Tags")]
        public uint NumberOfTaxAtSourceSalaryTags {
            get {
                return this.numberOfTaxAtSourceSalaryTagsField;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxAtSourceSalaryTagsSpecified {
            get {
                return this.numberOfTaxAtSourceSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxCrossborderSalary-Tags")]
        public uint NumberOfTaxCrossborderSalaryTags {
            get {
                return this.numberOfTaxCrossborderSalaryTagsField;
            }
            set {
                this.numberOfTaxCrossborderSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfTaxCrossborderSalaryTagsSpecified {
            get {
                return this.numberOfTaxCrossborderSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfTaxCrossborderSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-StatisticSalary-Tags")]
        public uint NumberOfStatisticSalaryTags {
            get {
                return this.numberOfStatisticSalaryTagsField;
            }
            set {
                this.numberOfStatisticSalaryTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfStatisticSalaryTagsSpecified {
            get {
                return this.numberOfStatisticSalaryTagsFieldSpecified;
            }
            set {
                this.numberOfStatisticSalaryTagsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-UnemploymentCertificate-Tags")]
        public uint NumberOfUnemploymentCertificateTags {
            get {
                return this.numberOfUnemploymentCertificateTagsField;
            }
            set {
                this.numberOfUnemploymentCertificateTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfUnemploymentCertificateTagsSpecified {
            get {
                return this.numberOfUnemploymentCertificateTagsFieldSpecified;
            }
            set {
                this.numberOfUnemploymentCertificateTagsFieldSpecified = value;
            }
        }
    }
}
