namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="SalaryDeclarationSOAPBinding", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationService")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseCustomerIdentificationMultiType))]
    public class SalaryDeclarationService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback DeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeclareSalaryDeferredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusFromDeclareSalaryDeferredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContributionsFromDeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynchronizeContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback SynchronizeContractDeferredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusFromSynchronizeContractDeferredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultFromSynchronizeContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInteroperabilityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SalaryDeclarationService() {
            this.Url = global::BrimeTra.Properties.Settings.Default.BrimeTra_Transmitter_BrireLioSvc_SalaryDeclarationService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event DeclareSalaryCompletedEventHandler DeclareSalaryCompleted;
        
        public event DeclareSalaryDeferredCompletedEventHandler DeclareSalaryDeferredCompleted;
        
        public event GetStatusFromDeclareSalaryDeferredCompletedEventHandler GetStatusFromDeclareSalaryDeferredCompleted;
        
        public event GetContributionsFromDeclareSalaryCompletedEventHandler GetContributionsFromDeclareSalaryCompleted;
        
        public event SynchronizeContractCompletedEventHandler SynchronizeContractCompleted;
        
        public event SynchronizeContractDeferredCompletedEventHandler SynchronizeContractDeferredCompleted;
        
        public event GetStatusFromSynchronizeContractDeferredCompletedEventHandler GetStatusFromSynchronizeContractDeferredCompleted;
        
        public event GetResultFromSynchronizeContractCompletedEventHandler GetResultFromSynchronizeContractCompleted;
        
        public event PingCompletedEventHandler PingCompleted;
        
        public event CheckInteroperabilityCompletedEventHandler CheckInteroperabilityCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("DeclareSalary", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }

        public void DeclareSalaryAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.DeclareSalaryAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        public void DeclareSalaryAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            if ((this.DeclareSalaryOperationCompleted == null)) {
                this.DeclareSalaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeclareSalaryOperationCompleted);
            }
            this.InvokeAsync("DeclareSalary", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.DeclareSalaryOperationCompleted, userState);
        }
        
        private void OnDeclareSalaryOperationCompleted(object arg) {
            if ((this.DeclareSalaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeclareSalaryCompleted(this, new DeclareSalaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalaryDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("DeclareSalaryDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }

        public void DeclareSalaryDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.DeclareSalaryDeferredAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        public void DeclareSalaryDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            if ((this.DeclareSalaryDeferredOperationCompleted == null)) {
                this.DeclareSalaryDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeclareSalaryDeferredOperationCompleted);
            }
            this.InvokeAsync("DeclareSalaryDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.DeclareSalaryDeferredOperationCompleted, userState);
        }
        
        private void OnDeclareSalaryDeferredOperationCompleted(object arg) {
            if ((this.DeclareSalaryDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeclareSalaryDeferredCompleted(this, new DeclareSalaryDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromDeclareSalaryDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("GetStatusFromDeclareSalaryDeferred", new object[] {
                        RequestContext,
                        JobKey});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetStatusFromDeclareSalaryDeferredAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromDeclareSalaryDeferredAsync(RequestContext, JobKey, null);
        }
        
        public void GetStatusFromDeclareSalaryDeferredAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromDeclareSalaryDeferredOperationCompleted == null)) {
                this.GetStatusFromDeclareSalaryDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromDeclareSalaryDeferredOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromDeclareSalaryDeferred", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromDeclareSalaryDeferredOperationCompleted, userState);
        }
        
        private void OnGetStatusFromDeclareSalaryDeferredOperationCompleted(object arg) {
            if ((this.GetStatusFromDeclareSalaryDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromDeclareSalaryDeferredCompleted(this, new GetStatusFromDeclareSalaryDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetContributionsFromDeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out SalaryResultType SalaryResult) {
            object[] results = this.Invoke("GetContributionsFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain});
            SalaryResult = ((SalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetContributionsFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.GetContributionsFromDeclareSalaryAsync(RequestContext, Domain, null);
        }
        
        public void GetContributionsFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
            if ((this.GetContributionsFromDeclareSalaryOperationCompleted == null)) {
                this.GetContributionsFromDeclareSalaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContributionsFromDeclareSalaryOperationCompleted);
            }
            this.InvokeAsync("GetContributionsFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain}, this.GetContributionsFromDeclareSalaryOperationCompleted, userState);
        }
        
        private void OnGetContributionsFromDeclareSalaryOperationCompleted(object arg) {
            if ((this.GetContributionsFromDeclareSalaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContributionsFromDeclareSalaryCompleted(this, new GetContributionsFromDeclareSalaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType SynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("SynchronizeContract", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void SynchronizeContractAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.SynchronizeContractAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
        public void SynchronizeContractAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration, object userState) {
            if ((this.SynchronizeContractOperationCompleted == null)) {
                this.SynchronizeContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeContractOperationCompleted);
            }
            this.InvokeAsync("SynchronizeContract", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration}, this.SynchronizeContractOperationCompleted, userState);
        }
        
        private void OnSynchronizeContractOperationCompleted(object arg) {
            if ((this.SynchronizeContractCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeContractCompleted(this, new SynchronizeContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType SynchronizeContractDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("SynchronizeContractDeferred", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void SynchronizeContractDeferredAsync(RequestContextType RequestContext, JobType Job, SubstitutionType Substitution, SalaryDeclarationType SalaryDeclaration) {
            this.SynchronizeContractDeferredAsync(RequestContext, Job, Substitution, SalaryDeclaration, null);
        }
        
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
        
        private void OnSynchronizeContractDeferredOperationCompleted(object arg) {
            if ((this.SynchronizeContractDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeContractDeferredCompleted(this, new SynchronizeContractDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromSynchronizeContractDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("GetStatusFromSynchronizeContractDeferred", new object[] {
                        RequestContext,
                        JobKey});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetStatusFromSynchronizeContractDeferredAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromSynchronizeContractDeferredAsync(RequestContext, JobKey, null);
        }
        
        public void GetStatusFromSynchronizeContractDeferredAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromSynchronizeContractDeferredOperationCompleted == null)) {
                this.GetStatusFromSynchronizeContractDeferredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromSynchronizeContractDeferredOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromSynchronizeContractDeferred", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromSynchronizeContractDeferredOperationCompleted, userState);
        }
        
        private void OnGetStatusFromSynchronizeContractDeferredOperationCompleted(object arg) {
            if ((this.GetStatusFromSynchronizeContractDeferredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromSynchronizeContractDeferredCompleted(this, new GetStatusFromSynchronizeContractDeferredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")]
        public ResponseContextType GetResultFromSynchronizeContract([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationContainer")] out SalaryResultType SalaryResult) {
            object[] results = this.Invoke("GetResultFromSynchronizeContract", new object[] {
                        RequestContext,
                        Domain});
            SalaryResult = ((SalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetResultFromSynchronizeContractAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.GetResultFromSynchronizeContractAsync(RequestContext, Domain, null);
        }
        
        public void GetResultFromSynchronizeContractAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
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
                this.GetResultFromSynchronizeContractCompleted(this, new GetResultFromSynchronizeContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SystemDateTime")]
        public System.DateTime Ping() {
            object[] results = this.Invoke("Ping", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[0], this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20090803/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UmlautStringIsCorrect")]
        public bool CheckInteroperability(ref string UmlautString, decimal FirstOperand, decimal SecondOperand, ref System.DateTime SystemDateTime, string MonitoringID, out bool FirstOperandIsCorrect, out decimal AdditionResult, out decimal SubtractionResult) {
            object[] results = this.Invoke("CheckInteroperability", new object[] {
                        UmlautString,
                        FirstOperand,
                        SecondOperand,
                        SystemDateTime,
                        MonitoringID});
            UmlautString = ((string)(results[1]));
            SystemDateTime = ((System.DateTime)(results[2]));
            FirstOperandIsCorrect = ((bool)(results[3]));
            AdditionResult = ((decimal)(results[4]));
            SubtractionResult = ((decimal)(results[5]));
            return ((bool)(results[0]));
        }
        
        public void CheckInteroperabilityAsync(string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID) {
            this.CheckInteroperabilityAsync(UmlautString, FirstOperand, SecondOperand, SystemDateTime, MonitoringID, null);
        }
        
        public void CheckInteroperabilityAsync(string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID, object userState) {
            if ((this.CheckInteroperabilityOperationCompleted == null)) {
                this.CheckInteroperabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInteroperabilityOperationCompleted);
            }
            this.InvokeAsync("CheckInteroperability", new object[] {
                        UmlautString,
                        FirstOperand,
                        SecondOperand,
                        SystemDateTime,
                        MonitoringID}, this.CheckInteroperabilityOperationCompleted, userState);
        }
        
        private void OnCheckInteroperabilityOperationCompleted(object arg) {
            if ((this.CheckInteroperabilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInteroperabilityCompleted(this, new CheckInteroperabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        protected override System.Net.WebRequest GetWebRequest(Uri uri) {
            System.Net.HttpWebRequest result = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            result.KeepAlive = false;
            result.ProtocolVersion = System.Net.HttpVersion.Version10;
            return result;
        }
    }
}
