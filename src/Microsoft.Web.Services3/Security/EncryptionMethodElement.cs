namespace Microsoft.Web.Services3.Security
{
    using System.Xml;

    public sealed partial class EncryptionMethod
    {
        /// <summary>Reads the EncryptionMethod element.</summary>
        public EncryptionMethod(XmlElement element)
        {
            this.LoadXml(element);
        }
    }
}
