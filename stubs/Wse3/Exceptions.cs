// Stands in for WSE 3.0 (Microsoft.Web.Services3, .Security): the SOAP header fault base and the constructors of the files' faults.
using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace Microsoft.Web.Services3
{
    [Serializable]
    public class WseSoapHeaderException : SoapHeaderException
    {
        public WseSoapHeaderException() : base(string.Empty, ClientFaultCode) { }
        public WseSoapHeaderException(string message, XmlQualifiedName code) : base(message, code) { }
        public WseSoapHeaderException(string message, XmlQualifiedName code, Exception innerException) : base(message, code, innerException) { }
    }
}

namespace Microsoft.Web.Services3.Security
{
    public partial class SecurityFormatException
    {
        public SecurityFormatException(string message) : base(message, SecurityFault.InvalidSecurityCode) { }
        public SecurityFormatException(string message, Exception innerException) : base(message, SecurityFault.InvalidSecurityCode, innerException) { }
    }
}
