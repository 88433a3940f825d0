/*
 * Declares the qualified fault codes and standard message texts that SecurityFault uses to report
 * failures in message security processing. Every code uses the namespace string obtained with one
 * shared argument, the same one SecurityTokenReference uses for its element and child names.
 */
using System;
using System.Xml;

namespace Microsoft.Web.Services3.Security {
    [Serializable]
    public partial class SecurityFault : WseSoapHeaderException {
        /// <summary>
        /// The names are built once, when the class is first initialized; as static readonly fields
        /// they cannot be reassigned afterwards.
        /// </summary>
        public static readonly XmlQualifiedName FailedAuthenticationCode    = new XmlQualifiedName(StringDecryptor.GetString(-1958915841), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName FailedCheckCode             = new XmlQualifiedName(StringDecryptor.GetString(-1958915880), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName InvalidSecurityCode         = new XmlQualifiedName(StringDecryptor.GetString(-1958915926), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName InvalidSecurityTokenCode    = new XmlQualifiedName(StringDecryptor.GetString(-1958915968), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName SecurityTokenUnavailableCode= new XmlQualifiedName(StringDecryptor.GetString(-1958915939), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName UnsupportedAlgorithmCode    = new XmlQualifiedName(StringDecryptor.GetString(-1958915974), StringDecryptor.GetString(-1958888609));
        public static readonly XmlQualifiedName UnsupportedSecurityTokenCode= new XmlQualifiedName(StringDecryptor.GetString(-1958916009), StringDecryptor.GetString(-1958888609));
        /// <summary>
        /// SecurityHeaderCode is the only code here without a matching message constant below.
        /// </summary>
        public static readonly XmlQualifiedName SecurityHeaderCode          = new XmlQualifiedName(StringDecryptor.GetString(-1958888483), StringDecryptor.GetString(-1958888609));

        /// <summary>
        /// These are const, so C# copies the text into every assembly that reads it; a changed
        /// message reaches those callers only after they are rebuilt.
        /// </summary>
        public const string FailedAuthenticationMessage     = "The security token could not be authenticated or authorized";
        public const string FailedCheckMessage              = "The signature or decryption was invalid";
        public const string InvalidSecurityMessage          = "An error was discovered processing the <Security> header";
        public const string InvalidSecurityTokenMessage     = "An invalid security token was provided";
        public const string SecurityTokenUnavailableMessage = "Referenced security token could not be retrieved";
        public const string UnsupportedAlgorithmMessage     = "An unsupported signature or encryption algorithm was used";
        public const string UnsupportedSecurityTokenMessage = "An unsupported token was provided";
    }
}
