using System;
using System.Net;
using System.Collections;
using System.Collections.ObjectModel;
using System.Text;
using System.Web;
using System.Xml;
using System.Threading;
using _Environment = System.Environment; //to prevent conflict with Environment
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Referral;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
	/// <summary>
	/// Contains the current SOAP message information, along with the state of the SOAP service.
	/// </summary>
	public sealed partial class SoapContext 
	{
		//thread static storage to let this application access the context outside aspnet.
		[ThreadStatic]
		private static SoapContext current = null;

		private static Uri computerUri;

		private CredentialContext credentialContext;
		private Uri actor;
		private ISoapChannel channel;
		private AddressingHeaders addressing = new AddressingHeaders();
		private string contentType;
		private SoapEnvelope soapEnvelope;
		private bool isInbound;
		private bool isPending;
		private bool isOneWay;
		private bool isRequest;
		private Hashtable items;
		private bool isProcessed;
		private ReferralCollection referrals;
		private Microsoft.Web.Services3.Security.Security security;
		private WebRequest webRequest;
		private Collection<XmlElement> oobHeaders = new Collection<XmlElement>();
		private SoapEnvelopeWrapper envelopeWrapper;

		private object identityToken = null;

		private StateManager operationState;
		private StateManager sessionState;
		private StateManager messageState;

		// constructs a new instance populating the actor property
		internal SoapContext(SoapEnvelope envelope) 
		{
			
			if (System.Web.HttpContext.Current != null) 
			{
				actor = HttpContext.Current.Request.Url;
			} 
			else 
			{
				actor = CreateDefaultUri();
			}
			if (envelope != null) 
			{
				contentType = CharsetNames.CheckContentTypeCharset(envelope.CurrentSoap.ContentType, Encoding.UTF8);
			} 
			else 
			{
				contentType = CharsetNames.CheckContentTypeCharset(SoapHelper.DefaultSoap.ContentType, Encoding.UTF8);
			}
			soapEnvelope = envelope;
			isInbound = false;
			isPending = false;
			isOneWay = false;
			isRequest = true;
			isProcessed = false;
		}

		/// <summary>
		/// Gets or set the <see cref="SoapContext"/> associated with the current thread.
		/// </summary>
		public static SoapContext Current 
		{
			get 
			{
				if (System.Web.HttpContext.Current != null) 
				{
					return System.Web.HttpContext.Current.Items["MicrosoftWebServices3Context"] as SoapContext;
				}
					
				return current;
			}

			set
			{
				if (System.Web.HttpContext.Current != null)
				{
					System.Web.HttpContext.Current.Items["MicrosoftWebServices3Context"] = value;
					return;
				}

				current = value;
			}

		}

		/// <summary>
		/// Gets the security credentials for the SOAP message.
		/// </summary>
		public CredentialContext Credentials 
		{
			get 
			{
				if (credentialContext == null) 
				{
					credentialContext = new CredentialContext(this);
				}
				return credentialContext;
			}
		}

		internal static Uri CreateDefaultUri() 
		{
			if (computerUri == null) 
			{
				computerUri = new Uri("http://" + _Environment.MachineName);
			}
			return computerUri;
		}

		/// <summary>
		/// Gets or sets the value associated with a specified key.
		/// </summary>
		public object this[string key]
		{
			get
			{
				return Items[key];
			}
			set
			{
				if (key == null)
				{
					throw new ArgumentNullException("key");
				}

				Items[key] = value;
			}
		}

		internal Collection<XmlElement> GetHeaderElements()
		{
			return oobHeaders;
		}

		/// <summary>
		/// Gets the URI of the actor receiving the message.
		/// </summary>
		public Uri Actor 
		{
			get
			{
				return actor;
			}
		}

		internal void SetActor(Uri uri) 
		{
			if (uri == null) 
			{
				throw new ArgumentNullException("uri");
			}
			actor = uri;
		}

		/// <summary>
		/// Gets the Addressing information in the request.
		/// </summary>
		public AddressingHeaders Addressing
		{
			get
			{
				return addressing;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				else
				{
					addressing = value;
				} 
			}
		}

		/// <summary>
		/// Adds an entry with the specified key and value to the <see cref="SoapContext"/>.
		/// </summary>
		/// <param name="key">The key of the entry to add.</param>
		/// <param name="value">The value of the entry to add. The value can be <see langword="null"/>.</param>
		public void Add(string key, object value) 
		{
			if (key == null) 
			{
				throw new ArgumentNullException("key");
			}
			Items.Add(key, value);
		}

		/// <summary>
		/// Gets the <see cref="ISoapChannel"/> associated with the SOAP message.
		/// </summary>
		public ISoapChannel Channel 
		{
			get 
			{
				return channel;
			}
			set 
			{
				channel = value;
			}
		}

		/// <summary>
		/// Removes all entries from the <see cref="SoapContext"/>.
		/// </summary>
		public void Clear() 
		{
			object keyObject;
			ArrayList keysToRemove = new ArrayList();

			// Remove all keys from the context
			if (items != null)
			{
				foreach (string key in Items.Keys)
				{
					keyObject = key;
					keysToRemove.Add(keyObject);
				}

				foreach (string keyToRemove in keysToRemove)
				{
					Items.Remove(keyToRemove);
				}
			}
		}

		/// <summary>
		/// Copies all entries from <paramref name="context"/> to the current <see cref="SoapContext"/>.
		/// </summary>
		/// <param name="context">A SoapContext object containing entries to add.</param>
		public void CopyTo(SoapContext context) 
		{
			if (context == null) 
			{
				throw new ArgumentNullException("context");
			}

			context.actor= actor;
			context.contentType = contentType;
			context.isInbound = isInbound;
			context.isPending = isPending;
			context.isOneWay = isOneWay;
			context.isRequest = isRequest;
			context.referrals= Referrals.Clone();
			context.security= Security.Clone();
			context.webRequest = webRequest;
			context.addressing= addressing.Clone();
			context.Addressing.SetMessageID(new MessageID(new Uri("urn:uuid:" + Guid.NewGuid().ToString())));

			Hashtable table = context.items;
			if (items != null)
			{
				if (table == null) 
				{
					table = context.Items;
				}

				foreach (DictionaryEntry item in items)
				{
					table[item.Key] = item.Value;
				}
			}

			context.identityToken = IdentityToken;
			if (messageState != null)
			{
				context.messageState = new StateManager(messageState);
			}
			if (operationState != null) 
			{
				context.operationState = operationState;
			}
			if (sessionState != null)
			{
				context.sessionState = sessionState;
			}
		}

		/// <summary>
		/// Determines whether the <see cref="SoapContext"/> contains a specific key.
		/// </summary>
		/// <param name="key">The key to locate in the <see cref="SoapContext"/>.</param>
		/// <returns><see langword="true"/> if the <see cref="SoapContext"/> contains an entry with the specified key; otherwise, <see langword="false"/>.</returns>
		public bool Contains(string key) 
		{
			if (key == null) 
			{
				throw new ArgumentNullException("key");
			}
			if (items == null) 
			{
				return false;
			}
			return Items.Contains(key);
		}

		/// <summary>
		/// Gets the Content-Type of the SOAP message.
		/// </summary>
		public string ContentType 
		{
			get 
			{
				return contentType;
			}
		}

		internal void SetContentType(string value) 
		{
			if (value == null) 
			{
				throw new ArgumentNullException("value");
			}
			contentType = value;
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="SoapEnvelope"/> property.
		/// </summary>
		public SoapEnvelope Envelope 
		{
			get 
			{
				return soapEnvelope;
			}
			set 
			{
				if (value == null) 
				{
					throw new ArgumentNullException("value");
				}

				soapEnvelope = value;
				soapEnvelope.SetContext(this);
			}
		}

		internal void SetEnvelope(SoapEnvelope envelope) 
		{
			soapEnvelope = envelope;
		}

		/// <summary>
		/// Returns an IDictionaryEnumerator that can iterate through the <see cref="SoapContext"/>.
		/// </summary>
		/// <returns></returns>
		public IDictionaryEnumerator GetEnumerator() 
		{
			return Items.GetEnumerator();
		}

		internal void CopyItemsTo(SoapContext messageInfo)
		{
			if (messageInfo == null)
			{
				throw new ArgumentNullException("messageInfo");
			}

			messageInfo.items = Items;
		}
		/// <summary>
		/// Gets the Identity token for the message.
		/// </summary>
		public SecurityToken IdentityToken 
		{
			get 
			{
				return identityToken as SecurityToken;
			}
			set 
			{
				object oldValue = Interlocked.CompareExchange(ref identityToken, value, null);
				if (oldValue != null )
				{
					if (!oldValue.Equals(value))
					{
						throw new InvalidOperationException(MessageFormatter.GetMessage("MessgeAlreadySigned"));
					}
				}
			}
		}

		/// <summary>
		///    Gets flag, indicating if the message is an inbound or outbound message
		/// </summary>
		public bool IsInbound 
		{
			get 
			{
				return isInbound;
			}
		}

		internal void SetInbound(bool value) 
		{
			isInbound = value;
		}

		internal bool GetPending() 
		{
			return isPending;
		}

		internal void SetPending(bool value) 
		{
			isPending = value;
		}

		/// <summary>
		/// Gets or sets a boolean value indicating whether a one-way transmission is occurring.
		/// </summary>
		public bool IsOneWay 
		{
			get 
			{
				return isOneWay;
			}
			set 
			{
				isOneWay = value;
			}
		}

		/// <summary>
		/// Gets or sets a boolean value indicating whether the <see cref="SoapContext"/> represents an incoming request.
		/// </summary>
		public bool IsRequest 
		{
			get 
			{
				return isRequest;
			}
			set 
			{
				isRequest = value;
			}
		}

		private Hashtable Items 
		{
			get 
			{
				if (items == null) 
				{
					items = new Hashtable();
				}
				return items;
			}
		}

		internal SoapEnvelopeWrapper GetEnvelopeWrapper() 
		{
			return envelopeWrapper;
		}

		internal void SetEnvelopeWrapper(SoapEnvelope soapEnvelope) 
		{
			if (soapEnvelope == null) 
			{
				throw new ArgumentNullException("soapEnvelope");
			}
			envelopeWrapper = new SoapEnvelopeWrapper(soapEnvelope);
		}

		/// <summary>
		/// Gets a boolean value indicating whether this message has been processed by SOAP Filters or Policies.
		/// </summary>
		public bool Processed 
		{
			get 
			{
				return isProcessed;
			}
		}

		internal void SetProcessed(bool value) 
		{
			isProcessed = value;
		}

		/// <summary>
		///    Gets the referral cache for the context
		/// </summary>
		public ReferralCollection Referrals 
		{
			get 
			{
				if (referrals == null) 
				{
					referrals = new ReferralCollection();
				}
				return referrals;
			}
		}

		/// <summary>
		/// Removes the value with the specified key from the <see cref="SoapContext"/>.
		/// </summary>
		/// <param name="key">The key of the entry to remove.</param>
		public void Remove(string key) 
		{
			if (key == null) 
			{
				throw new ArgumentNullException("key");
			}
			Items.Remove(key);
		}

		/// <summary>
		/// Gets the security element of the message.
		/// </summary>
		[Obsolete("SoapContext.Security is obsolete. Consider deriving from SendSecurityFilter or ReceiveSecurityFilter and creating a custom policy assertion that generates these filters.")]
		public Microsoft.Web.Services3.Security.Security Security 
		{
			get 
			{
				if (security == null) 
				{
					security = new Microsoft.Web.Services3.Security.Security();
				}
				return security;
			}
		}

		internal void SetSecurity(Microsoft.Web.Services3.Security.Security security) 
		{
			this.security = security;
		}

		/// <summary>
		/// Gets or sets a <see cref="WebRequest"/> related to the <see cref="SoapContext"/>.
		/// </summary>
		public WebRequest WebRequest 
		{
			get 
			{
				return webRequest;
			}
			set 
			{
				if (value == null) 
				{
					throw new ArgumentNullException("value");
				}

				webRequest = value;
			}
		}

		/// <summary>
		/// Gets or sets the state of an individual message.
		/// </summary>
		public StateManager MessageState 
		{
			get
			{
				if (messageState == null)
				{
					messageState = new StateManager();
				}
				return messageState;
			}
			set
			{
				messageState = value;
			}
		}

		/// <summary>
		/// Gets or sets the state of an operation or group of messages.
		/// </summary>
		public StateManager OperationState 
		{
			get 
			{
				if (operationState == null) 
				{
					operationState = new StateManager();
				}
				return operationState;
			}
			set
			{
				operationState = value;
			}
		}

		/// <summary>
		/// Gets or sets the state between the client and the <see cref="SoapService"/>.
		/// </summary>
		public StateManager SessionState 
		{
			get
			{
				if (sessionState == null)
				{
					sessionState = new StateManager();
				}
				return sessionState;
			}

			set
			{
				sessionState = value;
			}
		}
	}
}
