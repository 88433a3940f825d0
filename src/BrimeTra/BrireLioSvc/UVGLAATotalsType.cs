namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVG-LAA-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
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
}
