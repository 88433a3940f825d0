/*
 * A SOAP client proxy for a salary declaration web service, built on the Web Services Enhancements
 * client protocol. Each remote operation has a blocking method and a pair of Async overloads. The
 * blocking method hands its arguments to Invoke and unpacks the returned object array into the
 * return value and the out or ref parameters. The Async overloads start the same call through
 * InvokeAsync and report back through a callback that is created once per proxy instance and then
 * reused; that callback raises the matching Completed event. The XmlInclude attributes on the
 * class let the serializer handle those derived types wherever a base type appears in a message.
 */
namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCorrectionBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StateSuccessBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
    public partial class SalaryDeclarationService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// Created on the first SynchronizeContractAsync call and kept for later calls, so every
        /// asynchronous SynchronizeContract shares one delegate that points at
        /// OnSynchronizeContractOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback SynchronizeContractOperationCompleted;
        
        /// <summary>
        /// Same lazy, reused completion delegate as above, for the GetStatusFromSynchronizeContract
        /// operation.
        /// </summary>
        private System.Threading.SendOrPostCallback GetStatusFromSynchronizeContractOperationCompleted;
        
        /// <summary>
        /// Same lazy, reused completion delegate as above, for the GetResultFromSynchronizeContract
        /// operation.
        /// </summary>
        private System.Threading.SendOrPostCallback GetResultFromSynchronizeContractOperationCompleted;
        
        /// <remarks/>
        public event SynchronizeContractCompletedEventHandler SynchronizeContractCompleted;
        
        /// <remarks/>
        public event GetStatusFromSynchronizeContractCompletedEventHandler GetStatusFromSynchronizeContractCompleted;
        
        /// <remarks/>
        public event GetResultFromSynchronizeContractCompletedEventHandler GetResultFromSynchronizeContractCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        public ResponseContextType SynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] out string JobKey) {
            // Invoke blocks until the response arrives. The four arguments become children of the
            // wrapped request element in this array order, so the order must match the parameter
            // list the SOAP attributes describe.
            object[] results = this.Invoke("SynchronizeContract", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            // Invoke puts the return element at index 0 and the out parameters after it in
            // declaration order, so JobKey is at index 1. The caller can then pass this key to
            // GetStatusFromSynchronizeContract.
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeContractAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            // Passes a null userState. A completion handler can then not tell concurrent calls
            // from one another by their state.
            this.SynchronizeContractAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        /// <remarks/>
        public void SynchronizeContractAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            // The delegate is built only when the field is still null. Repeated async calls
            // therefore reuse the one instance stored in the field.
            if ((this.SynchronizeContractOperationCompleted == null)) {
                this.SynchronizeContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeContractOperationCompleted);
            }
            // InvokeAsync returns at once. When the call finishes, the base class invokes the
            // completion delegate with the operation's results and the caller's userState.
            this.InvokeAsync("SynchronizeContract", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.SynchronizeContractOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous SynchronizeContract finishes. It turns the base class's
        /// generic completion data into the typed event arguments for this operation.
        /// </summary>
        private void OnSynchronizeContractOperationCompleted(object arg) {
            // If nobody has subscribed to the event, the results and any error are silently
            // dropped.
            if ((this.SynchronizeContractCompleted != null)) {
                // The base class delivers its completion data as an object, so the cast recovers
                // the results, error, cancellation flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed or cancelled call does not throw here. The error and the cancelled flag
                // travel inside the event arguments, and the handler has to check them before it
                // reads any results.
                this.SynchronizeContractCompleted(this, new SynchronizeContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromSynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] out bool JobFinished) {
            // JobKey names the job whose status is wanted, for example the key that
            // SynchronizeContract returned. Only the context and the key are sent.
            object[] results = this.Invoke("GetStatusFromSynchronizeContract", new object[] {
                        RequestContext,
                        JobKey});
            // Index 0 holds the return value, and the out parameters follow in order.
            // PlausibilityState is at index 1 and JobFinished at index 2.
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            // This is an unboxing cast, so the response must carry a bool at index 2 or the cast
            // throws.
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatusFromSynchronizeContractAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromSynchronizeContractAsync(RequestContext, JobKey, null);
        }
        
        /// <remarks/>
        public void GetStatusFromSynchronizeContractAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromSynchronizeContractOperationCompleted == null)) {
                this.GetStatusFromSynchronizeContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromSynchronizeContractOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromSynchronizeContract", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromSynchronizeContractOperationCompleted, userState);
        }
        
        private void OnGetStatusFromSynchronizeContractOperationCompleted(object arg) {
            if ((this.GetStatusFromSynchronizeContractCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Same pattern as the SynchronizeContract handler: the event is raised only when
                // there are subscribers, and any error arrives inside the arguments.
                this.GetStatusFromSynchronizeContractCompleted(this, new GetStatusFromSynchronizeContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")]
        public ResponseContextType GetResultFromSynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationContainer")] out SalaryResultType SalaryResult) {
            // This request carries a domain identification and no job key, so the result is
            // selected by the context and the domain.
            object[] results = this.Invoke("GetResultFromSynchronizeContract", new object[] {
                        RequestContext,
                        Domain});
            // SalaryResult is the single out parameter and sits at index 1, after the return value
            // at index 0.
            SalaryResult = ((SalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        /// <remarks/>
        public void GetResultFromSynchronizeContractAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            // Passes a null userState to the full overload.
            this.GetResultFromSynchronizeContractAsync(RequestContext, Domain, null);
        }
        
        /// <remarks/>
        public void GetResultFromSynchronizeContractAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
            // Lazy creation of the shared completion delegate, the same as for the other
            // operations.
            if ((this.GetResultFromSynchronizeContractOperationCompleted == null)) {
                this.GetResultFromSynchronizeContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultFromSynchronizeContractOperationCompleted);
            }
            this.InvokeAsync("GetResultFromSynchronizeContract", new object[] {
                        RequestContext,
                        Domain}, this.GetResultFromSynchronizeContractOperationCompleted, userState);
        }
        
        private void OnGetResultFromSynchronizeContractOperationCompleted(object arg) {
            if ((this.GetResultFromSynchronizeContractCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler wraps the completion data into this operation's typed arguments.
                // Nothing happens when the event has no subscribers.
                this.GetResultFromSynchronizeContractCompleted(this, new GetResultFromSynchronizeContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="Ping1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="Ping", ResponseElementName="PingResponse", RequestNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Ping(ref System.DateTime SystemDateTime) {
            // Invoke receives Ping1, the MessageName from the WebMethod attribute, while the
            // request element sent stays Ping, as the SOAP attribute sets.
            object[] results = this.Invoke("Ping1", new object[] {
                        SystemDateTime});
            // Because SystemDateTime is passed by ref, it is sent to the service and then
            // overwritten with the value at index 0. The method has no return value, so that index
            // holds the first ref value.
            SystemDateTime = ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void PingAsync(System.DateTime SystemDateTime) {
            // Passes a null userState. The async variant takes the date by value, so the caller's
            // variable is never updated; the reply comes only through the completion callback.
            this.PingAsync(SystemDateTime, null);
        }
        
        /// <remarks/>
        public void PingAsync(System.DateTime SystemDateTime, object userState) {
            // The callback field is filled only once, so later PingAsync calls reuse the same
            // delegate.
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping1", new object[] {
                        SystemDateTime}, this.PingOperationCompleted, userState);
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CheckInteroperability1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="CheckInteroperability", ResponseElementName="CheckInteroperabilityResponse", RequestNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UmlautStringIsCorrect")]
        public bool CheckInteroperability(ref string UmlautString, decimal FirstOperand, decimal SecondOperand, ref System.DateTime SystemDateTime, string MonitoringID, out bool FirstOperandIsCorrect, out decimal AdditionResult, out decimal SubtractionResult) {
            // Five inputs are sent in declaration order. The two ref parameters, UmlautString and
            // SystemDateTime, are both sent and also read back.
            object[] results = this.Invoke("CheckInteroperability1", new object[] {
                        UmlautString,
                        FirstOperand,
                        SecondOperand,
                        SystemDateTime,
                        MonitoringID});
            // The results are laid out as index 0 for the UmlautStringIsCorrect return, then the
            // ref and out parameters in declaration order. For example, with operands 5 and 3,
            // AdditionResult comes from index 4 and SubtractionResult from index 5, both whatever
            // the service replies.
            UmlautString = ((string)(results[1]));
            SystemDateTime = ((System.DateTime)(results[2]));
            FirstOperandIsCorrect = ((bool)(results[3]));
            AdditionResult = ((decimal)(results[4]));
            SubtractionResult = ((decimal)(results[5]));
            // The method returns the service's verdict on the string it received. UmlautString
            // itself now holds the echoed value the service sent back, not the value the caller
            // sent.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckInteroperabilityAsync(string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID) {
            this.CheckInteroperabilityAsync(UmlautString, FirstOperand, SecondOperand, SystemDateTime, MonitoringID, null);
        }
        
        /// <remarks/>
        public void CheckInteroperabilityAsync(string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID, object userState) {
            // Lazy creation of the shared completion delegate for CheckInteroperability calls.
            if ((this.CheckInteroperabilityOperationCompleted == null)) {
                this.CheckInteroperabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInteroperabilityOperationCompleted);
            }
            // Uses the same message name, CheckInteroperability1, as the blocking call. The async
            // overloads take the ref parameters by value, so the values that come back are
            // reachable only through the completion callback.
            this.InvokeAsync("CheckInteroperability1", new object[] {
                        UmlautString,
                        FirstOperand,
                        SecondOperand,
                        SystemDateTime,
                        MonitoringID}, this.CheckInteroperabilityOperationCompleted, userState);
        }
        
    }
}
