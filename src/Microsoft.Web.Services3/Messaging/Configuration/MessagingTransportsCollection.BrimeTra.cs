/*
 * Holds the transport entries, keyed by scheme. The configuration system creates each entry
 * through CreateNewElement and identifies it by GetScheme.
 */
namespace Microsoft.Web.Services3.Messaging.Configuration
{
    using System.Configuration;

    public class MessagingTransportsCollection: ConfigurationElementCollection
    {
        
        protected override ConfigurationElement CreateNewElement()
        {
            return new MessagingTransportConfiguration();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((MessagingTransportConfiguration) element).GetScheme();
        }

        /// <summary>
        /// Adding an entry whose scheme is already present does not raise an error.
        /// </summary>
        protected override bool ThrowOnDuplicate
        {
            get { return false; }
        }

        public void Add(MessagingTransportConfiguration element)
        {
            this.BaseAdd(element);
        }

        /// <summary>
        /// Scans the entries in order and returns the cached transport of the first entry whose
        /// scheme is equal under case-sensitive comparison. Returns null when nothing matches.
        /// </summary>
        internal ISoapTransport FindTransport(string scheme)
        {
            MessagingTransportConfiguration option = null;
            foreach (MessagingTransportConfiguration cfg in this)
            {
                if (cfg.GetScheme() == scheme)
                {
                    option = cfg;
                    break;
                }
            }
            if (option != null)
            {
                return option.GetTransportInstance();
            }
            return null;
        }
    }
}
