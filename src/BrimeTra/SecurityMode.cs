namespace BrimeTra
{
    // Security applied to a call: Transmitter4 names first, the Transmitter5 names of the same modes after.
    internal enum SecurityMode
    {
        None,
        InteroperabilitySignature,
        InteroperabilitySignatureAndEncryption,
        Signature,
        SignatureAndEncryption,
        Url = None,
        PINGSigning = InteroperabilitySignature,
        PINGEncryption = InteroperabilitySignatureAndEncryption,
        Signing = Signature,
        Encryption = SignatureAndEncryption
    }
}
