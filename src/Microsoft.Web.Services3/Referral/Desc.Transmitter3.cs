/*
 * Holds a reference address that may be null but must otherwise be absolute.
 */
using System;

namespace Microsoft.Web.Services3.Referral
{
	public class Desc
	{
		private Uri refAddr;

		public Uri RefAddr
		{
			get{ return refAddr; }
			// Null clears the address. A relative Uri throws ArgumentException and keeps the old
			// value.
			set
			{
				// check for invalid value
				if ((value != null) && !UriUtility.IsAbsolute(value))
					throw new ArgumentException(
						LocalizedStrings.GetString(Resources.RefAddressMustBeAbsolute),
						Resources.InvalidRefAddressValue);

				refAddr = value;
			}
		}
	}
}
