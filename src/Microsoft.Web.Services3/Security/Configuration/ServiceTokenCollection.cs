using System;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace Microsoft.Web.Services3.Security.Configuration
{
	/// <summary>
	/// A colleciton of "service tokens" corresponding to endpoints
	/// </summary>
	public class ServiceTokenCollection : ConfigurationElementCollection
	{
		/// <summary>
		/// Adds a config element to the collection
		/// </summary>
		/// <param name="element">The element to be added</param>
		public void Add(ConfigurationElement element)
		{
			// Rejected here so the caller gets ArgumentNullException before BaseAdd is reached.
			if (element == null)
			{
				throw new ArgumentNullException(ResourceStrings.GetString(862037454));
			}
			this.BaseAdd(element);
		}

		/// <summary>
		/// Creates a new ServiceTokenConfiguration element for the collection
		/// </summary>
		/// <returns>new ServiceTokenConfiguration element</returns>
		protected override ConfigurationElement CreateNewElement()
		{
			return new ServiceTokenConfiguration();
		}

		/// <summary>
		/// Gets or sets a bool indicating if an exception should be thrown if a duplicate element is added
		/// </summary>
		/// <value>Returns false always, since addition of duplicate elements does not cause a problem</value>
		protected override bool ThrowOnDuplicate
		{
			// Entries with the same appliesTo key are accepted without an exception.
			get { return false; }
		}

		/// <summary>
		/// Finds and returns the key for a given element
		/// </summary>
		/// <param name="element">The element whose key is to be determined</param>
		/// <returns>The key of the element if successful, else throws an ArgumentNullException</returns>
		protected override Object GetElementKey(ConfigurationElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException(ResourceStrings.GetString(862037454));
			}
			// Entries are keyed by appliesTo. An element of any other type fails this cast with
			// InvalidCastException.
			return ((ServiceTokenConfiguration)element).GetAppliesTo();
		}
	}
}
