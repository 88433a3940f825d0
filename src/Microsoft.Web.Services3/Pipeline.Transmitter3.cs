using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.Services.Protocols;
using System.Xml;

using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Referral;

namespace Microsoft.Web.Services3
{
	/// <summary>
	/// Contains a set of input SOAP filters and output SOAP filters.
	/// </summary>	
	public class Pipeline
	{
		/// <summary>
		/// Filters run in collection order. Input and output filters are kept in separate lists.
		/// The enumerable constructor drops null entries before they reach either list.
		/// </summary>
		private Collection<SoapFilter>	inputFilters;
		private Collection<SoapFilter>	outputFilters;
		private bool					intermediary;
		/// <summary>
		/// Defaults to the anonymous role. The Actor setter rejects null, so this field is never
		/// null.
		/// </summary>
		private Uri						messageActor = Addressing.WSAddressing.AnonymousRole;

		/// <summary>
		/// Overloaded. Initializes a new instance of the <see cref="Pipeline"/> class.
		/// </summary>
		/// <param name="pipeline">A pipeline to copy from.</param>
		/// <exception cref="ArgumentNullException"><paramref name="pipeline"/> is a null reference (Nothing in Visual Basic).</exception>
		public Pipeline(Pipeline pipeline)
		{
			if (pipeline == null)
				throw new ArgumentNullException("pipeline");
			
			// Collection<T>(IList<T>) wraps the given list rather than copying it, so this
			// pipeline and the source share the same filter lists.
			inputFilters = new Collection<SoapFilter>(pipeline.inputFilters);
			outputFilters = new Collection<SoapFilter>(pipeline.outputFilters);
		}

        /// <summary>
        /// Overloaded. Initializes a new instance of the <see cref="Pipeline"/> class that use the specified inputFilters and outputFilters pipelines.
        /// </summary>
        /// <param name="inputFilters">Collection of soap input filters.</param>
        /// <param name="outputFilters">Collection of soap output filters.</param>
        public Pipeline(IEnumerable<SoapFilter> inputFilters, IEnumerable<SoapFilter> outputFilters)
        {
            // Start from empty collections so a null argument gives an empty filter list rather
            // than a null field. Null entries are skipped so the processing loops never call a
            // null filter.
            this.inputFilters = new Collection<SoapFilter>();
            this.outputFilters = new Collection<SoapFilter>();

            if (inputFilters != null)
            {
                foreach(SoapFilter filter in inputFilters)
                {
                    if (filter == null)
                        continue;
                    this.inputFilters.Add(filter);
                }
            }
            
            if (outputFilters != null)
            {
                foreach (SoapFilter filter in outputFilters)
                {
                    if (filter == null)
                        continue;
                    this.outputFilters.Add(filter);
                }
            }
        }

        /// <summary>
        /// Gets an output behavior of the specified type from the pipeline currently in use for processing the current message.
        /// </summary>
        /// <typeparam name="T">Type of behavior to get.</typeparam>
        /// <returns>The behavior requested, from the pipeline to processing, or a null reference (Nothing in Visual Basic) if there is none of the specified type.</returns>
        public T GetOutputBehavior<T>() where T : class
        {
            // Returns the behavior from the first output filter, in order, that supplies one.
            // Returns null if none does or the list is empty.
            T behavior = null;
            foreach (SoapFilter filter in outputFilters)
            {
                behavior = filter.GetBehavior<T>();
                if (behavior != null)
                    break;
            }
            return behavior;
        }

        /// <summary>
        /// Gets an input behavior of the specified type from the pipeline currently in use for processing the current message.
        /// </summary>
        /// <typeparam name="T">Type of behavior to get.</typeparam>
        /// <returns>The behavior requested, from the pipeline to processing, or a null reference (Nothing in Visual Basic) if there is none of the specified type.</returns>
        public T GetInputBehavior<T>() where T : class
        {
            // Returns the behavior from the first input filter, in order, that supplies one.
            // Returns null if none does or the list is empty.
            T behavior = null;
            foreach (SoapFilter filter in inputFilters)
            {
                behavior = filter.GetBehavior<T>();
                if (behavior != null)
                    break;
            }
            return behavior;
        }

