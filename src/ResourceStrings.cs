using System.Collections.Generic;

internal static class ResourceStrings
{
    private static readonly Dictionary<int, string> texts = StringDecryptor.ReadTexts("ResourceStrings.txt");

    internal static string GetString(int id)
    {
        return texts[id];
    }
}
