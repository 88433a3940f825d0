using Microsoft.Web.Services3.Mime;

internal sealed partial class XopPartParameters
{
    /// <summary>The boundary parameter that separates the package's parts.</summary>
    public string GetBoundary()
    {
        if (!GetValues().ContainsKey("boundary"))
        {
            throw new XopDocumentException(
                LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539965448), new object[] { GetSource(), "boundary" }));
        }
        return GetValues()["boundary"];
    }
}
