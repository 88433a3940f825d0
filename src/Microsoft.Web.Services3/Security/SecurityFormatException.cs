/*
 * Supplies shared message texts for SecurityFormatException, which
 * SecurityTokenReference.LoadInnerXml throws when reading a child fails. Each text is passed
 * through MessageFormatter.Format once, when the class is initialized.
 */
using System;

namespace Microsoft.Web.Services3.Security {
    [Serializable]
    public partial class SecurityFormatException : WseSoapHeaderException {
        public static readonly string InvalidKeyGenerationAlgorithm             = MessageFormatter.Format(StringDecryptor.GetString(-1958916044));
        public static readonly string EitherGenerationOrOffset                  = MessageFormatter.Format(StringDecryptor.GetString(-1958916093));
        public static readonly string InvalidSecurityContextToken               = MessageFormatter.Format(StringDecryptor.GetString(-1958916082));
        public static readonly string InvalidNonce                              = MessageFormatter.Format(StringDecryptor.GetString(-1958916067));
        public static readonly string InvalidCreated                            = MessageFormatter.Format(StringDecryptor.GetString(-1958916120));
        public static readonly string InvalidSecurityTokenReferenceInTransform  = MessageFormatter.Format(StringDecryptor.GetString(-1958916105));
    }
}
