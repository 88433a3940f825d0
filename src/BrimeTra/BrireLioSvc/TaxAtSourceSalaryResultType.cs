using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceReducedSalaryResultType))]
    public partial class TaxAtSourceSalaryResultType {
        
        private NotificationType1[] warningField;
        
        private NotificationType1[] infoField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", IsNullable=false)]
        public NotificationType1[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(TaxAtSourceResultSuccessType))]
        [System.Xml.Serialization.XmlElementAttribute("CompletionReleaseIsMissing", typeof(TaxAtSourceMinimalResultStateType))]
        [System.Xml.Serialization.XmlElementAttribute("Processing", typeof(TaxAtSourceProcessingType))]
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(ErrorResponseType))]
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
