/*
 * Parses a XOP content type through KeyValueParser and keeps its start, start-info and type
 * parameters. The constructor throws XopDocumentException when the parsed identity differs from
 * the expected one, or when any of three required parameters is missing. The parameters are
 * checked in order, so the message names the first one missing.
 */
using System;
using Microsoft.Web.Services3.Mime;

/// <summary>
/// Reads the parameters of a XOP/MIME packaged content type.
/// </summary>
internal sealed partial class XopPartParameters : KeyValueParser
{
    private String _startId;
    private String _startInfo;
    private String _mimeType;

    public XopPartParameters(String contentType) : base(contentType)
    {
        if (GetIdentity() != StringDecoder.GetString(1539965389))
        {
            throw new XopDocumentException(
                LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539965470), new object[] { contentType }));
        }
        if (!GetValues().ContainsKey("start"))
        {
            throw new XopDocumentException(
                LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539965448), new object[] { contentType, "start" }));
        }
        if (!GetValues().ContainsKey(StringDecoder.GetString(1539973217)))
        {
            throw new XopDocumentException(
                LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539965448), new object[] { contentType, StringDecoder.GetString(1539973217) }));
        }
        if (!GetValues().ContainsKey("type"))
        {
            throw new XopDocumentException(
                LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539965448), new object[] { contentType, "type" }));
        }

        _startId = GetValues()["start"];
        // start-info is optional; when it is absent, GetStartInfo returns null.
        if (GetValues().ContainsKey("start-info"))
        {
            _startInfo = GetValues()["start-info"];
        }
        _mimeType = GetValues()["type"];
    }

    public String GetStartId()
    {
        return _startId;
    }

    public String GetStartInfo()
    {
        return _startInfo;
    }

    public String GetMimeType()
    {
        return _mimeType;
    }
}
