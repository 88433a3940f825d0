/*
 * Holds a reference address that must have no fragment; null is allowed and clears it.
 */
using System;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3.Referral {
    public class Desc {
        Uri  refAddr = null;

        public Uri RefAddr {
            get { return refAddr; }
            set { 
                // Null skips the fragment check, so only non-null URIs with a fragment are
                // rejected.
                if (value != null && !UriHelper.IsFragmentFree(value))
                    throw new ArgumentException(MessageFormatter.GetString("DescRefAddress"), "value");
                refAddr = value; }
        }
    }
}
