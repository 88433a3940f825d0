/*
 * Base for types that write attributes onto a SoapEnvelope's root element; subclasses implement
 * ApplyToEnvelope and call SetEnvelopeAttribute.
 */
using System;
using System.Globalization;
using System.Xml;
using Microsoft.Web.Services3;

internal abstract class SoapEnvelopeAttributeWriter
{
	public abstract void ApplyToEnvelope(SoapEnvelope envelope);

	protected void SetEnvelopeAttribute(SoapEnvelope envelope, string name, string value)
	{
		if (envelope != null)
		{
			XmlElement xmlElement = envelope.Envelope;
			// The attribute name comes from formatting a resource string with name under the
			// invariant culture; an existing attribute of that name is overwritten.
			xmlElement.SetAttribute(string.Format(CultureInfo.InvariantCulture, ResourceStrings.GetString(862037938), new object[1] { name }), value);
			return;
		}
		throw new ArgumentNullException(ResourceStrings.GetString(862037906));
	}
}
