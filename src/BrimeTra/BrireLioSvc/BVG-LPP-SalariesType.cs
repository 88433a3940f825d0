using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-SalariesType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPSalariesType {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodSalary", typeof(BVGLPPPeriodSalaryType))]
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Salary", typeof(BVGLPPSalaryType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
