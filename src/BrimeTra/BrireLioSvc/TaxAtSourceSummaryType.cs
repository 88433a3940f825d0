using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceSummaryType {
        
        private uint numberOfTaxAtSourceSalaryTagsField;
        
        [System.Xml.Serialization.XmlElementAttribute("NumberOf-TaxAtSourceSalary-Tags")]
        public uint NumberOfTaxAtSourceSalaryTags {
            get {
                return this.numberOfTaxAtSourceSalaryTagsField;
            }
            set {
                this.numberOfTaxAtSourceSalaryTagsField = value;
            }
        }
    }
}
