/*
 * Declares XSLT conversion members in two parallel sets, Convert and ConvertData. Each set has
 * three forms: an XmlDocument with an XslCompiledTransform, returning an out string; file paths
 * returning an out string; and file paths plus an outputFile path.
 */
using System;
using System.Xml;
using System.Xml.Xsl;

namespace BrimeTra
{
	/// <summary>
	/// Unterklasse für PrintModul
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("BF1987DD-8180-452F-A6D8-D1ED9C87D204")]
	public interface ITransmitterUtilities5
	{
		// ***************************************
		// * Utilities
		// ***************************************

		void Convert(XmlDocument xml,
			XslCompiledTransform stylesheet,
			out string output);

		void ConvertFromFiles(string xmlFile,
			string stylesheetFile,
			out string output);

		void ConvertFromFilesToFile(string xmlFile,
			string stylesheetFile,
			string outputFile);

		/// <summary>
		/// The ConvertData members repeat the three Convert signatures exactly, so any difference
		/// between the two sets lies wholly in the implementation.
		/// </summary>
		void ConvertData(XmlDocument xml,
			XslCompiledTransform stylesheet,
			out string output);

		void ConvertDataFromFiles(string xmlFile,
			string stylesheetFile,
			out string output);

		void ConvertDataFromFilesToFile(string xmlFile,
			string stylesheetFile,
			string outputFile);
	}
}
