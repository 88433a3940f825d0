using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

internal static partial class StringDecryptor
{
    private static readonly Dictionary<int, string> texts = ReadTexts("StringDecryptor.txt");

    internal static string GetString(int id)
    {
        return texts[id];
    }

    /// <summary>
    /// Reads an embedded file of lines "id, tab, text" (text with backslash escapes).
    /// </summary>
    internal static Dictionary<int, string> ReadTexts(string resourceName)
    {
        Dictionary<int, string> result = new Dictionary<int, string>();
        using (StreamReader reader = new StreamReader(typeof(StringDecryptor).Assembly.GetManifestResourceStream(resourceName)))
            for (string line; (line = reader.ReadLine()) != null; )
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                    result[int.Parse(line.Substring(0, tab))] = Regex.Unescape(line.Substring(tab + 1));
            }
        return result;
    }
}
