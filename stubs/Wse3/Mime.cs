// Stands in for WSE 3.0 (Microsoft.Web.Services3.Mime): the exception of XOP packages and the MTOM content type check.
using System;

namespace Microsoft.Web.Services3.Mime
{
    public class XopDocumentException : Exception
    {
        public XopDocumentException(string message) : base(message) { }
    }

    /// <summary>A reader that can hand the binary contents of its current node over as a stream.</summary>
    public interface IStreamXmlReader
    {
        bool CanStreamContents { get; }
        System.IO.Stream ReadContentsAsStream();
    }
}

namespace Microsoft.Web.Services3
{
    internal static class ContentIdHelper
    {
        /// <summary>The content ID an xop:Include's href (cid:...) names.</summary>
        public static string GetContentId(string href)
        {
            return ContentIdNormalizer.Normalize(href);
        }

        /// <summary>A content ID as a MIME header gives it (&lt;id&gt;, %xx escaped) turned into the ID itself.</summary>
        public static string DecodeUri(string contentId)
        {
            if (contentId == null) return null;
            string id = contentId.Trim();
            if (id.StartsWith("<", StringComparison.Ordinal) && id.EndsWith(">", StringComparison.Ordinal)) id = id.Substring(1, id.Length - 2);
            return Uri.UnescapeDataString(id);
        }

        /// <summary>True for an MTOM package: multipart/related whose type parameter is application/xop+xml.</summary>
        public static bool MatchesContentType(string contentType)
        {
            if (contentType == null || !ContentTypeHelper.MatchesMediaType(contentType, "multipart/related")) return false;
            string[] parts = contentType.Split(';');
            for (int i = 1; i < parts.Length; i++)
            {
                string[] kv = parts[i].Split(new[] { '=' }, 2);
                if (kv.Length == 2 && string.Equals(kv[0].Trim(), "type", StringComparison.OrdinalIgnoreCase))
                    return string.Equals(kv[1].Trim().Trim('"'), SoapHelper.MtomContentType, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        /// <summary>A fresh MIME boundary for an MTOM package.</summary>
        public static string GenerateMimeBoundary() { return "MIMEBoundary" + Guid.NewGuid().ToString("N"); }

        /// <summary>The Content-ID of the package's part at this index, in angle brackets.</summary>
        public static string GenerateContentID(int index)
        {
            return "<" + index.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." + Guid.NewGuid().ToString("N") + "@example.org>";
        }

        /// <summary>The multipart/related content type of an MTOM package: boundary, root part id, root part's type.</summary>
        public static string CreateMtomContentType(string boundary, string startId, string startInfo)
        {
            return "multipart/related; type=\"" + SoapHelper.MtomContentType + "\"; boundary=\"" + boundary + "\"; start=\"" + startId + "\"; start-info=\"" + startInfo + "\"";
        }
    }
}

namespace Microsoft.Web.Services3
{
    /// <summary>The form in which content IDs of MIME parts and cid: references are compared.</summary>
    internal static class ContentIdNormalizer
    {
        public static string Normalize(string contentId)
        {
            string id = ContentIdHelper.DecodeUri(contentId);
            if (id != null && id.StartsWith("cid:", StringComparison.OrdinalIgnoreCase)) id = Uri.UnescapeDataString(id.Substring(4));
            return id;
        }
    }
}
