using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Xsl;

namespace BrimeTra
{
	/// <summary>
	/// XSLT conversions for the print module (ITransmitterUtilities3, 4 and 5). Convert gives the stylesheet's
	/// output as it is (text, html or xml); ConvertData gives it as an XML data document.
	/// </summary>
	[ComVisible(true)]
	[ProgId("BrimeTra.TransmitterUtilities")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(ITransmitterUtilities5))]
	[Guid("1AB535C9-90B1-4585-B589-AED62CDE0602")]
	public partial class TransmitterUtilities : ITransmitterUtilities4, ITransmitterUtilities5
	{
		public void Convert(XmlDocument xml, XslCompiledTransform stylesheet, out string output)
		{
			CheckArguments(xml, stylesheet);
			using (StringWriter writer = new StringWriter())
			{
				stylesheet.Transform(xml, null, writer);
				output = writer.ToString();
			}
		}

		public void ConvertFromFiles(string xmlFile, string stylesheetFile, out string output)
		{
			Convert(LoadXml(xmlFile), LoadStylesheet(stylesheetFile), out output);
		}

		public void ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile)
		{
			XmlDocument xml = LoadXml(xmlFile);
			XslCompiledTransform stylesheet = LoadStylesheet(stylesheetFile);
			using (FileStream stream = File.Create(CheckFileName(outputFile, "outputFile")))
			{
				stylesheet.Transform(xml, null, stream);
			}
		}

		public void ConvertData(XmlDocument xml, XslCompiledTransform stylesheet, out string output)
		{
			output = TransformData(xml, stylesheet).OuterXml;
		}

		public void ConvertDataFromFiles(string xmlFile, string stylesheetFile, out string output)
		{
			ConvertData(LoadXml(xmlFile), LoadStylesheet(stylesheetFile), out output);
		}

		public void ConvertDataFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile)
		{
			XmlDocument data = TransformData(LoadXml(xmlFile), LoadStylesheet(stylesheetFile));
			data.Save(CheckFileName(outputFile, "outputFile"));
		}

		private static XmlDocument TransformData(XmlDocument xml, XslCompiledTransform stylesheet)
		{
			CheckArguments(xml, stylesheet);
			XmlDocument data = new XmlDocument();
			using (XmlWriter writer = data.CreateNavigator().AppendChild())
			{
				stylesheet.Transform(xml, null, writer);
			}
			if (data.DocumentElement == null)
			{
				throw new XmlException("The stylesheet's output is not an XML document.");
			}
			return data;
		}

		private static void CheckArguments(XmlDocument xml, XslCompiledTransform stylesheet)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}
			if (stylesheet == null)
			{
				throw new ArgumentNullException("stylesheet");
			}
		}

		private static string CheckFileName(string fileName, string parameterName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException(parameterName);
			}
			return fileName;
		}

		private static XmlDocument LoadXml(string xmlFile)
		{
			if (!File.Exists(CheckFileName(xmlFile, "xmlFile")))
			{
				throw new FileNotFoundException("The XML file is not there.", xmlFile);
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlFile);
			return xmlDoc;
		}

		private static XslCompiledTransform LoadStylesheet(string stylesheetFile)
		{
			if (!File.Exists(CheckFileName(stylesheetFile, "stylesheetFile")))
			{
				throw new FileNotFoundException("The stylesheet file is not there.", stylesheetFile);
			}
			XslCompiledTransform stylesheet = new XslCompiledTransform();
			stylesheet.Load(stylesheetFile);
			return stylesheet;
		}
	}
}
