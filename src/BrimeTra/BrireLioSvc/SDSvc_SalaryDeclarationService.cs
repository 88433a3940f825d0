/*
 * Acts as a SOAP client proxy for a salary declaration web service, built on the
 * WebServicesClientProtocol base so that each call travels as a document/literal wrapped SOAP
 * message. Each operation method packs its inputs into an object array and hands it to Invoke,
 * then unpacks the response array. In that array index 0 holds the ResponseContext and later
 * indexes hold the out values in declaration order. Declarations and contract synchronizations can
 * be sent as one blocking call or as a deferred job: the deferred call returns a JobKey, and the
 * caller passes that key to the matching GetStatus method to read PlausibilityState and
 * JobFinished. Async variants create one SendOrPostCallback per operation on first use, start the
 * call with InvokeAsync, and relay the completion to a public event.
 */
namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseCustomerIdentificationMultiType))]
    public partial class SalaryDeclarationService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// Completion delegate for DeclareSalaryDeferredAsync. It stays null until the first async
        /// call, and that same instance is then reused for every later call on this proxy.
        /// </summary>
        private System.Threading.SendOrPostCallback DeclareSalaryDeferredOperationCompleted;
        
        /// <summary>
        /// Completion delegate for GetStatusFromDeclareSalaryDeferredAsync, created on first use
        /// and reused in the same way.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStatusFromDeclareSalaryDeferredOperationCompleted;
        
        /// <summary>
        /// Completion delegate for GetContributionsFromDeclareSalaryAsync, created on first use and
        /// reused.
        /// </summary>
        private System.Threading.SendOrPostCallback GetContributionsFromDeclareSalaryOperationCompleted;
        
        /// <summary>
        /// Completion delegate for SynchronizeContractDeferredAsync, created on first use and
        /// reused.
        /// </summary>
        private System.Threading.SendOrPostCallback SynchronizeContractDeferredOperationCompleted;
        
        /// <summary>
        /// Completion delegate for GetStatusFromSynchronizeContractDeferredAsync, created on first
        /// use and reused.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStatusFromSynchronizeContractDeferredOperationCompleted;
        
        /// <summary>
        /// Raised when an async DeclareSalaryDeferred call ends, whether it succeeded, failed or
        /// was cancelled. The args carry the raw result array, the error, the cancel flag and the
        /// caller's userState.
        /// </summary>
        public event DeclareSalaryDeferredCompletedEventHandler DeclareSalaryDeferredCompleted;
        
        /// <summary>
        /// Raised when an async status poll for a deferred declaration ends. If nobody subscribes,
        /// the outcome of that poll is not observable.
        /// </summary>
        public event GetStatusFromDeclareSalaryDeferredCompletedEventHandler GetStatusFromDeclareSalaryDeferredCompleted;
        
        /// <summary>
        /// Raised when an async contributions query ends, carrying the raw results in the same
        /// layout as the blocking call.
        /// </summary>
        public event GetContributionsFromDeclareSalaryCompletedEventHandler GetContributionsFromDeclareSalaryCompleted;
        
        /// <summary>
        /// Raised when an async deferred contract synchronization ends; its results include the
        /// JobKey needed for later status polls.
        /// </summary>
        public event SynchronizeContractDeferredCompletedEventHandler SynchronizeContractDeferredCompleted;
        
        /// <summary>
        /// Raised when an async status poll for a deferred contract synchronization ends.
        /// </summary>
        public event GetStatusFromSynchronizeContractDeferredCompletedEventHandler GetStatusFromSynchronizeContractDeferredCompleted;
        
        /// <summary>
        /// Sends a salary declaration in one blocking call, and the plausibility state and finished
        /// flag come back in the same response. MessageName gives the method the distinct name
        /// DeclareSalary1, while RequestElementName keeps the wire element as DeclareSalary. Invoke
        /// is therefore called with DeclareSalary1, the name under which this method's SOAP
        /// metadata is registered.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="DeclareSalary1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="DeclareSalary", ResponseElementName="DeclareSalaryResponse", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            // The array order must follow the parameter order of the signature, because each slot
            // is matched to the parameter at the same position when the wrapped request is
            // written.
            object[] results = this.Invoke("DeclareSalary1", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            // In the response array, index 0 is the return value and out parameters follow in
            // signature order, so PlausibilityState sits at 1 and JobFinished at 2. The casts are
            // unchecked and throw InvalidCastException if a slot holds another type.
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }

        /// <summary>
        /// Starts a declaration as a deferred job instead of waiting for the result. Besides the
        /// ResponseContext only a job key comes back; the plausibility outcome is read later by
        /// passing that key to GetStatusFromDeclareSalaryDeferred. No MessageName is set, so the
        /// method name itself is the message name given to Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalaryDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("DeclareSalaryDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            // results[1] is the JobKey. Keep it, because it is the only handle this proxy offers
            // for asking about the job later.
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }

        /// <summary>
        /// Overload that forwards a null userState, so handlers see a null UserState in the
        /// completed event args.
        /// </summary>
        public void DeclareSalaryDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.DeclareSalaryDeferredAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        /// <summary>
        /// Starts the deferred declaration without blocking, with the arguments in the same order
        /// as the synchronous DeclareSalaryDeferred. The outcome reaches callers only through the
        /// DeclareSalaryDeferredCompleted event, not through a return value.
        /// </summary>
        public void DeclareSalaryDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            // The delegate is bound on first use so that later async calls reuse one instance
            // instead of allocating a new one.
            if ((this.DeclareSalaryDeferredOperationCompleted == null)) {
                this.DeclareSalaryDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeclareSalaryDeferredOperationCompleted);
            }
            this.InvokeAsync("DeclareSalaryDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.DeclareSalaryDeferredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes and receives the base class's InvokeCompletedEventArgs
        /// typed as object. With no subscribers the completion is dropped, including any error.
        /// Otherwise the results, error, cancel flag and userState are rewrapped in the
        /// operation-specific args type.
        /// </summary>
        private void OnDeclareSalaryDeferredOperationCompleted(object arg) {
            if ((this.DeclareSalaryDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed on as the raw object array, with the same layout as the
                // synchronous call: slot 0 is the ResponseContext and slot 1 the JobKey.
                this.DeclareSalaryDeferredCompleted(this, new DeclareSalaryDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Polls a deferred declaration job by its JobKey. It returns the same PlausibilityState
        /// and JobFinished pair as the blocking DeclareSalary, so a caller can repeat this short
        /// request instead of keeping one long call open.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromDeclareSalaryDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            // Only the context and the key are sent, in that order; the job's inputs were already
            // submitted by DeclareSalaryDeferred.
            object[] results = this.Invoke("GetStatusFromDeclareSalaryDeferred", new object[] {
                        RequestContext,
                        JobKey});
            // Same response layout as DeclareSalary: 0 is ResponseContext, 1 is PlausibilityState,
            // 2 is JobFinished. Unboxing slot 2 requires it to hold a boxed bool.
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the full async status poll.
        /// </summary>
        public void GetStatusFromDeclareSalaryDeferredAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromDeclareSalaryDeferredAsync(RequestContext, JobKey, null);
        }
        
        /// <summary>
        /// Starts a non-blocking status poll for a deferred declaration; the outcome arrives
        /// through GetStatusFromDeclareSalaryDeferredCompleted.
        /// </summary>
        public void GetStatusFromDeclareSalaryDeferredAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromDeclareSalaryDeferredOperationCompleted == null)) {
                this.GetStatusFromDeclareSalaryDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromDeclareSalaryDeferredOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromDeclareSalaryDeferred", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromDeclareSalaryDeferredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished poll to subscribers, passing the raw results unchanged in the
        /// layout 0 ResponseContext, 1 PlausibilityState, 2 JobFinished.
        /// </summary>
        private void OnGetStatusFromDeclareSalaryDeferredOperationCompleted(object arg) {
            if ((this.GetStatusFromDeclareSalaryDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromDeclareSalaryDeferredCompleted(this, new GetStatusFromDeclareSalaryDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches contribution results as a SalaryResult. Unlike the status calls it is keyed by a
        /// DomainIdentificationType rather than a JobKey, so nothing in this proxy links it to a
        /// particular deferred job.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetContributionsFromDeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out SalaryResultType SalaryResult) {
            // The request wrapper carries exactly two elements, the context and the domain, in
            // this order.
            object[] results = this.Invoke("GetContributionsFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain});
            // results[1] holds the SalaryResult. The response has no finished flag, so this call
            // alone does not report job progress.
            SalaryResult = ((SalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the full async contributions query.
        /// </summary>
        public void GetContributionsFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.GetContributionsFromDeclareSalaryAsync(RequestContext, Domain, null);
        }
        
        /// <summary>
        /// Starts the contributions query without blocking and delivers it through
        /// GetContributionsFromDeclareSalaryCompleted, with the delegate created on first use.
        /// </summary>
        public void GetContributionsFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
            if ((this.GetContributionsFromDeclareSalaryOperationCompleted == null)) {
                this.GetContributionsFromDeclareSalaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContributionsFromDeclareSalaryOperationCompleted);
            }
            this.InvokeAsync("GetContributionsFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain}, this.GetContributionsFromDeclareSalaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completed contributions query to subscribers; with none attached, the result
        /// and any error are dropped.
        /// </summary>
        private void OnGetContributionsFromDeclareSalaryOperationCompleted(object arg) {
            if ((this.GetContributionsFromDeclareSalaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContributionsFromDeclareSalaryCompleted(this, new GetContributionsFromDeclareSalaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Runs a blocking contract synchronization that takes the same four inputs and returns the
        /// same outputs as DeclareSalary. MessageName SynchronizeContract1 gives Invoke a distinct
        /// method name, while the wire element stays SynchronizeContract.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="SynchronizeContract1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="SynchronizeContract", ResponseElementName="SynchronizeContractResponse", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType SynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            // The argument order must match the signature, exactly as in DeclareSalary.
            object[] results = this.Invoke("SynchronizeContract1", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            // Slot 1 is PlausibilityState and slot 2 is JobFinished, after the ResponseContext at
            // slot 0.
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <summary>
        /// Starts a contract synchronization as a deferred job, returning only a JobKey beside the
        /// context. That key is meant for GetStatusFromSynchronizeContractDeferred, not for the
        /// declaration status call, since each status method is a separate service operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType SynchronizeContractDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("SynchronizeContractDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            // results[1] is the JobKey for this synchronization job.
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the full async deferred synchronization.
        /// </summary>
        public void SynchronizeContractDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.SynchronizeContractDeferredAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        /// <summary>
        /// Starts the deferred synchronization without blocking; the JobKey then arrives in the
        /// SynchronizeContractDeferredCompleted event args rather than in an out parameter.
        /// </summary>
        public void SynchronizeContractDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            if ((this.SynchronizeContractDeferredOperationCompleted == null)) {
                this.SynchronizeContractDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeContractDeferredOperationCompleted);
            }
            this.InvokeAsync("SynchronizeContractDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.SynchronizeContractDeferredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the completed deferred synchronization to subscribers, passing Results with the
        /// JobKey at slot 1.
        /// </summary>
        private void OnSynchronizeContractDeferredOperationCompleted(object arg) {
            if ((this.SynchronizeContractDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeContractDeferredCompleted(this, new SynchronizeContractDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Polls a deferred contract synchronization by the JobKey that SynchronizeContractDeferred
        /// returned, and reports the same pair of outputs as the blocking SynchronizeContract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromSynchronizeContractDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("GetStatusFromSynchronizeContractDeferred", new object[] {
                        RequestContext,
                        JobKey});
            // Same layout as the other status responses: 1 is PlausibilityState and 2 is
            // JobFinished.
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the full async synchronization status poll.
        /// </summary>
        public void GetStatusFromSynchronizeContractDeferredAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromSynchronizeContractDeferredAsync(RequestContext, JobKey, null);
        }
        
        /// <summary>
        /// Starts the non-blocking synchronization status poll, whose result arrives through
        /// GetStatusFromSynchronizeContractDeferredCompleted.
        /// </summary>
        public void GetStatusFromSynchronizeContractDeferredAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromSynchronizeContractDeferredOperationCompleted == null)) {
                this.GetStatusFromSynchronizeContractDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromSynchronizeContractDeferredOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromSynchronizeContractDeferred", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromSynchronizeContractDeferredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished synchronization poll; the completion is dropped if the event has no
        /// subscribers.
        /// </summary>
        private void OnGetStatusFromSynchronizeContractDeferredOperationCompleted(object arg) {
            if ((this.GetStatusFromSynchronizeContractDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromSynchronizeContractDeferredCompleted(this, new GetStatusFromSynchronizeContractDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Checks that the service responds and returns the server's date and time from the
        /// SystemDateTime element. It uses MessageName Ping2 with wire element Ping, so Invoke
        /// receives Ping2.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="Ping2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="Ping", ResponseElementName="PingResponse", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SystemDateTime")]
        public System.DateTime Ping() {
            // The argument array is empty because the request wrapper has no child elements; slot
            // 0 of the response must hold a boxed DateTime.
            object[] results = this.Invoke("Ping2", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Overload that forwards a null userState to the full async ping.
        /// </summary>
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        /// <summary>
        /// Follows the same pattern as the other async methods: it binds the completion delegate
        /// once, then starts the call with InvokeAsync under the message name Ping2 and an empty
        /// argument array.
        /// </summary>
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping2", new object[0], this.PingOperationCompleted, userState);
        }
        
    }
}
