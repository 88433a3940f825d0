/*
 * Provides the shared base for SOAP transports: static helpers turn a URI host into a lower-case
 * canonical name, load ISoapFormatter types by reflection, and find the registered transport for
 * an endpoint's scheme through the messaging configuration. Each instance keeps a collection of
 * input channels. DispatchMessage finds the channel whose local endpoint matches an incoming
 * envelope's To address, falling back to channels registered under the any-role address, and
 * queues the message there. A message that no channel accepts raises the static DispatchFailed
 * event, or is written to the event log when nothing is subscribed. Host-resolution data is
 * computed once per process under a lock and shared by every transport.
 */
namespace Microsoft.Web.Services3.Messaging
{
	using System;
	using System.Collections;
	using System.Configuration;
	using System.Globalization;
	using System.Net;
	using System.Net.Sockets;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Web;
	using Microsoft.Web.Services3.Addressing;
	using Microsoft.Web.Services3.Configuration;
	using Microsoft.Web.Services3.Diagnostics;

	public abstract class SoapTransport
	{
		/// <summary>
		/// Carries the envelope that no input channel accepted.
		/// </summary>
		public sealed class DispatchFailedEventArgs : EventArgs
		{
			SoapEnvelope msg;

			public DispatchFailedEventArgs(SoapEnvelope message)
			{
				msg = message;
			}

			public SoapEnvelope Message
			{
				get
				{
					return msg;
				}
			}
		}

		public delegate void DispatchFailedEventHandler(Object sender, DispatchFailedEventArgs e);

		/// <summary>
		/// Static, so one handler receives failures from every transport instance.
		/// </summary>
		private static DispatchFailedEventHandler dispatchFailed;

		static public event DispatchFailedEventHandler DispatchFailed
		{
			// Synchronized accessors serialize concurrent subscribe and unsubscribe calls on this
			// static event.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { dispatchFailed += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { dispatchFailed -= value; }
		}

		/// <summary>
		/// Lock object guarding the one-time fill of hostName, netbiosName and addressList;
		/// hostName being non-null marks that fill as done.
		/// </summary>
		static object hostInit = new Object();
		static string hostName = null;
		static string netbiosName = null;
		static ArrayList addressList = null;
		SoapInputChannelCollection inputChannels = new SoapInputChannelCollection();

		protected SoapTransport()
		{
		}

		/// <summary>
		/// Maps the URI host to a lower-case canonical name. IP literals and DNS names are resolved
		/// through the helpers below, and any other host type maps to the local machine name. For
		/// example, if the local entry is "box.lan", a URI with host "BOX" returns "box.lan".
		/// </summary>
		public static string GetCanonicalHostName(Uri uri)
		{
			string name = null;
			IPHostEntry entry = null;

			// Check args
			if (uri == null)
			{
				throw new ArgumentNullException("uri");
			}

			// Set up loopback resolution info on first use
			if (SoapTransport.hostName == null)
			{
				// Double-checked: the outer test skips the lock once the data is filled, and the
				// inner test stops a thread that waited on the lock from resolving again.
				lock (hostInit)
				{
					if (SoapTransport.hostName == null)
					{
						// Looks up this machine's own entry. Non-loopback addresses are kept so
						// that ResolveIPAddress can recognize them as local without a DNS call.
						entry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

						SoapTransport.addressList = new ArrayList();
						for (int i = 0; i < entry.AddressList.Length; i++)
						{
							if (!System.Net.IPAddress.IsLoopback(entry.AddressList[i]))
							{
								SoapTransport.addressList.Add(entry.AddressList[i]);
							}
						}

						SoapTransport.hostName = entry.HostName.ToLower(CultureInfo.InvariantCulture);

						// The text before the first dot is the short name, so "box.lan" gives
						// "box"; a name without a dot is its own short name.
						int index = SoapTransport.hostName.IndexOf('.');
						if (index != -1)
						{
							SoapTransport.netbiosName = SoapTransport.hostName.Substring(0, index);
						}
						else
						{
							SoapTransport.netbiosName = SoapTransport.hostName;
						}
					}
				}
			}

			name = uri.Host;
			switch (uri.HostNameType)
			{
				case UriHostNameType.IPv4:
				case UriHostNameType.IPv6:
					name = ResolveIPAddress(name);
					break;
				case UriHostNameType.Dns:
					name = ResolveDNSHostName(name);
					break;
				// Host types other than IPv4, IPv6 and Dns resolve to the local host name.
				default:
					name = SoapTransport.hostName;
					break;
			}
			return name;
		}

