/*
 * Wraps one For target, created with the query and never replaced.
 */
namespace Microsoft.Web.Services3.Referral
{
	public class Query
	{
		private For target = new For();	

		public Query()
		{
		}

		public For For
		{
			get{ return target; }
		}
	}
}
