/*
 * Holds a non-negative time to live and a list of Uris that callers fill in place.
 */
using System;

namespace Microsoft.Web.Services3.Referral
{
	public class If
	{
		private long			ttl;
		private UriList			invalidates = new UriList();

		public If()
		{
		}

		public long Ttl
		{
			get{ return ttl; }
			set
			{
				// check for invalid value
				if (value < 0)
					throw new ArgumentException(
						LocalizedStrings.GetString(Resources.TTLCannotBeNegative), 
						Resources.InvalidTTLValue);

				ttl = value;
			}
		}

		public UriList Invalidates
		{
			get{ return invalidates; }
		}
	}
}
