/*
 * Reads the root, required and optional part identifiers from the package's parts collection and
 * keeps its content.
 */
using Microsoft.Web.Services3.Mime;

internal sealed class XopPartReader : XopReaderBase
{
    public XopPartReader(MessagePackage tg)
    {
        NamedItemCollection th = tg.GetParts();

        NameValuePair ti = th.GetQuinary();

        // The root and required identifiers are mandatory; if either is missing, construction
        // fails with XopDocumentException.
        if (ti == null)
            throw new XopDocumentException(MessageFormatter.Format(
                StringDecryptor.ResolveString(1891771196), StringDecryptor.ResolveString(1891776713)));

        rootPartId = ti.GetValue();

        ti = th.GetQuaternary();

        if (ti == null)
            throw new XopDocumentException(MessageFormatter.Format(
                StringDecryptor.ResolveString(1891771196), StringDecryptor.ResolveString(1891770549)));

        requiredPartId = ti.GetValue();

        ti = th.GetTertiary();

        if (ti != null)
            optionalPartId = ti.GetValue();
        else
            optionalPartId = null;

        // Content is read only after both mandatory identifiers have been found.
        content = tg.GetContent();
    }
}
