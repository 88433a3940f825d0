/*
 * Carries a referral collection that starts empty and is filled in place through its getter.
 */
namespace Microsoft.Web.Services3.Referral
{
	public class QueryResponse
	{
		private ReferralCollection	referrals = new ReferralCollection();
		
		public QueryResponse()
		{
		}

		public ReferralCollection Referrals
		{
			get{ return referrals; }
		}
	}
}
