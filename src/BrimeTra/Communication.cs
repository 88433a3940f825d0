namespace BrimeTra
{
    // Serial numbers of the certificates allowed without a full license (held in the string table, as Transmitter5 reads them).
    internal static class Communication
    {
        internal static string SerialNumber => StringDecryptor.GetString(-1958925391);

        internal static string ReceiverSerialNumber => StringDecryptor.GetString(-1958925010);
    }
}
