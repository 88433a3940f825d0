using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    public class AccessInformationType {
        
        private string urlField;

        private System.DateTime expiryDateField;

        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        public System.DateTime ExpiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
    }
}
