/*
 * Adapts a web service class, given as a type or as an existing object, to SOAP messaging by
 * choosing which of its methods handles each incoming envelope. RouteRequest checks, in order: the
 * description request action, a SoapServerMethod already stored in the message state, and then
 * routing by SOAP version. SOAP 1.1 routes on the SOAPAction or on the first body element,
 * depending on the service type's routing setting, while SOAP 1.2 always routes on the action.
 * GetDescription reflects the service type into a WSDL description whose SOAP bindings take their
 * transport from the requested location.
 */
namespace Microsoft.Web.Services3.Messaging
{
	using System;
	using System.Reflection;
	using System.Web;
	using System.Web.Services;
	using System.Web.Services.Configuration;
	using System.Web.Services.Description;
	using System.Web.Services.Protocols;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Xml.XPath;
	using Microsoft.Web.Services3.Addressing;
	using Microsoft.Web.Services3.Design;
	using Microsoft.Web.Services3.Diagnostics;

	public class WebServiceReceiver : SoapReceiver
	{
		/// <summary>
		/// Set only by the object constructor; when it is null, GetServerInstance creates a new
		/// instance for each routed request.
		/// </summary>
		object serverInstance;

		Type serverType;

		WebServiceProtocols protocols = WebServiceProtocols.AnyHttpSoap;

		/// <summary>
		/// Chains to the Type constructor through GetObjectType, so a null target throws
		/// ArgumentNullException before the base constructor runs.
		/// </summary>
		public WebServiceReceiver(object target)
			: this(WebServiceReceiver.GetObjectType(target))
		{
			this.serverInstance = target;
		}
        
		public WebServiceReceiver(Type type)
			: base(type)
		{
			// This check runs only after the base constructor has already received the value.
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}

			this.serverType = type;
			this.protocols = WebServiceProtocolCache.GetProtocols();
		}

		static Type GetObjectType(object target)
		{
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			return target.GetType();
		}

		protected override ServiceDescription GetDescription(Uri location)
		{
			ServiceDescriptionReflector reflector = null;
			ServiceDescription description = null;

			reflector = new ServiceDescriptionReflector();
			// The absolute URI of the location becomes the service address in the reflected
			// description, and the first description produced is the one returned.
			reflector.Reflect(this.serverType, location.AbsoluteUri);

			description = (ServiceDescription)reflector.ServiceDescriptions[0];

			foreach (System.Web.Services.Description.Binding binding in description.Bindings)
			{
				foreach (ServiceDescriptionFormatExtension extension in binding.Extensions)
				{
					if (extension is SoapBinding)
					{
						SoapBinding soapBinding = extension as SoapBinding;

						// fixup up the SoapBinding.Transport to the lightweight transport
						soapBinding.Transport = TransportFilter.GetTransportFor(location);
					}
				}
			}

			foreach (XmlSchema schema in reflector.Schemas)
			{
				// Only DataSet schemas are copied into the description, and the Contains test
				// keeps any one from being added twice.
				if (XmlSchemas.IsDataSet(schema) && !description.Types.Schemas.Contains(schema))
				{
					description.Types.Schemas.Add(schema);
				}
			}

			return description;
		}

		/// <summary>
		/// Identifies the operation by the local name and namespace of the first body child, so
		/// &lt;m:Add xmlns:m="urn:calc"&gt; gives {urn:calc}Add. An empty body yields
		/// XmlQualifiedName.Empty.
		/// </summary>
		protected XmlQualifiedName GetRequestElement(SoapEnvelope request)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			if (request.Body.ChildNodes.Count == 0)
			{
				return XmlQualifiedName.Empty;
			}

