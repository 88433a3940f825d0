using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public partial class TaxCustomerIdentificationConsumerType {
        
        private CantonAddressType cantonIDField;
        
        public CantonAddressType CantonID {
            get {
                return this.cantonIDField;
            }
            set {
                this.cantonIDField = value;
            }
        }
    }
}
