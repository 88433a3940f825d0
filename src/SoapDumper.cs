using System.IO;
using System.Xml;

// Saves captured messages and results; the writing is XmlDocumentExtensions' (UTF-8, no BOM).
internal static class SoapDumper
{
    internal static void SaveToFile(XmlDocument document, string path) => document.SaveToFile(path);

    internal static void SaveToStream(XmlDocument document, Stream stream) => document.SaveToStream(stream);

    internal static void SaveXml(XmlDocument document, string path) => document.SaveToFile(path);
}
