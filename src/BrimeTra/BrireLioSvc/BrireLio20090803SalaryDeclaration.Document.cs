namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGZLAACSalaryType {
        
        private TimePeriodType accountingTimeField;
        
        private string uVGZLAACCodeField;
        
        private decimal uVGZLAACBaseSalaryField;
        
        private decimal uVGZLAACContributorySalaryField;
        
        private string institutionIDRefField;
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Code", DataType="NMTOKEN")]
        public string UVGZLAACCode {
            get {
                return this.uVGZLAACCodeField;
            }
            set {
                this.uVGZLAACCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-BaseSalary")]
        public decimal UVGZLAACBaseSalary {
            get {
                return this.uVGZLAACBaseSalaryField;
            }
            set {
                this.uVGZLAACBaseSalaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-ContributorySalary")]
        public decimal UVGZLAACContributorySalary {
            get {
                return this.uVGZLAACContributorySalaryField;
            }
            set {
                this.uVGZLAACContributorySalaryField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGLAASalaryType {
        
        private TimePeriodType accountingTimeField;
        
        private string uVGLAACodeField;
        
        private decimal uVGLAAGrossSalaryField;
        
        private decimal uVGLAABaseSalaryField;
        
        private decimal uVGLAAContributorySalaryField;
        
        private string institutionIDRefField;
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Code", DataType="NMTOKEN")]
        public string UVGLAACode {
            get {
                return this.uVGLAACodeField;
            }
            set {
                this.uVGLAACodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-GrossSalary")]
        public decimal UVGLAAGrossSalary {
            get {
                return this.uVGLAAGrossSalaryField;
            }
            set {
                this.uVGLAAGrossSalaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-BaseSalary")]
        public decimal UVGLAABaseSalary {
            get {
                return this.uVGLAABaseSalaryField;
            }
            set {
                this.uVGLAABaseSalaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-ContributorySalary")]
        public decimal UVGLAAContributorySalary {
            get {
                return this.uVGLAAContributorySalaryField;
            }
            set {
                this.uVGLAAContributorySalaryField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGLAATotalsType {
        
        private UVGLAABranchTotalType[] uVGLAABranchTotalsField;
        
        private decimal uVGLAAMasterTotalField;
        
        private string numberOfFemalePersonsField;
        
        private string numberOfMalePersonsField;
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlArrayAttribute("UVG-LAA-BranchTotals")]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-BranchTotal", IsNullable=false)]
        public UVGLAABranchTotalType[] UVGLAABranchTotals {
            get {
                return this.uVGLAABranchTotalsField;
            }
            set {
                this.uVGLAABranchTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-MasterTotal")]
        public decimal UVGLAAMasterTotal {
            get {
                return this.uVGLAAMasterTotalField;
            }
            set {
                this.uVGLAAMasterTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfFemalePersons {
            get {
                return this.numberOfFemalePersonsField;
            }
            set {
                this.numberOfFemalePersonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfMalePersons {
            get {
                return this.numberOfMalePersonsField;
            }
            set {
                this.numberOfMalePersonsField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-BranchTotalType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGLAABranchTotalType {
        
        private string branchIdentifierField;
        
        private UVGLAAGenericTotalType femaleTotalsField;
        
        private UVGLAAGenericTotalType maleTotalsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string BranchIdentifier {
            get {
                return this.branchIdentifierField;
            }
            set {
                this.branchIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Female-Totals")]
        public UVGLAAGenericTotalType FemaleTotals {
            get {
                return this.femaleTotalsField;
            }
            set {
                this.femaleTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Male-Totals")]
        public UVGLAAGenericTotalType MaleTotals {
            get {
                return this.maleTotalsField;
            }
            set {
                this.maleTotalsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-GenericTotalType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGLAAGenericTotalType {
        
        private decimal nBUBUANPAPTotalField;
        
        private decimal bUAPTotalField;
        
        [System.Xml.Serialization.XmlElementAttribute("NBU-BU-ANP-AP-Total")]
        public decimal NBUBUANPAPTotal {
            get {
                return this.nBUBUANPAPTotalField;
            }
            set {
                this.nBUBUANPAPTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BU-AP-Total")]
        public decimal BUAPTotal {
            get {
                return this.bUAPTotalField;
            }
            set {
                this.bUAPTotalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclaration")]
    public class UVGZLAACTotalsType {
        
        private GenericCategoryTotalType[] uVGZLAACCategoryTotalsField;
        
        private decimal uVGZLAACMasterTotalField;
        
        private string institutionIDRefField;
        
        [System.Xml.Serialization.XmlArrayAttribute("UVGZ-LAAC-CategoryTotals")]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVGZ-LAAC-CategoryTotal", IsNullable=false)]
        public GenericCategoryTotalType[] UVGZLAACCategoryTotals {
            get {
                return this.uVGZLAACCategoryTotalsField;
            }
            set {
                this.uVGZLAACCategoryTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-MasterTotal")]
        public decimal UVGZLAACMasterTotal {
            get {
                return this.uVGZLAACMasterTotalField;
            }
            set {
                this.uVGZLAACMasterTotalField = value;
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
