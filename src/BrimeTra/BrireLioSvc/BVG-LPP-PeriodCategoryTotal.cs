using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodCategoryTotal", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPPeriodCategoryTotal {
        
        private TimePeriodType accountingTimeField;
        
        private string bVGLPPCodeField;
        
        private decimal[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodBasisTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodContributorySalaryTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployeePeriodContributionTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("EmployerPeriodContributionTotal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyPeriodContributionTotal", typeof(decimal))]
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
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
