namespace BrimeTra
{
    // The body is TransmitterUtilities (005).
    public partial class TransmitterUtilities : ITransmitterUtilities3
    {
    }
}
