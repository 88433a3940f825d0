using System.Collections.Generic;

internal static class StringDecoder
{
    private static readonly Dictionary<int, string> texts = StringDecryptor.ReadTexts("StringDecoder.txt");

    internal static string GetString(int id)
    {
        return texts[id];
    }
}
