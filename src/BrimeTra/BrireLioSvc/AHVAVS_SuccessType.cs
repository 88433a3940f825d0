using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SuccessType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class AHVAVSSuccessType : AHVAVSMinimalResultStateType {
        
        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-QuittanceWithoutCompletion", typeof(AHVAVSTotalsConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangesConsideredUpTo", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("Staff", typeof(AHVAVSPersonsType))]
        [System.Xml.Serialization.XmlElementAttribute("Summary", typeof(AHVAVSSummaryType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
