using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DeclarationCategoryDetailWithdrawalType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPDeclarationCategoryDetailWithdrawalType : DeclarationCategoryDetailBaseType {
        
        private BVGLPPDeclarationCategoryReasonWithdrawalType reasonField;
        
        public BVGLPPDeclarationCategoryReasonWithdrawalType Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
}
