/*
 * Holds either an exact URI or a prefix URI, never both at once; each setter refuses a value while
 * the other is set.
 */
using System;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Messaging;

namespace Microsoft.Web.Services3.Referral {
    public class For{
        Uri exact = null;
        Uri prefix = null;

        public Uri Exact {
            get { return exact; }
            set { 
                // To switch from prefix to exact, set Prefix to null first; setting null is always
                // allowed.
                if (value != null && prefix != null)  
                    throw new ArgumentException(MessageFormatter.GetString("ForExactSet"), "value");
                else 
                    exact = value; 
            }
        }

        public Uri Prefix {
            get { return prefix; }
            set { 
                if (value != null && exact != null)  
                    throw new ArgumentException(MessageFormatter.GetString("ForExactSet"), "value");
                else 
                    prefix = value; 
            }
        }
    }
}
