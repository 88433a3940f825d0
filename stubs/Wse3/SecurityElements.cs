// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security): members the files' WS-Security element classes lack.
namespace Microsoft.Web.Services3.Security
{
    public partial class EncryptionReference
    {
        /// <summary>A reference "#id" (or a URI) to encrypted data of the given xenc type.</summary>
        public EncryptionReference(string reference, string type)
        {
            if (reference == null) throw new System.ArgumentNullException("reference");
            this.reference = reference;
            this.innerReference = reference.StartsWith("#") ? reference.Substring(1) : reference;
            Type = type ?? SoapSecurityNames.EncryptedElementTypeUri;
        }
    }
}
