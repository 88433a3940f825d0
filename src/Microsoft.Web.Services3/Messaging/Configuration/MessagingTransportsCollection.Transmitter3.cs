namespace Microsoft.Web.Services3.Messaging.Configuration
{
	using System.Configuration;

	/// <summary>
	/// Collection for the <see cref="MessagingTransportConfiguration"/> elements.
	/// </summary>
	public class MessagingTransportsCollection : ConfigurationElementCollection
	{
		

		/// <summary>
		/// Creates a new instance of the <see cref="MessagingTransportConfiguration"/> class.
		/// </summary>
		/// <returns>
		/// A new instance of the <see cref="MessagingTransportConfiguration"/> class.
		/// </returns>
		protected override ConfigurationElement CreateNewElement()
		{
			return new MessagingTransportConfiguration();
		}


		/// <summary>
		/// Returns the key for a given configuration element.
		/// </summary>
		/// <remarks>
		/// The key used for a <see cref="MessagingTransportConfiguration"/> element is 
		/// the "scheme" attribute.
		/// </remarks>
		/// <param name="element">A <see cref="MessagingTransportConfiguration"/> element.</param>
		/// <returns>The value used as a key for the element.</returns>
		protected override object GetElementKey(ConfigurationElement element)
		{
			// The scheme is the key, so entries are unique per scheme text, compared
			// case-sensitively.
			return ((MessagingTransportConfiguration)element).GetScheme();
		}

		/// <summary>
		/// Determines if adding an element with an existing key throws an error.
		/// </summary>
		/// <remarks>
		/// Adding a second element with the same scheme does not throw an error.
		/// </remarks>
		protected override bool ThrowOnDuplicate 
		{
			// Returning false means a second entry for a scheme that already exists does not raise
			// an error.
			get {return false;}
		}

	
		
		/// <summary>
		/// Adds a Transport to the collection.
		/// </summary>
		/// <param name="element">A <see cref="MessagingTransportConfiguration"/> element.</param>
		public void Add(MessagingTransportConfiguration element)
		{
			this.BaseAdd(element);
		}



		internal ISoapTransport FindTransport(string scheme)
		{
			// The search stops at the first entry whose scheme matches. If that entry has no
			// transport, null is returned and later entries are not tried.
			foreach(MessagingTransportConfiguration config in this)
			{
				if (config.GetScheme() == scheme)
				{
					ISoapTransport transport = config.GetSoapTransport();
					if (transport != null)
					{
						return transport;
					}
					else
					{
						break;
					}
				}
			}
			return null;
		}
	}
}