        /// <summary>
        /// Gets or sets role this node assumes in the role property of a message.
        /// </summary>
        /// <exception cref="ArgumentNullException">If set to a null reference (Nothing in Visual Basic).</exception>
        public Uri Actor
        {
            get { return messageActor; }
            set 
            {
                // Null is rejected because this value is copied into every message context's
                // ActorRole.
                if (value == null)
                    throw new ArgumentNullException("value");
                messageActor = value; 
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the current node is an intermediary in the message path.
        /// </summary>
        /// <value>
        /// true if the current node is an intermediary in the message path; otherwise, false.
        /// </value>
        public bool IsIntermediary
        {
            // When true, input processing leaves the Processed flags clear and keeps the
            // addressing headers, and output processing does not add addressing headers or the
            // actor attribute.
            get { return intermediary; }
            set { intermediary = value; }
        }

        /// <summary>
        /// Runs the input message through the input filters in the current pipeline.
        /// </summary>
        /// <param name="envelope">The message to process.</param>
		/// <returns>The resulting method to invoke.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="envelope"/> is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="InvalidOperationException">A filter did not return a result.</exception>
		public SoapServerMethod ProcessInputMessage(SoapEnvelope envelope)
		{
			if (envelope == null)
				throw new ArgumentNullException("envelope");

			// Stays null if no input filter names a target method, and the caller then receives
			// null.
			SoapServerMethod soapMethod = null;

			SoapContext oldContext = null;

            string soapTrace = null;
            // The message ID is read before the try so the finally block can label the trace even
            // when processing fails.
            if (envelope.Context.Addressing.MessageID != null)
            {
                soapTrace = envelope.Context.Addressing.MessageID.Value.ToString();
            }

			try
			{
				// do not process the same envelope twice
				if (envelope.Processed || envelope.Context.Processed)
					throw new ArgumentException(LocalizedStrings.GetString(Resources.CannotProcessEnvelopeTwice));

				// set processed flags
				if (!intermediary)
				{
					// Only a final receiver marks the envelope processed. An intermediary leaves
					// the flags clear so the same envelope can still go through
					// ProcessOutputMessage, which rejects processed envelopes.
					envelope.Processed = true;
					envelope.Context.Processed = true;
				}
				
				// setup context to represent the input placed on the pipeline
				envelope.Context.IsInbound = true;
				envelope.Context.IsIntermediary = intermediary;
				envelope.Context.ActorRole = messageActor;
				envelope.Context.Envelope = envelope;

				// set iteration context
				oldContext = SoapContext.Current;
				// Installed before the filter loop so code running inside the filters sees this
				// message's context through SoapContext.Current. The previous value is restored in
				// finally, even when a filter throws.
				SoapContext.Current = envelope.Context;

				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
					SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(null, LocalizedStrings.GetString(Resources.ProcessInputTag), envelope.DocumentElement));
				
				foreach(SoapFilter filter in this.inputFilters)
				{
					if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
						SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
                            null,
                            LocalizedStrings.GetFormattedString(Resources.ProcessingTag, new object[] { filter.GetType().ToString() }), 
                            null));

					// A null result aborts processing with InvalidOperationException instead of
					// being treated as "continue".
					SoapFilterResult next = filter.ProcessMessage(envelope);

					if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
						SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
                            null,
                            LocalizedStrings.GetFormattedString(Resources.CompleteProcessingTag, new object[] { filter.GetType().ToString() }),
                            null));
				
