// Stands in for WSE 3.0's internal message texts and XML reading helpers.
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Microsoft.Web.Services3
{
    internal static class Resources
    {
        public const string XmlElementMismatchException = "Expected element {0}, got {1} in namespace {2}.";
        public const string SuppliedMessageNotSoapMessage = "The supplied message is not a SOAP message.";
        public const string ServerFaultMessage = "The server could not process the request.";
        public const string ArgumentNullNode = "The node is null.", InvalidArgumentDocument = "The document is not valid.";
        public const string WrongXmlElement = "Unexpected element {0} in namespace {1}.", AlgorithmIdentifierMissing = "The Algorithm attribute is missing.";
        public const string InvalidArgumentValue = "The value is not valid.", InvalidValueOneOfItems = "The value must be one of: {0}, {1}.";
        public const string InvalidArgumentIndex = "The index is out of range.", InvalidArgumentSizeInBytes = "The size in bytes is not valid.";
        public const string LongLength = "The value is too long.", TokenRequired = "A token is required.";
        public const string ReferencePropertiesInvalidWSANamespace = "Reference properties and parameters may not be in the WS-Addressing namespace.";
        public const string ReferenceParametersIncompatibleType = "The object compared is not of the same type.";
        public const string RelationshipTypeNotSupported = "The relationship type {0} is not supported.";
        public const string RefAddressMustBeAbsolute = "RefAddressMustBeAbsolute", InvalidRefAddressValue = "value";
        public const string EncryptedKeyIDRequired = "The encrypted key needs an Id.", EncryptedKeyReferenceRequired = "The encrypted key needs a key reference.";
        public const string InvalidSecurityToken = "The security token is not valid.", InvalidArgumentKeyData = "The key data is missing.";
        public const string FailInvalidArgumentTokenCurrent = "The security token {0} is not current.", FailInvalidKey = "There is no key to encrypt.";
        public const string FailKeyInfo2 = "The key could not be decrypted: the account {0} may lack access to the private key of the certificate {1} ({2}).";
        public const string FailInvalidMessage = "The message is not valid.", FailFindToken = "The security token could not be found.";
        public const string NoTokenSecurityKeyInfo = "No security token matches the key info {0}.";
        public const string FailEncryptKeyTransform1 = "The key encryption algorithm is not supported.", FailEncryptKeyTransform2 = "The key is for {0}, the message uses {1}.";
    }
}

internal static class ElementReader
{
    /// <summary>The text children of the element, joined; trimmed when asked.</summary>
    public static string GetConcatenatedText(XmlElement element, bool trim)
    {
        StringBuilder b = new StringBuilder();
        foreach (XmlNode n in element.ChildNodes)
            if (n is XmlText || n is XmlCDataSection || n is XmlWhitespace || n is XmlSignificantWhitespace) b.Append(n.Value);
        return trim ? b.ToString().Trim() : b.ToString();
    }

    public static string GetInnerText(XmlElement element, bool trim) { return trim ? element.InnerText.Trim() : element.InnerText; }

    /// <summary>The exception's message, or its type's name when it has none.</summary>
    public static string GetSafeExceptionMessage(Exception exception)
    {
        return string.IsNullOrEmpty(exception.Message) ? exception.GetType().FullName : exception.Message;
    }

    public static bool AreEqual(XmlQualifiedName a, XmlQualifiedName b)
    {
        return a == null || b == null ? a == b : a.Name == b.Name && a.Namespace == b.Namespace;
    }

    public static bool IsValidPathRoot(string root)
    {
        return !string.IsNullOrEmpty(root) && Array.IndexOf(Directory.GetLogicalDrives(), root) >= 0;
    }
}

namespace Microsoft.Web.Services3
{
    /// <summary>Looks up a message by its name in Resources; the name is the text.</summary>
    internal static class Resource
    {
        public static string GetString(string name, params object[] args) { return MessageFormatter.Format(name, args); }
        public const string SoapTcpTransportOptionsConnectionLimit = "The connection limit {0} must be -1 or greater than 0.";
        public const string SoapTcpTransportOptionsDefaultPort = "DefaultPort";
        public const string SoapTcpTransportOptionsTimeout = "{0} must be -1 or at least {1} milliseconds.";
        public const string SoapTransportUnableToLoadType = "The formatter type {0} could not be loaded.";
        public const string SoapTransportNoDefaultCtor = "The formatter type {0} has no public constructor without parameters.";
        public const string SoapTransportIncorrectFormatter = "The type {0} does not implement {1}.";
        public const string SoapTransportDispatchFailed = "No input channel took the message: {0}";
    }

    /// <summary>Names of the XML Encryption, XML Signature and WS-Security utility elements.</summary>
    internal static class SoapSecurityNames
    {
        public const string EncryptionNamespace = "xenc", EncryptionNamespaceUri = EncryptedXml.XmlEncNamespaceUrl;
        public const string XmlSigNamespaceUri = Security.XmlSignature.NamespaceURI;
        public const string WsuPreFixProposed = "wsu", WsuNamespaceProposed = SoapWsUtility.WSU_Constants.NamespaceURI;
        public const string WsuIdNode = "wsu:Id";
        public const string EncryptedElementTypeUri = EncryptedXml.XmlEncElementUrl, EncryptedDataTypeUri = EncryptedXml.XmlEncElementContentUrl;
        public const string EncryptedKeyNode = "EncryptedKey", EncryptionMethodNode = "EncryptionMethod", EncryptionMethodAlg = "Algorithm";
        public const string CipherDataNode = "CipherData", ReferencedListNode = "ReferenceList", CarriedKeyName = "CarriedKeyName";
        public const string DsigKeyInfoNode = "KeyInfo", BinarySecretNode = "BinarySecret", EntropyNode = "Entropy";
    }
}
