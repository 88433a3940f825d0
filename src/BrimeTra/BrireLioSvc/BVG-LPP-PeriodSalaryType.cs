using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodSalaryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPPeriodSalaryType {
        
        private BVGLPPDeclarationCategoryType declarationCategoryField;
        
        private TimePeriodType accountingTimeField;
        
        private string bVGLPPCodeField;
        
        private decimal[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string institutionIDRefField;
        
        public BVGLPPDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
            }
        }
        
        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code")]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodBasis", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodContributorySalary", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployeePeriodContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployerPeriodContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyPeriodContribution", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public decimal[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