			// Get the XmlQualifiedName representing the service method.
			return new XmlQualifiedName(
				request.Body.ChildNodes[0].LocalName,
				request.Body.ChildNodes[0].NamespaceURI);
		}

		protected virtual object GetServerInstance()
		{
			if (this.serverInstance != null)
			{
				return this.serverInstance;
			}

			// Activator.CreateInstance needs a public parameterless constructor on TargetType, and
			// each call creates a new object.
			return Activator.CreateInstance(TargetType);
		}

		internal override ActorInfo CreateTypeInfo()
		{
			return new ServiceTypeProvider(this.serverType);
		}

		protected override Type GetTargetType()
		{
			return this.serverType;
		}

		// Override these message controls to extract header information if needed
		protected override void ProcessMessageHeaders(SoapEnvelope message)
		{
		}

		protected System.Web.Services.Description.ServiceDescription RequestDescription()
		{
			// Takes the location from the To address of RequestSoapContext.Current.
			return this.GetDescription(RequestSoapContext.Current.Addressing.To.Value);
		}

		// This is where you look through the control properties and find a match
		protected override SoapMethodInvoker RouteRequest(SoapEnvelope request)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			SoapServerMethod method = null;
			MethodInfo thisInfo = null;

			// ?wsdl --> GetDescription
			if (request.Context.Addressing.Action.Value == "WebServiceReceiver.GetDescription")
			{
				// This action is served by invoking the receiver's own non-public GetDescription
				// through reflection, not a method of the service type.
				thisInfo = GetType().GetMethod("GetDescription", BindingFlags.NonPublic | BindingFlags.Instance);
				return new SoapServiceMethodInvoker(this, thisInfo);
			}

			method = request.Context.MessageState.Get<SoapServerMethod>();
			if (method != null)
			{
				// A method already selected in the message state skips action routing. It runs on
				// a new instance of its declaring type, even when an instance was passed to the
				// constructor.
				object serverInstance = Activator.CreateInstance(method.MethodInfo.DeclaringType);
				ServiceTypeProvider converter = new ServiceTypeProvider(method.MethodInfo.DeclaringType);
				return new ServerMethodInvoker(serverInstance, converter, method);
			}

			if (request.CurrentSoap.SoapVersion == SoapProtocolVersion.Soap11)
			{
				method = this.RouteSoap11Request(request);
			}
			else
			{
				method = this.RouteSoap12Request(request);
			}

			// When neither route finds a method, the result is an addressing ActionNotSupported
			// fault.
			if (method == null)
			{
				throw new AddressingFault(AddressingFault.ActionNotSupportedMessage, AddressingFault.ActionNotSupportedCode);
			}

			return new ServerMethodInvoker(this.GetServerInstance(), this.GetTypeInfo(), method);
		}

		/// <summary>
		/// A null action returns null, which RouteRequest turns into a fault.
		/// </summary>
		protected virtual SoapServerMethod RouteSoap11Request(SoapEnvelope request)
		{
			string action = request.Context.Addressing.Action.Value;

			if (action == null)
			{
				return null;
			}

			// Set the appropriate resolution key: by SOAPAction, or by body element
			object key;
			if (this.GetServerType().ServiceRoutingOnSoapAction == true)
			{
				// strip quotes at beginning and end of action for converter
				if (action.StartsWith("\"", StringComparison.Ordinal) && action.EndsWith("\"", StringComparison.Ordinal))
				{
					action = action.Substring(1, action.Length - 2);
				}

				// For example, the action "\"urn:calc%2FAdd\"" loses its quotes and decodes to
				// "urn:calc/Add", which is then the lookup key.
				key = HttpUtility.UrlDecode(action);
			}
			else
			{
				key = this.GetRequestElement(request);
			}

			return this.GetServerType().GetMethod(key);
		}

		/// <summary>
		/// The body element is never used here; the unquoted, URL-decoded action alone is the
		/// lookup key.
		/// </summary>
		protected virtual SoapServerMethod RouteSoap12Request(SoapEnvelope request)
		{
			string action = request.Context.Addressing.Action.Value;

			if (action == null)
			{
				return null;
			}

			// strip quotes at beginning and end of action for converter
			if (action.StartsWith("\"", StringComparison.Ordinal) && action.EndsWith("\"", StringComparison.Ordinal))
			{
				action = action.Substring(1, action.Length - 2);
			}

			object key = HttpUtility.UrlDecode(action);

			return this.GetServerType().GetMethod(key);
		}

		/// <summary>
		/// Casts GetTypeInfo's result to ServiceTypeProvider, the type CreateTypeInfo returns in
		/// this class.
		/// </summary>
		SoapServerType GetServerType()
		{
			return ((ServiceTypeProvider)this.GetTypeInfo()).GetServerType();
		}
	}
}
