/*
 * Declares a COM-visible dual interface for XSLT conversion in three shapes: an XmlDocument with a
 * compiled stylesheet returning a string, two file paths returning a string, and two file paths
 * writing an output file. The Convert and ConvertData families repeat these same three shapes.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.InteropServices;
using BrimeTra.BrireLioSvc;
using BrimeTra.Licensing;

namespace BrimeTra
{
  [Guid("BF1987DD-8180-452F-A6D8-D1ED9C87D203")]
  [ComVisible(true)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface ITransmitterUtilities4
  {
    void Convert(XmlDocument xml, XslCompiledTransform stylesheet, out string output);
    void ConvertFromFiles(string xmlFile, string stylesheetFile, out string output);
    void ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile);
    void ConvertData(XmlDocument xml, XslCompiledTransform stylesheet, out string output);
    void ConvertDataFromFiles(string xmlFile, string stylesheetFile, out string output);
    void ConvertDataFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile);
  }
}
