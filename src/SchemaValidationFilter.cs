/*
 * A SOAP filter that checks each whole envelope against the given schema set by streaming it
 * through a validating XmlReader. No ValidationEventHandler is attached, so schema errors surface
 * as exceptions from Read. A message that passes continues unchanged.
 */
using System.Xml;
using System.Xml.Schema;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

// <summary>
// Validate SOAP messages against supplied XML Schemas
// </summary>
internal sealed class SchemaValidationFilter : SoapFilter {
	private readonly XmlSchemaSet schemas;

	public SchemaValidationFilter(XmlSchemaSet schemas) {
		this.schemas = schemas;
	}

	public override SoapFilterResult ProcessMessage(SoapEnvelope envelope) {
		XmlReaderSettings rset = new XmlReaderSettings();
		rset.Schemas = this.schemas;
		rset.ValidationType = ValidationType.Schema;

		using (XmlNodeReader nr = new XmlNodeReader(envelope)) {
			using (XmlReader r = XmlReader.Create(nr, rset)) {
				// Reading to the end is what drives validation; the nodes that are read are not
				// used.
				while (r.Read()) {
					/* intentionally left blank */
				}
			}
		}

		return SoapFilterResult.Continue;
	}
}
