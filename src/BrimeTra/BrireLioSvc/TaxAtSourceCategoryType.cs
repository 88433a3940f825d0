namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class TaxAtSourceCategoryType {
        
        private object itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("CategoryPredefined", typeof(CategoryPredefinedType))]
        [System.Xml.Serialization.XmlElementAttribute("TaxAtSourceCode", typeof(string), DataType="NMTOKEN")]
        [System.Xml.Serialization.XmlElementAttribute("CategoryOpen", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
