using System;
using System.Collections.Generic;
using System.Xml;

using Microsoft.Web.Services3.Security.Tokens;


namespace Microsoft.Web.Services3.Design
{
/// <summary>
/// A token provider implementation that provides a Kerberos token.
/// </summary>
public class KerberosTokenProvider : TokenProvider<KerberosToken>
{
private string targetPrincipal;
private ImpersonationLevel impersonationLevel;

/// <summary>
/// The impersonation level goes through its setter, so an undefined value throws here. The
/// principal is assigned directly, so null is accepted here, unlike in the setter.
/// </summary>
public KerberosTokenProvider(string targetPrincipal, ImpersonationLevel impersonationLevel)
{
this.ImpersonationLevel = impersonationLevel;
this.targetPrincipal = targetPrincipal;
}

/// <summary>
/// Gets or sets the target principal for the Kerberos token.
/// </summary>
public string TargetPrincipal
{
get { return this.targetPrincipal; }
set
{
if(value == null) throw new ArgumentNullException(StringDecoder.GetString(1539977243));
this.targetPrincipal = value;
}
}

/// <summary>
/// Gets or sets the impersonation level for the Kerberos token.
/// </summary>
public ImpersonationLevel ImpersonationLevel
{
get { return this.impersonationLevel; }
set
{
// Rejects values that are not defined members of the enumeration.
if(!ImpersonationValidator.IsDefined(value))
throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539977243));
this.impersonationLevel = value;
}
}

/// <summary>
/// Creates a new KerberosToken instance.
/// </summary>
/// <returns>The created KerberosToken.</returns>
public override KerberosToken GetToken()
{
// No token is cached; every call builds a new one from the current settings.
return new KerberosToken(this.targetPrincipal, this.impersonationLevel);
}

/// <summary>
/// Returns an enumerator that iterates through names and types that are referenced during deserialization.
/// </summary>
public override IEnumerable<KeyValuePair<string, Type>> GetExtensions()
{
return new KeyValuePair<string, Type>[] { new KeyValuePair<string, Type>(StringDecoder.GetString(1539974617), GetType()) };
}

/// <summary>
/// Serializes the members of the derived type to an XML element annotated with SOAP encoding.
/// </summary>
public override void WriteXml(XmlWriter writer)
{
if(writer == null) throw new ArgumentNullException(StringDecoder.GetString(1539981120));

writer.WriteStartElement(StringDecoder.GetString(1539974617));
writer.WriteAttributeString(StringDecoder.GetString(1539974600), this.targetPrincipal);
// The level is written as its enumeration name.
writer.WriteAttributeString(StringDecoder.GetString(1539974578), this.impersonationLevel.ToString());
writer.WriteEndElement();
}

/// <summary>
/// Gets the members of the derived type from the current position of the reader,
/// using the supplied mappings to translate XML qualified names to .NET types.
/// </summary>
public override void ReadXml(XmlReader reader, IDictionary<string, Type> extensions)
{
if(reader == null) throw new ArgumentNullException(StringDecoder.GetString(1539981070));
if(extensions == null) throw new ArgumentNullException(StringDecoder.GetString(1539979694));
// Captured, and the attributes read, before ReadStartElement moves past the start tag.
bool isEmpty = reader.IsEmptyElement;

// The fields are filled by reference, so the TargetPrincipal and ImpersonationLevel setter checks
// do not apply to values read here.
PolicyAssertion.ReadAttribute<string>(reader, StringDecoder.GetString(1539974600), ref this.targetPrincipal);
PolicyAssertion.ReadAttribute<ImpersonationLevel>(reader, StringDecoder.GetString(1539974578), ref this.impersonationLevel);

reader.ReadStartElement(StringDecoder.GetString(1539974617));
// An empty element has no end tag to consume.
if(!isEmpty) reader.ReadEndElement();
}
}
}
