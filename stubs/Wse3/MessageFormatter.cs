// Stands in for WSE 3.0's message texts: the files pass either a text with {0} places or a message name; either is given back,
// filled in with the arguments.
using System.Globalization;

internal static class MessageFormatter
{
    public const string IncompleteConfigurationElement = "The <{0}> element lacks its '{1}' attribute.";
    public const string EncodingElementRequired = "The {0} element has no value.";
    public static string Format(string text, params object[] args) { return args == null || args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args); }
    public static string GetString(string text, params object[] args) { return Format(text, args); }
    public static string GetMessage(string text, params object[] args) { return Format(text, args); }
    public static string FormatMessage(string text, params object[] args) { return Format(text, args); }
    public const string ViaCannotCompare = "A Via can only be compared with a Via.", BadViaXML = "The element is not a referral via element.";
    public const string ViaBadAnonymous = "A Via must be a URI of a transport that is configured, not the anonymous role.";
}
