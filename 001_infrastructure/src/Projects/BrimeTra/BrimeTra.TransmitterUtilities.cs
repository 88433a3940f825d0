namespace BrimeTra
{
    // The body is TransmitterUtilities (005); ITransmitterUtilities3 is built with Transmitter3's file.
    public partial class TransmitterUtilities : ITransmitterUtilities3
    {
    }
}
