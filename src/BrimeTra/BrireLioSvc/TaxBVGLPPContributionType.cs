using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Tax-BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxBVGLPPContributionType {
        
        private decimal regularField;
        
        private bool regularFieldSpecified;
        
        private decimal purchaseField;
        
        private bool purchaseFieldSpecified;
        
        public decimal Regular {
            get {
                return this.regularField;
            }
            set {
                this.regularField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegularSpecified {
            get {
                return this.regularFieldSpecified;
            }
            set {
                this.regularFieldSpecified = value;
            }
        }
        
        public decimal Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PurchaseSpecified {
            get {
                return this.purchaseFieldSpecified;
            }
            set {
                this.purchaseFieldSpecified = value;
            }
        }
    }
}
