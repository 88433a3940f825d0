// Stands in for WSE 3.0's internal message texts and XML reading helpers.
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3
{
    internal static class Resources
    {
        public const string XmlElementMismatchException = "Expected element {0}, got {1} in namespace {2}.";
        public const string SuppliedMessageNotSoapMessage = "The supplied message is not a SOAP message.";
        public const string ServerFaultMessage = "The server could not process the request.";
    }
}

internal static class ElementReader
{
    /// <summary>The text children of the element, joined; trimmed when asked.</summary>
    public static string GetConcatenatedText(XmlElement element, bool trim)
    {
        StringBuilder b = new StringBuilder();
        foreach (XmlNode n in element.ChildNodes)
            if (n is XmlText || n is XmlCDataSection || n is XmlWhitespace || n is XmlSignificantWhitespace) b.Append(n.Value);
        return trim ? b.ToString().Trim() : b.ToString();
    }

    public static string GetInnerText(XmlElement element, bool trim) { return trim ? element.InnerText.Trim() : element.InnerText; }

    /// <summary>The exception's message, or its type's name when it has none.</summary>
    public static string GetSafeExceptionMessage(Exception exception)
    {
        return string.IsNullOrEmpty(exception.Message) ? exception.GetType().FullName : exception.Message;
    }

    public static bool AreEqual(XmlQualifiedName a, XmlQualifiedName b)
    {
        return a == null || b == null ? a == b : a.Name == b.Name && a.Namespace == b.Namespace;
    }

    public static bool IsValidPathRoot(string root)
    {
        return !string.IsNullOrEmpty(root) && Array.IndexOf(Directory.GetLogicalDrives(), root) >= 0;
    }
}
