using System;
using System.Collections.Generic;
using System.Xml;


namespace Microsoft.Web.Services3.Design
{
/// <summary>
/// Holds all pre-requisite signed and encrypted parts required by each operation; that is, specifies the message
/// parts that must be signed and encrypted.
/// </summary>
public class EndpointProtectionRequirements
{
private OperationProtectionRequirements defaultOperation;
private Dictionary<string, OperationProtectionRequirements> operations;

/// <summary>
/// Initializes a new instance of the EndpointProtectionRequirements class.
/// </summary>
public EndpointProtectionRequirements()
{
this.defaultOperation = new OperationProtectionRequirements();
this.operations = new Dictionary<string, OperationProtectionRequirements>();
}

/// <summary>
/// Initializes a new instance of the EndpointProtectionRequirements class by copying an existing instance.
/// </summary>
public EndpointProtectionRequirements(EndpointProtectionRequirements other)
{
if(other == null) throw new ArgumentNullException(StringDecoder.GetString(1539980193));

// Each operation is copied into a new instance, so changes to this copy do not reach the source's
// requirements.
this.defaultOperation = new OperationProtectionRequirements(other.defaultOperation);
this.operations = new Dictionary<string, OperationProtectionRequirements>();

foreach(string action in other.operations.Keys)
{
this.operations[action] = new OperationProtectionRequirements(other.operations[action]);
}
}

/// <summary>
/// Gets the default pre-requisite request message protection requirements.
/// </summary>
public MessageProtectionRequirements Request { get { return this.defaultOperation.Request; } }

/// <summary>
/// Gets the default pre-requisite response message protection requirements.
/// </summary>
public MessageProtectionRequirements Response { get { return this.defaultOperation.Response; } }

/// <summary>
/// Gets the default pre-requisite fault message protection requirements.
/// </summary>
public MessageProtectionRequirements Fault { get { return this.defaultOperation.Fault; } }

/// <summary>
/// Gets or sets the default pre-requisite operation protection requirements.
/// </summary>
public OperationProtectionRequirements DefaultOperation
{
get { return this.defaultOperation; }
set
{
// The default operation is never null, because WriteInnerXml and GetOperationRequirements use it
// without a check.
if(value == null) throw new ArgumentNullException(StringDecoder.GetString(1539977243));
this.defaultOperation = value;
}
}

/// <summary>
/// Gets the collection of pre-requisite operation protection requirements.
/// </summary>
public IDictionary<string, OperationProtectionRequirements> Operations { get { return this.operations; } }

/// <summary>
/// Writes out the EndpointProtectionRequirements element in its entirety to the specified writer.
/// </summary>
/// <remarks>This method assumes that the opening EndpointProtectionRequirements element has already been written.</remarks>
public void WriteInnerXml(XmlWriter writer)
{
if(writer == null) throw new ArgumentNullException(StringDecoder.GetString(1539981120));

// The default is written first and with a null action; ReadInnerXml recognizes the default by that
// null action.
this.defaultOperation.WriteElements(writer, StringDecoder.GetString(1539980189), null);

foreach(string action in this.operations.Keys)
{
this.operations[action].WriteElements(writer, StringDecoder.GetString(1539980189), action);
}
}

/// <summary>
/// Updates this instance to match the EndpointProtectionRequirements element at the
/// reader's current position.
/// </summary>
public void ReadInnerXml(XmlReader reader)
{
if(reader == null) throw new ArgumentNullException(StringDecoder.GetString(1539981070));

bool defaultAdded = false;

// Reads consecutive operation elements and stops at the first node that is not one, leaving the
// reader positioned there.
while(reader.MoveToContent() == XmlNodeType.Element && reader.Name == StringDecoder.GetString(1539980189))
{
OperationProtectionRequirements child = new OperationProtectionRequirements();
string action;

child.ReadElements(reader, StringDecoder.GetString(1539980189), out action);

if(action == null)
{
// Only one element without an action is accepted. If none is present, the existing default stays
// in place.
if(defaultAdded) throw new FormatException(StringDecoder.GetString(1539980162));

this.defaultOperation = child;
defaultAdded = true;
}
else
{
// A repeated action is a format error rather than an overwrite. Entries already in this instance
// before reading also count as repeats.
if(this.operations.ContainsKey(action)) throw new FormatException(String.Format(System.Globalization.CultureInfo.CurrentCulture, StringDecoder.GetString(1539980002), action));

this.operations[action] = child;
}
}
}

/// <summary>
/// Falls back to the default when the envelope has no action, the action is not registered, or it
/// maps to a null entry.
/// </summary>
internal OperationProtectionRequirements GetOperationRequirements(SoapEnvelope envelope)
{
if(envelope == null) throw new ArgumentNullException(StringDecoder.GetString(1539979207));

string action = (string)envelope.Context.Addressing.Action;

if(action != null)
{
OperationProtectionRequirements operation;

if(this.operations.TryGetValue(action, out operation) && operation != null)
{
return operation;
}
}

return this.defaultOperation;
}
}
}
