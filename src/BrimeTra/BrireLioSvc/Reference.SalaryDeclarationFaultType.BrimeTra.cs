namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
    [System.Xml.Serialization.XmlRootAttribute("SalaryDeclarationFault", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SalaryDeclarationFaultType {
        private FaultContextType faultContextField;
        private FaultStateType faultStateField;

        public FaultContextType FaultContext {
            get {
                return this.faultContextField;
            }
            set {
                this.faultContextField = value;
            }
        }

        public FaultStateType FaultState {
            get {
                return this.faultStateField;
            }
            set {
                this.faultStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SalaryDeclarationSOAPBinding", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationService")]
    public partial class SalaryDeclarationService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback DeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeclareSalaryDeferredOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusFromDeferredDeclarationOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInteroperabilityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SalaryDeclarationService() {
            this.Url = global::BrimeTra.Properties.Settings.Default.BrimeTra_BrireLioSvc_SalaryDeclarationService;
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
        
        public event GetStatusFromDeferredDeclarationCompletedEventHandler GetStatusFromDeferredDeclarationCompleted;
        
        public event PingCompletedEventHandler PingCompleted;
        
        public event CheckInteroperabilityCompletedEventHandler CheckInteroperabilityCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke(ResourceStrings.GetString(862007389), new object[] {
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
            this.InvokeAsync(ResourceStrings.GetString(862007389), new object[] {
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalaryDeferred([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke(ResourceStrings.GetString(862008233), new object[] {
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
            this.InvokeAsync(ResourceStrings.GetString(862008233), new object[] {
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromDeferredDeclaration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke(ResourceStrings.GetString(862008205), new object[] {
                        RequestContext,
                        JobKey});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetStatusFromDeferredDeclarationAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromDeferredDeclarationAsync(RequestContext, JobKey, null);
        }
        
        public void GetStatusFromDeferredDeclarationAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromDeferredDeclarationOperationCompleted == null)) {
                this.GetStatusFromDeferredDeclarationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromDeferredDeclarationOperationCompleted);
            }
            this.InvokeAsync(ResourceStrings.GetString(862008205), new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromDeferredDeclarationOperationCompleted, userState);
        }
        
        private void OnGetStatusFromDeferredDeclarationOperationCompleted(object arg) {
            if ((this.GetStatusFromDeferredDeclarationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromDeferredDeclarationCompleted(this, new GetStatusFromDeferredDeclarationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Ping(ref string Echo) {
            object[] results = this.Invoke(ResourceStrings.GetString(862008294), new object[] {
                        Echo});
            Echo = ((string)(results[0]));
        }
        
        public void PingAsync(string Echo) {
            this.PingAsync(Echo, null);
        }
        
        public void PingAsync(string Echo, object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync(ResourceStrings.GetString(862008294), new object[] {
                        Echo}, this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UmlautStringIsCorrect")]
        public bool CheckInteroperability(ref string UmlautString, decimal FirstOperand, decimal SecondOperand, ref System.DateTime SystemDateTime, string MonitoringID, out bool FirstOperandIsCorrect, out decimal AdditionResult, out decimal SubtractionResult) {
            object[] results = this.Invoke(ResourceStrings.GetString(862008315), new object[] {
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
            this.InvokeAsync(ResourceStrings.GetString(862008315), new object[] {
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
                        && (string.Compare(wsUri.Host, ResourceStrings.GetString(862008515), System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            System.Net.HttpWebRequest request = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
            request.KeepAlive = false;
            request.ProtocolVersion = System.Net.HttpVersion.Version10;
            return request;
        }
    }
}
