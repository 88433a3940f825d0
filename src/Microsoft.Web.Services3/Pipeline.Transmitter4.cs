/*
 * Runs a SOAP envelope through an ordered list of input or output filters, and builds such
 * pipelines from a provider attribute found on a type. Each processing method first marks the
 * envelope and its context. It then installs that context as SoapContext.Current while the filters
 * run, and restores the earlier current context in a finally block. When diagnostics tracing is
 * on, entry, exit and exception records collect in the current context's header elements and are
 * flushed to the diagnostics log under the message ID. The intermediary flag decides whether
 * WS-Addressing headers are stripped on input, written on output, and whether the context is
 * marked pending.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Configuration;

namespace Microsoft.Web.Services3 {
    public class Pipeline
    {
        /// <summary>
        /// Filters run in collection order; input filters stop at the first one that names a target
        /// method, and output filters stop at the first that asks to stop.
        /// </summary>
        Collection<SoapFilter> inputFilters;
        Collection<SoapFilter>  outputFilters;

        /// <summary>
        /// False means this node is the ultimate receiver or the initial sender, so it owns the
        /// envelope and its addressing headers.
        /// </summary>
        bool isIntermediary = false;

        /// <summary>
        /// Stamped onto every processed context; starts as the anonymous role and can never be set
        /// to null.
        /// </summary>
        Uri actor = WSAddressing.AnonymousRole;

        /// <summary>
        /// Only the filter lists come from the source pipeline; Actor and IsIntermediary start
        /// again at their field defaults.
        /// </summary>
        public Pipeline(Pipeline pipeline)
        {
            if (pipeline == null)
                throw new ArgumentNullException("pipeline");

            // Collection<T> built from an IList wraps that list instead of copying it, so a filter
            // added to or removed from either pipeline shows up in both.
            this.inputFilters = new Collection<SoapFilter>(pipeline.inputFilters);
            this.outputFilters = new Collection<SoapFilter>(pipeline.outputFilters);
        }

        /// <summary>
        /// A null sequence yields an empty list, and null entries are dropped, so the processing
        /// loops never meet a null filter.
        /// </summary>
        public Pipeline(IEnumerable<SoapFilter> inputFilters, IEnumerable<SoapFilter> outputFilters)
        {
            this.inputFilters = new Collection<SoapFilter>();
            this.outputFilters = new Collection<SoapFilter>();

            if (inputFilters != null)
            {
                foreach (SoapFilter filter in inputFilters)
                {
                    if (filter != null)
                        this.inputFilters.Add(filter);
                }
            }

            if (outputFilters != null)
            {
                foreach (SoapFilter filter in outputFilters)
                {
                    if (filter != null)
                        this.outputFilters.Add(filter);
                }
            }
        }

        /// <summary>
        /// Asks each output filter in order and returns the first non-null behavior of type T. For
        /// example, if filter A gives null and filter B gives x, the result is x. It is null when
        /// no filter has one or the list is empty.
        /// </summary>
        public T GetOutputBehavior<T>() where T : class
        {
            SoapFilter filter = null;
            T result = null;

            foreach (SoapFilter f in outputFilters)
            {
                filter = f;

                // Once a filter returns non-null, the loop breaks, so later filters are never
                // asked.
                T output = filter.GetBehavior<T>();

                result = output;

                if (result != null)
                    break;
            }

            return result;
        }

        /// <summary>
        /// Same first-match search as GetOutputBehavior, run over the input filters.
        /// </summary>
        public T GetInputBehavior<T>() where T : class
        {
            SoapFilter filter = null;
            T result = null;

            foreach (SoapFilter f in inputFilters)
            {
                filter = f;

                T input = filter.GetBehavior<T>();

                result = input;

                if (result != null)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Intermediaries are a class of active recipients where a SOAP message passes through one 
        /// or more nodes while traveling from the initial sender to the ultimate receiver. These 
        /// intermediaries are similar to a proxy server (proxy is a software agent that acts on 
        /// behalf of another SOAP node) in the HTTP world in that they both receive a message and 
        /// pass it along another node. Unlike an HTTP proxy that doesn't change the semantics of 
        /// the message, an  intermediary can alter the message to add new information or remove 
        /// information before passing it along to the next SOAP node.
        /// </summary>
        public System.Uri Actor
        {
            get 
            {
                return actor;
            }
            
            // A null actor is rejected here because both processing methods pass it straight to
            // the context.
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("value");

                this.actor = value;
            }
        }

        /// <summary>
        /// Intermidearies may or may present in a client server communication.
        /// Default value for Intermediaries is false.
        /// </summary>
        public bool IsIntermediary
        {
            get { return isIntermediary; }
            set { isIntermediary = value; }
        }

        /// <summary>
        /// Returns the target method chosen by the first input filter that sets one, or null if
        /// every filter passes. Throws if the envelope or its context was already processed, or if
        /// any filter returns a null result.
        /// </summary>
        public SoapServerMethod ProcessInputMessage(SoapEnvelope envelope)
        {
            if ( envelope == null )
                throw new ArgumentNullException("envelope");

            SoapServerMethod method = null;

            SoapContext previous = null;

            string correlationId = null;
            // The message ID, if present, becomes the correlation key for the diagnostics log
            // entries written in finally; without one the entries go in under null.
            if (envelope.Context.Addressing.MessageID != null)
            {
                correlationId = envelope.Context.Addressing.MessageID.Value.ToString();
            }

            try 
            {
                // Throw if the context was already processed.
                if ( envelope.Processed || envelope.Context.Processed )
                    throw new ArgumentException(MessageFormatter.GetString("MessageAlreadyProcessed"));
                
                // We aren't an intermediary so lets take the responsibility for processing this
                if ( !this.isIntermediary ) 
                {
                    // An intermediary leaves both flags clear, so the same envelope can later pass
                    // through another pipeline without tripping the already-processed check.
                    envelope.SetProcessed(true);
                    envelope.Context.SetProcessed(true);
                }

                // Marks the context as inbound; ProcessOutputMessage sets false here.
                envelope.Context.SetInbound(true);
                             
                // Pending is true only on an intermediary, for which this pipeline is not the
                // message's final processor.
                envelope.Context.SetPending(this.isIntermediary);
                envelope.Context.SetActor(this.actor);
                envelope.Context.SetEnvelopeWrapper(envelope);

                // Saves the caller's current context so the finally block can put it back even
                // when a filter throws.
                previous = SoapContext.Current;
                SoapContext.Current = envelope.Context;

                if ( WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled )
                    SoapContext.Current.GetHeaderElements().Add( SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineInputEnvelopeXmlEventSink"), envelope.DocumentElement ) );

                // Filters run in list order with the envelope's context as current, so any filter
                // reading SoapContext.Current sees this message.
                foreach ( SoapFilter filter in this.inputFilters )
                {
                    if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                        SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineFilterEnterTraceEventSink", filter.GetType().ToString()), null));
 
                    SoapFilterResult result = filter.ProcessMessage( envelope );

                    if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                        SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineFilterExitTraceEventSink", filter.GetType().ToString()), null));

                    // A null result is treated as a broken filter and aborts the whole run through
                    // the catch block below.
                    if ( result == null )
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "InvalidFilterResult", filter.GetType().ToString()));

                    // A non-null target method means this filter accepted the message; the
                    // remaining filters are skipped.
                    if ( result.TargetMethod != null ) 
                    {
                        method = result.TargetMethod;

                        if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                        {
                            SoapContext.Current.GetHeaderElements().Add( SoapFilter.CreateTraceEntry( null, MessageFormatter.GetString("FilterAcceptedMessageTraceEventSink", filter.GetType().ToString()), null ) );
                        }

                        break;
                    }
                } // foreach filter in inputFilters

                // remove WS-Addressing if we are the ultimate recipient
                if ( !this.isIntermediary ) 
                    envelope.Context.Addressing.RemoveXml( envelope );

                // Records the envelope again after filtering and addressing removal, to set beside
                // the entry taken before the filters ran.
                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapContext.Current.GetHeaderElements().Add( SoapFilter.CreateTraceEntry( null, MessageFormatter.GetString("PipelineInputEnvelopeXmlEventSinkCompleted"), envelope.DocumentElement ) );
            }
            catch ( Exception ex ) 
            {
                // Traces the message and stack trace, then rethrows unchanged; the finally block
                // still flushes the log and restores the context.
                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapContext.Current.GetHeaderElements().Add( SoapFilter.CreateTraceEntry( null, MessageFormatter.GetString("PipelineExceptionEventSink", ex.Message), envelope.CreateTextNode(ex.StackTrace)));

                throw;
            }
            finally 
            {
                // Flushes every trace entry gathered for this message, whether the run succeeded
                // or threw.
                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapDiagnosticsLog.GetInstance().AppendEntries(correlationId, SoapContext.Current.GetHeaderElements());

                // Restores the caller's context, so nested or successive calls do not leak this
                // message's context.
                SoapContext.Current = previous;
            }
            // Null here means no input filter claimed the message.
            return method;
        }

        /// <summary>
        /// Returns true when every output filter ran, or false as soon as one asks to stop. Unlike
        /// the input path, it marks the envelope processed on intermediaries as well.
        /// </summary>
        public bool ProcessOutputMessage(SoapEnvelope envelope)
        {
            if ( envelope == null )
                throw new ArgumentNullException("envelope");

            SoapContext previous = null;

            bool keepProcessing = true;

            string correlationId = null;
            if (envelope.Context.Addressing.MessageID != null)
            {
                correlationId = envelope.Context.Addressing.MessageID.Value.ToString();
            }

            try 
            {
                if ( envelope.Processed || envelope.Context.Processed )
                    throw new ArgumentException(MessageFormatter.GetString("MessageAlreadyProcessed"));

                // Set before the filters run, so a second call with the same envelope fails the
                // check above.
                envelope.SetProcessed(true);
                envelope.Context.SetProcessed(true);
                envelope.Context.SetInbound(false);
                // As on input, pending follows the intermediary flag; inbound is false for
                // outgoing messages.
                envelope.Context.SetPending(this.isIntermediary);
                envelope.Context.SetActor(this.actor);
                
                previous = SoapContext.Current;
                SoapContext.Current = envelope.Context;

                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineInputEnvelopeXmlEventSink"), envelope.DocumentElement));

                // Adding Addressing part
                if ( !this.isIntermediary ) {
                    // On an end node, declares the WS-Addressing prefix on the envelope element
                    // and writes the addressing headers. Both happen before the filters, so they
                    // process an envelope that already holds those headers.
                    envelope.Envelope.SetAttribute( string.Format(CultureInfo.InvariantCulture, "xmlns:{0}", WSAddressing.Prefix), WSAddressing.Namespace );
                    envelope.Context.Addressing.GetXml( envelope );
                }

                // Stops at the first filter whose result has Stop set; filters after it do not
                // touch the envelope.
                foreach ( SoapFilter filter in this.outputFilters )
                {
                    if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                        SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineFilterEnterTraceEventSink", filter.GetType().ToString()), null));

                    SoapFilterResult result = filter.ProcessMessage( envelope );

                    if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                        SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineFilterExitTraceEventSink", filter.GetType().ToString()), null));

                    if ( result == null )
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "InvalidFilterResult", filter.GetType().ToString()));
            
                    // A stop is traced as the filter accepting the message, and makes the method
                    // return false.
                    if ( result.Stop ) {
                        keepProcessing = false;

                        if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                            SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("FilterAcceptedMessageTraceEventSink", filter.GetType().ToString()), null));
 
                        break;
                    }
                }

                // The completion trace is written only when no filter stopped processing.
                if (keepProcessing && WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineInputEnvelopeXmlEventSinkCompleted"), envelope.DocumentElement));

            }
            catch ( Exception ex ) {
                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapContext.Current.GetHeaderElements().Add(SoapFilter.CreateTraceEntry(null, MessageFormatter.GetString("PipelineExceptionEventSink", ex.Message), envelope.CreateTextNode(ex.StackTrace)));

                throw;
            }
            finally 
            {
                if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
                    SoapDiagnosticsLog.GetInstance().AppendEntries(correlationId, SoapContext.Current.GetHeaderElements());

                SoapContext.Current = previous;
            }
            // True only if the loop went through every output filter without a stop.
            return keepProcessing;
        }

        /// <summary>
        /// Returns null when the type carries no pipeline provider attribute; otherwise returns the
        /// provider's client pipeline.
        /// </summary>
        public static Pipeline TryCreateForClient(Type type)
        {
           return Create(type, true);
        }

        /// <summary>
        /// Service-side counterpart of TryCreateForClient, with the same null result when no
        /// provider is found.
        /// </summary>
        public static Pipeline TryCreateForService(Type type)
        {
            return Create(type, false);
        }

        /// <summary>
        /// Finds the first attribute declared on the type that implements IPipelineProvider, and
        /// asks it for a client or service pipeline. The client flag chooses which one.
        /// </summary>
        static Pipeline Create(Type type, bool client)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            IPipelineProvider provider = null;

            // Passing false means attributes inherited from base classes are not considered.
            object[] attrs = type.GetCustomAttributes(false);

            if (attrs != null)
            {
                // Only the first provider found is used; any further provider attributes are
                // ignored.
                for (int i = 0; i < attrs.Length; i++)
                {
                    if (attrs[i] is IPipelineProvider)
                    {
                        provider = (IPipelineProvider)attrs[i];
                        break;
                    }
                }
            }

            // No provider is not an error here; callers get null and must handle it.
            if (provider == null)
                return null;

            // Each call builds a new creation context that carries the type, so the provider can
            // inspect the handler it is building for.
            if (client)
                return provider.CreateClientPipeline(new PipelineCreationContext(type));
            else
                return provider.CreateServicePipeline(new PipelineCreationContext(type));
        }
    }
}