					if (next == null)
						throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.FilterDidNotReturnResult, filter.GetType().ToString()));

					// if we found a target method, update it and continue
					if (next.TargetMethod != null)
					{
						// The first filter that returns a target method ends the loop, so later
						// input filters never see this message.
						soapMethod = next.TargetMethod;

						if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
							SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
								null,
								LocalizedStrings.GetFormattedString(Resources.StopsProcessingTag, new object[] { filter.GetType().ToString() }),
								null));

						break;
					}					
				}
				
				// for intermediaries, the message path never ends...
				if (!intermediary)
                {
					// remove outside addressing headers
					envelope.Context.Addressing.RemoveXml(envelope);
                }
				
				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
				{
					SoapContext.Current.Tags.Add(
						SoapFilter.StartMessageTag(null, LocalizedStrings.GetString(Resources.ProcessInputCompleteTag), envelope.DocumentElement)
						);
				}
			}
			catch(Exception e)
			{
				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
				{
					SoapContext.Current.Tags.Add(
						SoapFilter.StartMessageTag(null, LocalizedStrings.GetFormattedString(Resources.ProcessInputExceptionTag, new object[] { e.Message }), envelope.CreateTextNode(e.StackTrace))
						);
				}

				// A bare throw keeps the original stack trace. The trace entry above is added only
				// when tracing is enabled.
				throw;
			}
			finally 
			{
				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled) 
					ServiceInputTracer.GetInstance().TraceMessage(soapTrace, SoapContext.Current.Tags);

				SoapContext.Current = oldContext;					
			}

			return soapMethod;
		}		
		
        /// <summary>
        /// Runs the output message through the output filters in the current pipeline.
        /// </summary>
        /// <param name="envelope">The message to process.</param>
		/// <returns><see langword="true"/> if all filters successfully processed the message.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="envelope"/> is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="InvalidOperationException">A filter did not return a result.</exception>
		public bool ProcessOutputMessage(SoapEnvelope envelope)
		{
			if (envelope == null)
				throw new ArgumentNullException("envelope");

			// Becomes false only when a filter asks to stop. Failures propagate as exceptions
			// instead.
			bool ret = true;
			SoapContext oldContext = null;

            string soapTrace = null;
            if (envelope.Context.Addressing.MessageID != null)
            {
                soapTrace = envelope.Context.Addressing.MessageID.Value.ToString();
            }

			try
			{
				// do not process the same envelope twice
				if (envelope.Processed || envelope.Context.Processed)
					throw new ArgumentException(LocalizedStrings.GetString(Resources.CannotProcessEnvelopeTwice));

				// set processed flags
				envelope.Processed = true;
				// Unlike input processing, output always sets the Processed flags, even for an
				// intermediary, so an envelope can be sent through an output pipeline only once.
				envelope.Context.Processed = true;

				// setup context to represent the output placed on the pipeline
				envelope.Context.IsInbound = false;
				envelope.Context.IsIntermediary = intermediary;
				envelope.Context.ActorRole = messageActor;

				// start iteration context
				oldContext = SoapContext.Current;
				SoapContext.Current = envelope.Context;

				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
					SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(null, LocalizedStrings.GetString(Resources.ProcessInputTag), envelope.DocumentElement));			

				// add outside addressing headers
				if (!intermediary)
				{
					// Before any filter runs, the envelope gets an actor attribute in the SOAP
					// envelope namespace set to the anonymous role, plus the addressing headers,
					// so every output filter processes a message that already carries them.
					XmlElement s = envelope.Envelope;
					s.SetAttribute(String.Format(CultureInfo.InvariantCulture, Token.Actor, Namespace.Soap.Envelope),
						Addressing.WSAddressing.AnonymousRole.ToString());
					envelope.Context.Addressing.GetXml(envelope);
				}
				                    
				foreach(SoapFilter filter in outputFilters)
				{
					if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
						SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
                            null,
                            LocalizedStrings.GetFormattedString(Resources.ProcessingTag, new object[] { filter.GetType().ToString() }), 
                            null));
					
					SoapFilterResult next = filter.ProcessMessage(envelope);

					if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
						SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
                            null,
                            LocalizedStrings.GetFormattedString(Resources.CompleteProcessingTag, new object[] { filter.GetType().ToString() }),
                            null));
					
					if (next == null)
						throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.FilterDidNotReturnResult, filter.GetType().ToString()));

					// should we stop processing the output message?
					if (next.Stop)
					{
						// The remaining filters are skipped and the caller receives false.
						ret = false;

						if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
							SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(
								null,
								LocalizedStrings.GetFormattedString(Resources.StopsProcessingTag, new object[] { filter.GetType().ToString() }),
								null));
						
						break;
					}
				}
				
				if (ret)
				{
					if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
					{
						SoapContext.Current.Tags.Add(SoapFilter.StartMessageTag(null, LocalizedStrings.GetString(Resources.ProcessInputCompleteTag), envelope.DocumentElement));
					}		
				}
			}
			catch(Exception e)
			{
				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled)
				{
					SoapContext.Current.Tags.Add(
						SoapFilter.StartMessageTag(null, LocalizedStrings.GetFormattedString(Resources.ProcessInputExceptionTag, new object[] { e.Message }), envelope.CreateTextNode(e.StackTrace))
						);
				}
				
				throw;
			}
			finally 
			{
				if (WebServicesConfiguration.DiagnosticsConfiguration.TraceEnabled) 
					ServiceOutputTracer.GetInstance().TraceMessage(soapTrace, SoapContext.Current.Tags);

				SoapContext.Current = oldContext;
			}

			return ret;
		}

		/// <summary>
		/// Helper method to safely create a <see cref="Pipeline"/> for a given <see cref="Type"/> 
		/// according to the <see cref="IPipelineProvider"/> registered for that type.
		/// </summary>
		/// <param name="type">The type to evaluate.</param>
		/// <returns><see cref="Pipeline"/> for the <paramref name="type"/> or null.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is a null reference (Nothing in Visual Basic).</exception>
		public static Pipeline TryCreateForClient(Type type)
		{
			return CreateFromType(type, true);
		}

		/// <summary>
		/// Helper method to safely create a <see cref="Pipeline"/> for a given <see cref="Type"/>
		/// according to the <see cref="IPipelineProvider"/> registered for that type.
		/// </summary>
		/// <param name="type">The type to evaluate.</param>
		/// <returns><see cref="Pipeline"/> for the <paramref name="type"/> or null.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="type"/> is a null reference (Nothing in Visual Basic).</exception>
		public static Pipeline TryCreateForService(Type type)
		{
			return CreateFromType(type, false);
		}

		/// <summary>
		/// Only attributes declared directly on the type are examined (inherit is false), and the
		/// first one implementing IPipelineProvider wins. No provider yields null, but exceptions
		/// thrown by the provider itself still propagate.
		/// </summary>
		private static Pipeline CreateFromType(Type type, bool forClient)
		{
			// sanity
			if (type == null)
				throw new ArgumentNullException("type");
		
			IPipelineProvider provider = null;

			object[] customAttributes = type.GetCustomAttributes(false);
			if (customAttributes != null)
			{
				for(int i=0;i<customAttributes.Length;i++)
				{
					if (customAttributes[i] is IPipelineProvider)
					{
						provider = (IPipelineProvider)customAttributes[i];
						break;
					}
				}
			}

			if (provider == null) 
				return null;
	
			if (forClient) return provider.CreateClientPipeline(new PipelineCreationContext(type));
			else return provider.CreateServicePipeline(new PipelineCreationContext(type));
		}
	}

	/// <summary>
	/// Passes the type that carried the provider attribute on to policy pipeline creation.
	/// </summary>
	public class PipelineCreationContext
	{
		private Type handlerType;

		internal PipelineCreationContext(Type handlerType)
		{
			this.handlerType = handlerType;
		}

		public Type Handler
		{
			get { return handlerType; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PolicyAttribute : Attribute, IPipelineProvider
	{
		private string name;
		private Type type;

		/// <summary>
		/// Exactly one of name and type is set, depending on which constructor ran. The pipeline
		/// methods use the name when it is present.
		/// </summary>
		public PolicyAttribute(Type policyType)
		{
			if (policyType == null)
				throw new ArgumentNullException("policy");
				
			// IsSubclassOf is false for Policy itself, so the type must derive from Policy.
			if (policyType.IsSubclassOf(typeof(Policy)) == false)
				throw new InvalidOperationException(
					LocalizedStrings.GetString(Resources.CannotCreatePolicy)
					);

			this.type = policyType;
		}

		public PolicyAttribute(string policyName)
		{
			if (policyName == null)
				throw new ArgumentNullException("policyName");

			this.name = policyName;
		}

		Pipeline IPipelineProvider.CreateClientPipeline(PipelineCreationContext context)
		{
			Pipeline r;

			// The name is looked up in Policies.Default when a pipeline is created, not when the
			// attribute is built, so an unknown name fails here.
			if (name != null)
			{
				if (Policies.Default.ContainsKey(name) == false)
					throw new InvalidOperationException(LocalizedStrings.GetFormattedString(
						Resources.PolicyNameNotFound, new object[] { name })
						);

				r = Policies.Default[name].CreateClientPipeline(context);
			}
			else
			{
				// A fresh policy instance is created for every pipeline. The type therefore needs
				// a public parameterless constructor.
				Policy policy = (Policy)Activator.CreateInstance(type);
				r = policy.CreateClientPipeline(context);
			}

			return r;
		}

		Pipeline IPipelineProvider.CreateServicePipeline(PipelineCreationContext context)
		{
			Pipeline r;

			if (name != null)
			{
				if (Policies.Default.ContainsKey(name) == false)
					throw new InvalidOperationException(LocalizedStrings.GetFormattedString(
						Resources.PolicyNameNotFound, new object[] { name })
						);

				r = Policies.Default[name].CreateServicePipeline(context);
			}
			else
			{
				Policy policy = (Policy)Activator.CreateInstance(type);
				r = policy.CreateServicePipeline(context);
			}

			return r;
		}

		public string PolicyName
		{
			get{ return name; }
		}

		public Type PolicyType
		{
			get{ return type; }
		}
	}
}
