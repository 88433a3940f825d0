namespace Microsoft.Web.Services3.Security
{
    using System;

    using Microsoft.Web.Services3;

    /// <summary>
    /// Used to specify a reference to an encrypted element
    /// </summary>
    public partial class EncryptionReference
    {
        private string type = null;
        private string reference = null;
        private string innerReference = null;

        internal string GetReferenceId()
        {
            return this.innerReference;
        }

        /// <summary>
        /// Gets the reference.  It must be the Id of the element 
        /// </summary>
        public string Reference
        {
            get { return this.reference; }
        }
 
        /// <summary>
        /// Gets and sets the type of the encrypted element
        /// </summary>
        public string Type
        {
            get 
            {
                if (this.type == null)
                    this.type = SoapSecurityNames.EncryptedElementTypeUri;
                return this.type; 
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(Resource.GetString(Resources.InvalidArgumentValue));
                else if (value != SoapSecurityNames.EncryptedElementTypeUri && value != SoapSecurityNames.EncryptedDataTypeUri)
                    throw new ArgumentException(string.Format(Resource.GetString(Resources.InvalidValueOneOfItems),
                                                              SoapSecurityNames.EncryptedElementTypeUri,
                                                              SoapSecurityNames.EncryptedDataTypeUri));

                this.type = value; 
            }
        }
    }
}
