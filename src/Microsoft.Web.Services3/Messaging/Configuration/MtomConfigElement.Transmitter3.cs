using System.Configuration;

namespace Microsoft.Web.Services3.Messaging.Configuration
{
	/// <summary>
	///		Represents a WSE configuration MTOM element.
	/// </summary>
	public class MtomConfigElement : ConfigurationElement
	{
		/// <summary>
		/// Defines the configuration property for the "sendMode" attribute.
		/// </summary>
		private ConfigurationProperty sendMode = new ConfigurationProperty("sendMode", typeof(MtomSendMode), 
			MtomSendMode.Off, new System.ComponentModel.EnumConverter(typeof(MtomSendMode)), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "mode" attribute.
		/// </summary>
		private ConfigurationProperty mode = new ConfigurationProperty("mode", typeof(MtomReceiveMode), 
			MtomReceiveMode.Optional, new System.ComponentModel.EnumConverter(typeof(MtomReceiveMode)), null, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "requireSoapEnvelopeFirst" attribute.
		/// </summary>
		private ConfigurationProperty requireSoapEnvelopeFirst = 
			new ConfigurationProperty("requireSoapEnvelopeFirst", typeof(bool), true, ConfigurationPropertyOptions.None);
		/// <summary>
		/// Defines the configuration property for the "maxMimeParts" attribute.
		/// </summary>
		private ConfigurationProperty maxMimeParts = 
			new ConfigurationProperty("maxMimeParts", typeof(int), 64, ConfigurationPropertyOptions.None);
		
		/// <summary>
		/// Defines the configuration property collection for the configuration.
		/// </summary>
		private ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();
		
		/// <summary> 
		/// Initializes the configuration, with the required sub elements.
		/// </summary>
		public MtomConfigElement()
		{
			// These defaults apply when an attribute is omitted: sendMode Off, mode Optional,
			// requireSoapEnvelopeFirst true, and maxMimeParts 64.
			this.properties.Add(this.sendMode);
			this.properties.Add(this.mode);
			this.properties.Add(this.requireSoapEnvelopeFirst);
			this.properties.Add(this.maxMimeParts);
		}

		/// <summary>
		/// Defines the properties collection for this <see cref="ConfigurationElement"/>.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get {return this.properties;}
		}

		/// <summary>
		/// Gets the <see cref="MtomReceiveMode"/> value of the "mode" attribute.
		/// </summary>
		internal MtomReceiveMode GetReceiveMode()
		{
			// The EnumConverter turns the attribute text into an MtomReceiveMode while the file is
			// read. A name that is not a member therefore fails at load time, not here.
			return (MtomReceiveMode)this[this.mode];
		}

		/// <summary>
		/// Gets the <see cref="MtomSendMode"/> value of the "sendMode" attribute.
		/// </summary>
		internal MtomSendMode GetSendMode()
		{
			// Like "mode", "sendMode" is parsed by its EnumConverter while the file is read.
			return (MtomSendMode)this[this.sendMode];
		}

		/// <summary>
		/// Gets the <see langword="bool"/> value of the "requireSoapEnvelopeFirst" attribute.
		/// </summary>
		internal bool GetRequireSoapEnvelopeFirst()
		{
			return (bool)this[this.requireSoapEnvelopeFirst];
		}

		/// <summary>
		/// Gets the <see langword="int"/> value of the "maxMimeParts" attribute.
		/// </summary>
		internal int GetMaxMimeParts()
		{
			// No range is enforced, so zero or a negative configured value is returned as it
			// stands.
			return (int)this[this.maxMimeParts];
		}
	}
}
