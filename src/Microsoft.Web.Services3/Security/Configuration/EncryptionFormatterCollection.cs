/*
 * Keeps the default set from FormatterCollection unchanged and lets repeated keys through without
 * throwing an error.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
	using Microsoft.Web.Services3;

	public class EncryptionFormatterCollection : FormatterCollection
	{
		protected override void InitializeDefault()
		{
			base.InitializeDefault();
		}

		protected override bool ThrowOnDuplicate
		{
			get { return false; }
		}
	}
}
