/*
 * Holds the settings for a SOAP TCP transport: host allow and deny lists with a default allow
 * flag, a default port, socket flags, two connection limits and three timeouts. Each setter that
 * has a range throws ArgumentOutOfRangeException for values outside it. The field defaults already
 * lie inside those ranges, so the stored values always satisfy them. Clone builds a copy whose
 * host lists are new ArrayList objects holding the same elements.
 */
namespace Microsoft.Web.Services3.Messaging
{
	using System;
	using System.Collections;

	public sealed class SoapTcpTransportOptions : ICloneable
	{
		bool defaultAllow = true;
		int defaultPort = 8081;
		bool exclusiveAddressUse = true;
		ArrayList hostsA;
		ArrayList hostsD;
		/// <summary>
		/// The timeout defaults sit above the minimums the setters enforce: 30000 for IdleTimeout
		/// and 10000 for the other two.
		/// </summary>
		int idleTimeout = 120000;
		int recvTimeout = 90000;
		int sendTimeout = 90000;
		bool noDelay = true;
		/// <summary>
		/// Both limits start at 16; the setters also accept -1.
		/// </summary>
		int maxInCLimit = 16;
		int maxOutCLimit = 16;

		public SoapTcpTransportOptions()
		{
			hostsA = new ArrayList();
			hostsD = new ArrayList();
		}
    
		public object Clone()
		{
			// The copy is filled through the public setters, so every value is checked again. The
			// new instance's own lists receive the elements by AddRange, so adding to or removing
			// from one instance's list leaves the other's list unchanged, though the element
			// objects are shared.
			SoapTcpTransportOptions options = new SoapTcpTransportOptions();
			options.DefaultAllow = defaultAllow;
			options.HostsAllow.AddRange(hostsA);
			options.HostsDeny.AddRange(hostsD);
			options.DefaultPort = defaultPort;
			options.ExclusiveAddressUse = exclusiveAddressUse;
			options.NoDelay = noDelay;
			options.InboundConnectionLimit = maxInCLimit;
			options.OutboundConnectionLimit = maxOutCLimit;
			options.IdleTimeout = idleTimeout;
			options.ReceiveTimeout = recvTimeout;
			options.SendTimeout = sendTimeout;
			return options;
		}

		public int InboundConnectionLimit
		{
			get
			{
				return maxInCLimit;
			}
			set
			{
				// Accepts -1 or any positive count; 0 and anything below -1 throw. For example, 5
				// and -1 are stored, while 0 and -2 are rejected.
				if ((value < -1) || (value == 0))
				{
					throw new ArgumentOutOfRangeException(String.Format(Resource.SoapTcpTransportOptionsConnectionLimit, value));
				}
				else
				{
					maxInCLimit = value;
				}
			}
		}

		public int OutboundConnectionLimit
		{
			get
			{
				return maxOutCLimit;
			}
			set
			{
				// Same rule as InboundConnectionLimit.
				if ((value < -1) || (value == 0))
				{
					throw new ArgumentOutOfRangeException(String.Format(Resource.SoapTcpTransportOptionsConnectionLimit, value));
				}
				else
				{
					maxOutCLimit = value;
				}
			}
		}

		public bool DefaultAllow
		{
			get
			{
				return defaultAllow;
			}
			set
			{
				defaultAllow = value;
			}
		}

		public int DefaultPort
		{
			get
			{
				return defaultPort;
			}
			set
			{
				// Only negative ports are rejected; this check lets 0 and numbers above 65535
				// through.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException(Resource.SoapTcpTransportOptionsDefaultPort);
				}
				else
				{
					defaultPort = value;
				}
			}
		}

		public bool ExclusiveAddressUse
		{
			get
			{
				return exclusiveAddressUse;
			}
			set
			{
				exclusiveAddressUse = value;
			}
		}

		/// <summary>
		/// Returns the live list, not a copy, so callers change the allowed hosts by editing it.
		/// With no setter, the list object stays the same for the life of the instance.
		/// </summary>
		public ArrayList HostsAllow
		{
			get
			{
				return hostsA;
			}
		}

		public ArrayList HostsDeny
		{
			get
			{
				return hostsD;
			}
		}

		public int IdleTimeout
		{
			get
			{
				return idleTimeout;
			}
			set
			{
				// The minimum is 30000, and -1 is the only smaller value accepted: 29999 throws,
				// while 30000 and -1 are kept.
				if ((value < 30 * 1000) && (value != -1))
				{
					throw new ArgumentOutOfRangeException("IdleTimeout", String.Format(Resource.SoapTcpTransportOptionsTimeout, "IdleTimeout", 30 * 1000));
				}
				else
				{
					this.idleTimeout = value;
				}
			}
		}

		public bool NoDelay
		{
			get
			{
				return noDelay;
			}
			set
			{
				noDelay = value;
			}
		}

		public int ReceiveTimeout
		{
			get
			{
				return recvTimeout;
			}
			set
			{
				// The minimum here is 10000, again with -1 allowed; 9999 throws.
				if ((value < 10 * 1000) && (value != -1))
				{
					throw new ArgumentOutOfRangeException("ReceiveTimeout", String.Format(Resource.SoapTcpTransportOptionsTimeout, "ReceiveTimeout", 10 * 1000, value));
				}
				else
				{
					this.recvTimeout = value;
				}
			}
		}

		public int SendTimeout
		{
			get
			{
				return sendTimeout;
			}
			set
			{
				// Same bounds as ReceiveTimeout.
				if ((value < 10 * 1000) && (value != -1))
				{
					throw new ArgumentOutOfRangeException("SendTimeout", String.Format(Resource.SoapTcpTransportOptionsTimeout, "SendTimeout", 10 * 1000, value));
				}
				else
				{
					this.sendTimeout = value;
				}
			}
		}
	}
}
