using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DeclarationCategoryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPDeclarationCategoryType {
        
        private BVGLPPDeclarationCategoryDetailEntryType entryField;
        
        private BVGLPPDeclarationCategoryDetailMutationType[] mutationField;
        
        private BVGLPPDeclarationCategoryDetailWithdrawalType withdrawalField;
        
        public BVGLPPDeclarationCategoryDetailEntryType Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Mutation")]
        public BVGLPPDeclarationCategoryDetailMutationType[] Mutation {
            get {
                return this.mutationField;
            }
            set {
                this.mutationField = value;
            }
        }
        
        public BVGLPPDeclarationCategoryDetailWithdrawalType Withdrawal {
            get {
                return this.withdrawalField;
            }
            set {
                this.withdrawalField = value;
            }
        }
    }
}
