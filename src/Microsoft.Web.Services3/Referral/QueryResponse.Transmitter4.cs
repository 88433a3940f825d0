namespace Microsoft.Web.Services3.Referral {
    /// <summary>
    /// Referrals returned by a ref:query.
    /// </summary>
    public class QueryResponse {
        /// <summary>
        /// Always non-null; callers add referrals to this collection rather than replacing it.
        /// </summary>
        private ReferralCollection referrals = new ReferralCollection();

        public QueryResponse() {
        }

        /// <summary>
        /// The referrals returned from a ref:query.
        /// </summary>
        public ReferralCollection Referrals {
            get { return referrals; }
        }
    }
}
