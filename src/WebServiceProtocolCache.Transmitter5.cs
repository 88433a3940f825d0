/*
 * Holds two helpers for web service configuration and schema export. WebServiceProtocolCache reads
 * the web services configuration section once, ORs together the names of its protocol elements,
 * and caches the result in a static field guarded by double-checked locking. SchemaGenerator
 * collects root types with their XmlRootAttribute. CompileSchemas then exports each eligible type
 * into one shared XmlSchemas set and compiles it. AddWildcardSchema adds a schema that accepts any
 * content.
 */
using System;
using System.Collections;
using System.Web.Services.Configuration;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Configuration;

using Microsoft.Web.Services3.Security;

/// <summary>Common utilities</summary>
internal sealed class WebServiceProtocolCache {

	private static object s_Lock = new Object();

	private static WebServiceProtocols s_WebServicesProtocols = WebServiceProtocols.Unknown;

	// caches the value of the protocols web.config element
	internal static WebServiceProtocols GetProtocols() {
		// Unknown means not yet read. If the section is missing, or lists no protocols, the field
		// stays Unknown, so every later call repeats the lookup under the lock.
		if (s_WebServicesProtocols == WebServiceProtocols.Unknown)
		{
			object myLock = s_Lock;
			lock (myLock)
			{
				// Read the element from config 
				if (s_WebServicesProtocols == WebServiceProtocols.Unknown)
				{
					// A section of a different type becomes null through the as cast and is
					// treated like a missing section.
					WebServicesSection webServices = ConfigurationManager.GetSection(StringDecryptor.GetString(-1958883845)) as WebServicesSection;

					if (webServices != null)
					{
						WebServiceProtocols tempWsp = WebServiceProtocols.Unknown;

						foreach(ProtocolElement pe in webServices.Protocols)
						{
							// Each protocol element contributes its flag, so the cached value is
							// the union of all listed protocols.
							tempWsp |= pe.Name;
						}
						s_WebServicesProtocols = tempWsp;
					}
				}
			}
		}

		return s_WebServicesProtocols;
	}
}

internal sealed class SchemaGenerator
{
	private bool hasTokenTypes;
	private ArrayList entries = new ArrayList ();
	private XmlSchemas schemas = new XmlSchemas ();

	public SchemaGenerator ()
	{
	}

	public bool HasTokenTypes ()
	{
		return hasTokenTypes;
	}

	public void AddRootType (Type type, XmlRootAttribute root)
	{
		this.entries.Add (new RootEntry (type, root));
	}

	public void CompileSchemas (string key)
	{
		XmlReflectionImporter importer = new XmlReflectionImporter ();
		XmlSchemaExporter exporter = new XmlSchemaExporter (this.schemas);

		foreach (RootEntry entry in this.entries) {
			// Non-public types and interfaces are skipped without being exported.
			if (entry.Type().IsNotPublic || entry.Type().IsInterface)
			{
				continue;
			}

			// These two token types are never exported; the flag only records that one was
			// registered, and HasTokenTypes reports it after compiling.
			if (entry.Type() == typeof(RequestSecurityToken) ||
				entry.Type() == typeof(RequestSecurityTokenResponse))
			{
				hasTokenTypes = true;
				continue;
			}

			XmlTypeMapping mapping = importer.ImportTypeMapping (entry.Type(),
				entry.RootAttribute(), key);

			// A type whose mapping has a non-empty element name is exported directly. Otherwise it
			// is wrapped as a single member named after the type, and a by-ref type is first
			// unwrapped to its element type.
			if (mapping.ElementName != null && mapping.ElementName.Length > 0)
				exporter.ExportTypeMapping (mapping);
			else
			{
				XmlReflectionMember[] members = new XmlReflectionMember[1];
				members[0] = new XmlReflectionMember ();
				members[0].MemberName = entry.Type().Name;
				members[0].MemberType = entry.Type();
				if (members[0].MemberType.IsByRef)
					members[0].MemberType = members[0].MemberType.GetElementType ();
				XmlMembersMapping membersMapping
					= importer.ImportMembersMapping (entry.Type().Name,
													key,
													members,
													false);
				exporter.ExportMembersMapping (membersMapping);
			}
		}

		// Compiles every schema gathered so far, including any wildcard schema added before this
		// call.
		schemas.Compile (null, false);
	}

	// Adds a schema with a complex type holding a lax wildcard element
	internal void AddWildcardSchema(string serviceName)
	{
		XmlSchema anySchema = new XmlSchema();
		anySchema.TargetNamespace = serviceName;
		// The complexType is where we will define the Any element
		XmlSchemaComplexType complexType = new XmlSchemaComplexType();
		complexType.Name = StringDecryptor.GetString(-1958884472);
		anySchema.Items.Add(complexType);

		// The Any element is placed in a sequence of the complexType
		XmlSchemaSequence sequence = new XmlSchemaSequence();
		complexType.Particle = sequence;

		// Initialize the Any element
		XmlSchemaAny any = new XmlSchemaAny();
		// minOccurs is 0. Lax processing validates child elements only where a matching
		// declaration is known and accepts the rest unchecked.
		any.MinOccurs = (decimal)0;
		any.MaxOccursString = StringDecryptor.GetString(-1958884456);
		any.ProcessContents = XmlSchemaContentProcessing.Lax;

		// And add it to the Sequence
		sequence.Items.Add(any);

		// And finally add the updated schema
		this.schemas.Add(anySchema);
	}

	public XmlSchemas Schemas ()
	{
		return this.schemas;
	}

	/// <summary>
	/// Pairs a type with the root attribute used when importing it; neither value is checked at
	/// construction.
	/// </summary>
	public sealed class RootEntry
	{
		private Type type;
		private XmlRootAttribute root;

		public RootEntry (Type type, XmlRootAttribute root)
		{
			this.type = type;
			this.root = root;
		}

		public Type Type ()
		{
			return this.type;
		}

		public XmlRootAttribute RootAttribute ()
		{
			return this.root;
		}
	}
}
