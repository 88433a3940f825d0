namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UVGZ-LAAC-TotalsType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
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
