using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPPeriodTotalsType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-PeriodTotalsConsumerType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPPeriodTotalsConsumerType {
        
        private BVGLPPPeriodCategoryTotal[] bVGLPPPeriodCategoryTotalsField;
        
        private decimal bVGLPPPeriodMasterTotalField;
        
        [System.Xml.Serialization.XmlArrayAttribute("BVG-LPP-PeriodCategoryTotals")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BVGLPPPeriodCategoryTotal[] BVGLPPPeriodCategoryTotals {
            get {
                return this.bVGLPPPeriodCategoryTotalsField;
            }
            set {
                this.bVGLPPPeriodCategoryTotalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-PeriodMasterTotal")]
        public decimal BVGLPPPeriodMasterTotal {
            get {
                return this.bVGLPPPeriodMasterTotalField;
            }
            set {
                this.bVGLPPPeriodMasterTotalField = value;
            }
        }
    }
}
