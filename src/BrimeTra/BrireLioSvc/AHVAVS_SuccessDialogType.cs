using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SuccessDialogType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class AHVAVSSuccessDialogType : AHVAVSMinimalResultStateType {
        
        private DialogMessageType[] dialogMessagesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("DialogMessage", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public DialogMessageType[] DialogMessages {
            get {
                return this.dialogMessagesField;
            }
            set {
                this.dialogMessagesField = value;
            }
        }
    }
}
