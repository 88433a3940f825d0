internal sealed partial class StreamTokenReader
{
    /// <summary>
    /// ReadNext accepts end of stream only in InBody or AfterBodyElement.
    /// </summary>
    public enum ReaderState
    {
        Init,

        InBodyStart,

        InBody,

        InBodyElement,

        AfterBodyElement,

        Closed
    }
}
