using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPReducedDialogType))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DialogType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class BVGLPPDialogType {
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("NotSupported", typeof(BVGLPPMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(BVGLPPProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(BVGLPPSuccessDialogType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
