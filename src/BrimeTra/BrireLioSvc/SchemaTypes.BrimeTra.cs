// Schema types the generated classes of this version use and no file held; only what the files use.
namespace BrimeTra.BrireLioSvc {

    public delegate void GetStatusFromDeferredDeclarationCompletedEventHandler(object sender, GetStatusFromDeferredDeclarationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class SuvaCustomerIdentityType {
        
        private string suvaCustomerNumberField;
        
        private string suvaSubNumberField;
        
        private NoteType noteField;
        
        private string institutionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string SuvaCustomerNumber {
            get {
                return this.suvaCustomerNumberField;
            }
            set {
                this.suvaCustomerNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string SuvaSubNumber {
            get {
                return this.suvaSubNumberField;
            }
            set {
                this.suvaSubNumberField = value;
            }
        }
        
        public NoteType Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionID {
            get {
                return this.institutionIDField;
            }
            set {
                this.institutionIDField = value;
            }
        }
    }

    public partial class GetStatusFromDeferredDeclarationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromDeferredDeclarationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class NoteType {
    }
}
