/*
 * Supplies policy assertions that attach security-header filters to SOAP messages in each
 * direction. Both nested assertions are fetched through lazily created single instances. Each
 * wraps a SecurityHeaderProcessor for client and service input and a SecurityHeaderFilter for
 * client and service output. SoapFilterAdapter turns either handler into a SoapFilter whose
 * ProcessMessage applies it to the envelope and lets processing continue.
 */
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;

sealed class FilterPolicy : Policy
{
    sealed class DefaultFilterAssertion : PolicyAssertion
    {
        /// <summary>
        /// Created on the first GetInstance call and returned on every later call.
        /// </summary>
        static DefaultFilterAssertion _instance;

        public static DefaultFilterAssertion GetInstance()
        {
            if (_instance == null) _instance = new DefaultFilterAssertion();
            return _instance;
        }

        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            // A new handler and adapter are built on each call, so filters share no handler state.
            return new SoapFilterAdapter(new SecurityHeaderProcessor());
        }
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderFilter());
        }
        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderProcessor());
        }
        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderFilter());
        }
    }

    sealed class SoapFilterAdapter : SoapFilter
    {
        /// <summary>
        /// Exactly one of these two is set, chosen by which constructor ran; the other stays null.
        /// </summary>
        private SoapEnvelopeProcessor _input;
        private SoapEnvelopeAttributeWriter _output;

        public SoapFilterAdapter(SoapEnvelopeAttributeWriter handler)
        {
            _output = handler;
        }

        public SoapFilterAdapter(SoapEnvelopeProcessor handler)
        {
            _input = handler;
        }

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // Input handlers process the incoming envelope; otherwise the output handler is
            // applied to it. Either way the result is Continue.
            if (_input != null)
                _input.ProcessRequest(envelope);
            else
                _output.ApplyToEnvelope(envelope);

            return SoapFilterResult.Continue;
        }
    }

    sealed class AlternateFilterAssertion : PolicyAssertion
    {
        static AlternateFilterAssertion _instance;

        public static AlternateFilterAssertion GetInstance()
        {
            if (_instance == null) _instance = new AlternateFilterAssertion();
            return _instance;
        }

        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderProcessor());
        }
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderFilter());
        }
        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderProcessor());
        }
        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return new SoapFilterAdapter(new SecurityHeaderFilter());
        }
    }
}
