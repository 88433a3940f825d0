namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class ParticularsType {
        
        private SocialInsuranceIdentificationType socialInsuranceIdentificationField;
        
        private string employeeNumberField;
        
        private string lastnameField;
        
        private string firstnameField;
        
        private SexType sexField;
        
        private System.DateTime dateOfBirthField;
        
        private string nationalityField;
        
        private CivilStatusAndDateType civilStatusField;
        
        private EmptyType1 singleParentField;
        
        private AddressType addressField;
        
        private string emailAddressField;
        
        private string phoneNumberField;
        
        private CantonAndEXType residenceCantonField;
        
        private int municipalityIDField;
        
        private bool municipalityIDFieldSpecified;
        
        private ResidenceCategoryType residenceCategoryField;
        
        private bool residenceCategoryFieldSpecified;
        
        private DegreeOfRelationshipType degreeOfRelationshipField;
        
        private bool degreeOfRelationshipFieldSpecified;
        
        private LanguageCodeType1 languageCodeField;
        
        private bool languageCodeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Social-InsuranceIdentification")]
        public SocialInsuranceIdentificationType SocialInsuranceIdentification {
            get {
                return this.socialInsuranceIdentificationField;
            }
            set {
                this.socialInsuranceIdentificationField = value;
            }
        }
        
        public string EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
            }
        }
        
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        public SexType Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
        
        public string Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        public CivilStatusAndDateType CivilStatus {
            get {
                return this.civilStatusField;
            }
            set {
                this.civilStatusField = value;
            }
        }
        
        public EmptyType1 SingleParent {
            get {
                return this.singleParentField;
            }
            set {
                this.singleParentField = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public CantonAndEXType ResidenceCanton {
            get {
                return this.residenceCantonField;
            }
            set {
                this.residenceCantonField = value;
            }
        }
        
        public int MunicipalityID {
            get {
                return this.municipalityIDField;
            }
            set {
                this.municipalityIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MunicipalityIDSpecified {
            get {
                return this.municipalityIDFieldSpecified;
            }
            set {
                this.municipalityIDFieldSpecified = value;
            }
        }
        
        public ResidenceCategoryType ResidenceCategory {
            get {
                return this.residenceCategoryField;
            }
            set {
                this.residenceCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidenceCategorySpecified {
            get {
                return this.residenceCategoryFieldSpecified;
            }
            set {
                this.residenceCategoryFieldSpecified = value;
            }
        }
        
        public DegreeOfRelationshipType DegreeOfRelationship {
            get {
                return this.degreeOfRelationshipField;
            }
            set {
                this.degreeOfRelationshipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DegreeOfRelationshipSpecified {
            get {
                return this.degreeOfRelationshipFieldSpecified;
            }
            set {
                this.degreeOfRelationshipFieldSpecified = value;
            }
        }
        
        public LanguageCodeType1 LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanguageCodeSpecified {
            get {
                return this.languageCodeFieldSpecified;
            }
            set {
                this.languageCodeFieldSpecified = value;
            }
        }
    }
}