		/// <summary>
		/// Returns "localhost" for the all-zero address and the IPv6 loopback, the local host name
		/// for any address in addressList, and otherwise the lower-cased reverse-DNS name. If the
		/// lookup throws SocketException, the input text comes back unchanged. Relies on
		/// GetCanonicalHostName having filled addressList first.
		/// </summary>
		private static string ResolveIPAddress(string host)
		{
			IPHostEntry entry = null;
			string resolved = null;

			if (host == "0.0.0.0")
			{
				return "localhost";
			}

			try
			{
				IPAddress addr = IPAddress.Parse(host);
				if (addr.Equals(IPAddress.IPv6Loopback))
				{
					resolved = "localhost";
					return resolved;
				}
				else
				{
					for (int i = 0; i < SoapTransport.addressList.Count; i++)
					{
						if (addr.Equals(SoapTransport.addressList[i]))
						{
							resolved = SoapTransport.hostName;
							return resolved;
						}
					}

					entry = System.Net.Dns.GetHostEntry(addr);
					if (entry != null)
					{
						resolved = entry.HostName.ToLower(CultureInfo.InvariantCulture);
						return resolved;
					}
				}
			}
			catch (SocketException)
			{
				// failed to resolve host name, thats fine
			}
			return host;
		}

		/// <summary>
		/// Short-circuits "localhost" (only when IPv4 sockets are supported) and the machine's own
		/// short or full name, compared case-insensitively, without a DNS call. Other names go to a
		/// forward lookup whose name is lower-cased, and a SocketException leaves the name as
		/// given.
		/// </summary>
		private static string ResolveDNSHostName(string host)
		{
			IPHostEntry entry = null;
			string resolved = null;

			if (String.Compare(host, "localhost", true, CultureInfo.CurrentCulture) == 0 && Socket.SupportsIPv4)
			{
				return "localhost";
			}

			if (String.Compare(host, SoapTransport.netbiosName, true, CultureInfo.CurrentCulture) == 0)
			{
				return SoapTransport.hostName;
			}

			if (String.Compare(host, SoapTransport.hostName, true, CultureInfo.CurrentCulture) == 0)
			{
				return SoapTransport.hostName;
			}

			try
			{
				entry = System.Net.Dns.GetHostEntry(host);
				if (entry != null)
				{
					resolved = entry.HostName.ToLower(CultureInfo.InvariantCulture);
					return resolved;
				}
			}
			catch (SocketException)
			{
				// failed to resolve host name, thats fine
			}
			return host;
		}

		/// <summary>
		/// With throwOnError false, Type.GetType returns null for an unknown name, and that becomes
		/// a ConfigurationErrorsException. The name must be resolvable by Type.GetType, so types
		/// outside the calling assembly and mscorlib need an assembly-qualified name.
		/// </summary>
		public static ISoapFormatter LoadFormatter(string typeName)
		{
			Type type = Type.GetType(typeName, false);
			if (type != null)
			{
				return SoapTransport.LoadFormatter(type);
			}

			throw new ConfigurationErrorsException(String.Format(Resource.SoapTransportUnableToLoadType, typeName));
		}

		/// <summary>
		/// The type must implement ISoapFormatter and have a public parameterless constructor;
		/// either failure throws ConfigurationErrorsException. Each successful call constructs a
		/// new formatter.
		/// </summary>
		public static ISoapFormatter LoadFormatter(Type type)
		{
			ConstructorInfo cons = null;
			ISoapFormatter formatter = null;

			if (typeof(ISoapFormatter).IsAssignableFrom(type))
			{
				cons = type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null);
				if (cons == null)
				{
					throw new ConfigurationErrorsException(String.Format(Resource.SoapTransportNoDefaultCtor, type.FullName));
				}
				formatter = cons.Invoke(null) as ISoapFormatter;
			}
			else
			{
				throw new ConfigurationErrorsException(String.Format(Resource.SoapTransportIncorrectFormatter, type.FullName, typeof(ISoapFormatter).FullName));
			}

			return formatter;
		}

		/// <summary>
		/// Returns null, rather than throwing, when no transport comes back for the endpoint's
		/// scheme.
		/// </summary>
		public static ISoapInputChannel StaticGetInputChannel(EndpointReference endpoint, SoapChannelCapabilities capabilities)
		{
			ISoapTransport transport = null;

			transport = SoapTransport.GetTransport(endpoint);
			if (transport != null)
			{
				return transport.GetInputChannel(endpoint, capabilities);
			}

			return null;
		}

		/// <summary>
		/// Output channels are always requested with SoapChannelCapabilities.None.
		/// </summary>
		public static ISoapOutputChannel StaticGetOutputChannel(EndpointReference endpoint)
		{
			ISoapTransport transport = null;

			transport = SoapTransport.GetTransport(endpoint);
			if (transport != null)
			{
				return transport.GetOutputChannel(endpoint, SoapChannelCapabilities.None);
			}

			return null;
		}

