using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SummaryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class AHVAVSSummaryType {
        
        private uint numberOfPersonTagsField;

        [System.Xml.Serialization.XmlElementAttribute("NumberOf-Person-Tags")]
        public uint NumberOfPersonTags {
            get {
                return this.numberOfPersonTagsField;
            }
            set {
                this.numberOfPersonTagsField = value;
            }
        }
    }
}
