/*
 * Holds a non-negative time-to-live and a list of URIs to invalidate.
 */
using System;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3.Referral {
    public class If {

        long ttl;

        UriList invalidates = new UriList();

        public If() {
        }

        public long Ttl {
            get { return ttl; }
            set { 
                // Zero is accepted; only negative values throw.
                if (value < 0)
                    throw new ArgumentException(MessageFormatter.GetString("IfTTL"), "value");
                ttl = value; 
            }
        }

        public UriList Invalidates {
            get { return invalidates; }
        }
    }
}
