/*
 * Holds either an exact Uri or a prefix Uri, never both at once.
 */
using System;

namespace Microsoft.Web.Services3.Referral
{
	public class For
	{
		private Uri exact;
		private Uri prefix;

		public Uri Exact
		{
			get{ return exact; }
			// A non-null Exact throws while Prefix is set, so Prefix must be set to null first.
			// Null is always accepted.
			set
			{ 
				// check for invalid value
				if ((value != null) && (prefix != null))
					throw new ArgumentException(
						LocalizedStrings.GetString(Resources.CannotCruitExactAndPrefix), 
						Resources.InvalidForValue
						);

				exact = value;
			}
		}

		public Uri Prefix
		{
			get{ return prefix; }
			// Mirrors Exact: a non-null Prefix is refused while Exact holds a value.
			set
			{
				// check for invalid value
				if ((value != null) && (exact != null))
					throw new ArgumentException(
						LocalizedStrings.GetString(Resources.CannotCruitExactAndPrefix), 
						Resources.InvalidForValue
						);

				prefix = value;
			}
		}
	}
}
