using System.IO;
using System.Xml;
using System.Text;

internal static class XmlDocumentExtensions 
{
	internal static void SaveToFile(this XmlDocument doc, string outFile)
	{
		// Passing false overwrites any existing file, and disposing the writer flushes the output
		// before returning.
		using (StreamWriter wr = new StreamWriter(outFile, false, new UTF8Encoding(false))) {
			// save with a valid encoding tag and no UTF8 BOM
			doc.Save(wr);
		}
	}
	internal static void SaveToStream(this XmlDocument doc, Stream str)
	{
		// save with a valid encoding tag and no UTF8 BOM
		doc.Save(new StreamWriter(str, new UTF8Encoding(false)));
	}
}
