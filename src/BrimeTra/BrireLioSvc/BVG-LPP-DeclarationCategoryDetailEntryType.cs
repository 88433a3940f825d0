using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DeclarationCategoryDetailEntryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPDeclarationCategoryDetailEntryType : DeclarationCategoryDetailBaseType {
        
        private BVGLPPDeclarationCategoryReasonEntryType reasonField;
        
        private EmptyType fullyFitForWorkField;
        
        public BVGLPPDeclarationCategoryReasonEntryType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public EmptyType FullyFitForWork {
            get {
                return this.fullyFitForWorkField;
            }
            set {
                this.fullyFitForWorkField = value;
            }
        }
    }
}
