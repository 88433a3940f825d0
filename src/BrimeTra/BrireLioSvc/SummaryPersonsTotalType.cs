namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class SummaryPersonsTotalType {
        
        private string totalField;
        
        private uint detailsAvailableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        public uint DetailsAvailable {
            get {
                return this.detailsAvailableField;
            }
            set {
                this.detailsAvailableField = value;
            }
        }
    }
}