		public static ISoapTransport GetTransport(EndpointReference endpoint)
		{
			if (endpoint == null)
			{
				throw new ArgumentNullException("endpoint");
			}

			// Only the scheme of the transport address selects the transport, so two endpoints
			// that share a scheme but have different hosts get the same transport.
			return SoapTransport.GetTransport(endpoint.TransportAddress.Scheme);
		}

		public static ISoapTransport GetTransport(string scheme)
		{
			return WebServicesConfiguration.MessagingConfiguration.GetTransport(scheme);
		}

		/// <summary>
		/// With no subscribers the failure is still recorded: the envelope's full XML is written to
		/// the event log as an error.
		/// </summary>
		protected virtual void RaiseDispatchFailed(SoapEnvelope message)
		{
			if (dispatchFailed != null)
			{
				dispatchFailed(this, new DispatchFailedEventArgs(message));
			}
			else
			{
				EventLog.WriteError(string.Format(CultureInfo.InvariantCulture, Resource.SoapTransportDispatchFailed, message.OuterXml));
			}
		}

		/// <summary>
		/// Returns true only when a matching channel accepted the message. A missing To header
		/// returns false without raising DispatchFailed.
		/// </summary>
		protected bool DispatchMessage(SoapEnvelope message)
		{
			SoapInputChannel channel = null;

			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			if (message.Context.Addressing.To == null)
			{
				// can't identify the receiver from a null address specification
				return false;
			}

			// Lookup and Enqueue happen under the same lock, so code that edits the collection
			// under SyncRoot cannot remove the channel between its being found and receiving the
			// message.
			lock (inputChannels.SyncRoot)
			{
				channel = GetInputChannel(message) as SoapInputChannel;
				if (channel != null)
				{
					channel.Enqueue(message);
				}
			}

			if (channel == null)
			{
				// only raise the dispatch failed event if we didn't get a channel (don't want redundant dispatches)
				this.RaiseDispatchFailed(message);
			}

			return (channel != null);
		}

		/// <summary>
		/// Searches the channels registered under the message's To value first, then those under
		/// WSAddressing.AnyRole, and returns the first whose LocalEndpoint matches the message. A
		/// channel registered for the exact address therefore wins over an any-role one. Taking the
		/// lock again inside DispatchMessage is allowed because Monitor locks are re-entrant.
		/// </summary>
		protected ISoapInputChannel GetInputChannel(SoapEnvelope message)
		{
			ISoapInputChannel channel = null;
			IEnumerator items = null;

			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			if (message.Context.Addressing.To == null)
			{
				// can't identify the receiver from a null address specification
				return null;
			}

			lock (inputChannels.SyncRoot)
			{
				items = this.inputChannels.GetEnumerator(message.Context.Addressing.To.Value);
				// The loop stops at the first match, so among several matching channels the
				// earliest in enumeration order is used.
				while (channel == null && items.MoveNext())
				{
					if (((ISoapInputChannel)items.Current).LocalEndpoint.Matches(message))
					{
						channel = (ISoapInputChannel)items.Current;
					}
				}

				if (channel == null)
				{
					items = this.inputChannels.GetEnumerator(WSAddressing.AnyRole);
					while (channel == null && items.MoveNext())
					{
						if (((ISoapInputChannel)items.Current).LocalEndpoint.Matches(message))
						{
							channel = (ISoapInputChannel)items.Current;
						}
					}
				}
			}

			return channel;
		}

		/// <summary>
		/// Builds a fault envelope using the request's actor and SOAP version, so a SOAP 1.1
		/// request gets a SOAP 1.1 fault. Its addressing headers are derived from the request's
		/// addressing and then written into the envelope XML.
		/// </summary>
		protected SoapEnvelope GetFaultMessage(SoapEnvelope message, Exception fault)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}

			if (fault == null)
			{
				throw new ArgumentNullException("fault");
			}

			// generate the envelope
			SoapEnvelope faultMsg = new SoapEnvelope(fault, message.Context.Actor, message.SoapVersion);

			// Set up WS-Addressing headers
			faultMsg.Context.Addressing.SetFaultResponseHeaders(message.Context.Addressing);
			faultMsg.Context.Addressing.GetXml(faultMsg);

			return faultMsg;
		}

		/// <summary>
		/// Exposes the live collection to derived transports. Lookups in this class hold SyncRoot,
		/// so edits made under the same lock do not interleave with dispatch.
		/// </summary>
		protected SoapInputChannelCollection InputChannels
		{
			get
			{
				return inputChannels;
			}
		}
	}
}
