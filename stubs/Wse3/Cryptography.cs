// Stands in for WSE 3.0 (Microsoft.Web.Services3.Security.Cryptography): the abstract bases of WSE's key algorithms and formatters;
// the files hold the derived classes.
namespace Microsoft.Web.Services3.Security.Cryptography
{
    public abstract class KeyAlgorithm { }
    public abstract class EncryptionFormatter { }
    public abstract class KeyExchangeFormatter { }
}
