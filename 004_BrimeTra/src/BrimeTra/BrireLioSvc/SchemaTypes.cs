// Schema types the generated classes of this version use and no file held; only what the files use.
namespace BrimeTra.BrireLioSvc {

    public delegate void GetStatusFromDeferredDeclarationCompletedEventHandler(object sender, GetStatusFromDeferredDeclarationCompletedEventArgs e);

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
    public partial class SuvaCustomerIdentityType {
    }

    public partial class GetStatusFromDeferredDeclarationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromDeferredDeclarationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
