namespace Microsoft.Web.Services3.Referral {
    /// <summary>
    /// Query type for ref:query message.
    /// </summary>
    public class Query {
        /// <summary>
        /// Always non-null; callers set Exact or Prefix on this instance.
        /// </summary>
        private For forEntity = new For();

        public Query() {
        }

        /// <summary>
        /// The For entity pointed to by ref:query.
        /// </summary>
        public For For {
            get { return forEntity; }
        }
    }
}
