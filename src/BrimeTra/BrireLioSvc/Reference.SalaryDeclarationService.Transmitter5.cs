namespace BrimeTra.BrireLioSvc {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="SalaryDeclarationSOAPBinding", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationService")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoryBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StateSuccessBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceTotalsBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BVGLPPPeriodTotalsConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaxAtSourceCustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FAKCAFCustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AHVAVSCustomerIdentificationBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TotalHoursAndLessonsOfWorkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FormularRowBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeclarationCategoryGeneralType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParticularsBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressWorkplaceType))]
    public partial class SalaryDeclarationService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback DeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusFromDeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultFromDeclareSalaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeclareMonthTotalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusFromDeclareMonthTotalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetResultFromDeclareMonthTotalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDialogOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReplyDialogOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInteroperabilityOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public SalaryDeclarationService() {
            this.Url = global::BrimeTra.Properties.Settings.Default.BrimeTra_Transmitter5_BrireLioSvc_SalaryDeclarationService;
			if ((this.IsLocalFileSystemWebService(this.Url) == true))
			{
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
			}
			else
			{
                this.useDefaultCredentialsSetExplicitly = true;
			}
        }
		protected override System.Net.WebRequest GetWebRequest(Uri uri) 
		{
			System.Net.HttpWebRequest result = ((System.Net.HttpWebRequest)(base.GetWebRequest(uri)));
			result.Timeout = 3600000;
			result.KeepAlive = false;
			result.ProtocolVersion = System.Net.HttpVersion.Version11;
			return result;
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
        
        public event GetStatusFromDeclareSalaryCompletedEventHandler GetStatusFromDeclareSalaryCompleted;
        
        public event GetResultFromDeclareSalaryCompletedEventHandler GetResultFromDeclareSalaryCompleted;
        
        public event DeclareMonthTotalCompletedEventHandler DeclareMonthTotalCompleted;
        
        public event GetStatusFromDeclareMonthTotalCompletedEventHandler GetStatusFromDeclareMonthTotalCompleted;
        
        public event GetResultFromDeclareMonthTotalCompletedEventHandler GetResultFromDeclareMonthTotalCompleted;
        
        public event GetDialogCompletedEventHandler GetDialogCompleted;
        
        public event ReplyDialogCompletedEventHandler ReplyDialogCompleted;
        
        public event PingCompletedEventHandler PingCompleted;
        
        public event CheckInteroperabilityCompletedEventHandler CheckInteroperabilityCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType DeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] JobType Job, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] SalaryDeclarationType SalaryDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("DeclareSalary", new object[] {
                        RequestContext,
                        Job,
                        Substitution,
                        SalaryDeclaration});
            JobKey = ((string)(results[1]));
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromDeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out PlausibilityStateType PlausibilityState, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("GetStatusFromDeclareSalary", new object[] {
                        RequestContext,
                        JobKey});
            PlausibilityState = ((PlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetStatusFromDeclareSalaryAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromDeclareSalaryAsync(RequestContext, JobKey, null);
        }
        
        public void GetStatusFromDeclareSalaryAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromDeclareSalaryOperationCompleted == null)) {
                this.GetStatusFromDeclareSalaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromDeclareSalaryOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromDeclareSalary", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromDeclareSalaryOperationCompleted, userState);
        }
        
        private void OnGetStatusFromDeclareSalaryOperationCompleted(object arg) {
            if ((this.GetStatusFromDeclareSalaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromDeclareSalaryCompleted(this, new GetStatusFromDeclareSalaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType GetResultFromDeclareSalary([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out SalaryResultType SalaryResult) {
            object[] results = this.Invoke("GetResultFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain});
            SalaryResult = ((SalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetResultFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.GetResultFromDeclareSalaryAsync(RequestContext, Domain, null);
        }
        
        public void GetResultFromDeclareSalaryAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
            if ((this.GetResultFromDeclareSalaryOperationCompleted == null)) {
                this.GetResultFromDeclareSalaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultFromDeclareSalaryOperationCompleted);
            }
            this.InvokeAsync("GetResultFromDeclareSalary", new object[] {
                        RequestContext,
                        Domain}, this.GetResultFromDeclareSalaryOperationCompleted, userState);
        }
        
        private void OnGetResultFromDeclareSalaryOperationCompleted(object arg) {
            if ((this.GetResultFromDeclareSalaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultFromDeclareSalaryCompleted(this, new GetResultFromDeclareSalaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType DeclareMonthTotal([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] JobDeclareMonthTotalType JobMonthTotal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] SubstitutionType Substitution, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] MonthTotalDeclarationType MonthTotalDeclaration, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out string JobKey) {
            object[] results = this.Invoke("DeclareMonthTotal", new object[] {
                        RequestContext,
                        JobMonthTotal,
                        Substitution,
                        MonthTotalDeclaration});
            JobKey = ((string)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void DeclareMonthTotalAsync(RequestContextType RequestContext, JobDeclareMonthTotalType JobMonthTotal, SubstitutionType Substitution, MonthTotalDeclarationType MonthTotalDeclaration) {
            this.DeclareMonthTotalAsync(RequestContext, JobMonthTotal, Substitution, MonthTotalDeclaration, null);
        }
        
        public void DeclareMonthTotalAsync(RequestContextType RequestContext, JobDeclareMonthTotalType JobMonthTotal, SubstitutionType Substitution, MonthTotalDeclarationType MonthTotalDeclaration, object userState) {
            if ((this.DeclareMonthTotalOperationCompleted == null)) {
                this.DeclareMonthTotalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeclareMonthTotalOperationCompleted);
            }
            this.InvokeAsync("DeclareMonthTotal", new object[] {
                        RequestContext,
                        JobMonthTotal,
                        Substitution,
                        MonthTotalDeclaration}, this.DeclareMonthTotalOperationCompleted, userState);
        }
        
        private void OnDeclareMonthTotalOperationCompleted(object arg) {
            if ((this.DeclareMonthTotalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeclareMonthTotalCompleted(this, new DeclareMonthTotalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType GetStatusFromDeclareMonthTotal([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] string JobKey, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out DeclareMonthTotalPlausibilityStateType PlausibilityStateMonthTotal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out bool JobFinished) {
            object[] results = this.Invoke("GetStatusFromDeclareMonthTotal", new object[] {
                        RequestContext,
                        JobKey});
            PlausibilityStateMonthTotal = ((DeclareMonthTotalPlausibilityStateType)(results[1]));
            JobFinished = ((bool)(results[2]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetStatusFromDeclareMonthTotalAsync(RequestContextType RequestContext, string JobKey) {
            this.GetStatusFromDeclareMonthTotalAsync(RequestContext, JobKey, null);
        }
        
        public void GetStatusFromDeclareMonthTotalAsync(RequestContextType RequestContext, string JobKey, object userState) {
            if ((this.GetStatusFromDeclareMonthTotalOperationCompleted == null)) {
                this.GetStatusFromDeclareMonthTotalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusFromDeclareMonthTotalOperationCompleted);
            }
            this.InvokeAsync("GetStatusFromDeclareMonthTotal", new object[] {
                        RequestContext,
                        JobKey}, this.GetStatusFromDeclareMonthTotalOperationCompleted, userState);
        }
        
        private void OnGetStatusFromDeclareMonthTotalOperationCompleted(object arg) {
            if ((this.GetStatusFromDeclareMonthTotalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusFromDeclareMonthTotalCompleted(this, new GetStatusFromDeclareMonthTotalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType GetResultFromDeclareMonthTotal([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] DeclareMonthTotalDomainIdentificationType DomainMonthTotal, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out DeclareMonthTotalSalaryResultType SalaryResultMonthTotal) {
            object[] results = this.Invoke("GetResultFromDeclareMonthTotal", new object[] {
                        RequestContext,
                        DomainMonthTotal});
            SalaryResultMonthTotal = ((DeclareMonthTotalSalaryResultType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetResultFromDeclareMonthTotalAsync(RequestContextType RequestContext, DeclareMonthTotalDomainIdentificationType DomainMonthTotal) {
            this.GetResultFromDeclareMonthTotalAsync(RequestContext, DomainMonthTotal, null);
        }
        
        public void GetResultFromDeclareMonthTotalAsync(RequestContextType RequestContext, DeclareMonthTotalDomainIdentificationType DomainMonthTotal, object userState) {
            if ((this.GetResultFromDeclareMonthTotalOperationCompleted == null)) {
                this.GetResultFromDeclareMonthTotalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultFromDeclareMonthTotalOperationCompleted);
            }
            this.InvokeAsync("GetResultFromDeclareMonthTotal", new object[] {
                        RequestContext,
                        DomainMonthTotal}, this.GetResultFromDeclareMonthTotalOperationCompleted, userState);
        }
        
        private void OnGetResultFromDeclareMonthTotalOperationCompleted(object arg) {
            if ((this.GetResultFromDeclareMonthTotalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultFromDeclareMonthTotalCompleted(this, new GetResultFromDeclareMonthTotalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType GetDialog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out DialogType Dialog) {
            object[] results = this.Invoke("GetDialog", new object[] {
                        RequestContext,
                        Domain});
            Dialog = ((DialogType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void GetDialogAsync(RequestContextType RequestContext, DomainIdentificationType Domain) {
            this.GetDialogAsync(RequestContext, Domain, null);
        }
        
        public void GetDialogAsync(RequestContextType RequestContext, DomainIdentificationType Domain, object userState) {
            if ((this.GetDialogOperationCompleted == null)) {
                this.GetDialogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDialogOperationCompleted);
            }
            this.InvokeAsync("GetDialog", new object[] {
                        RequestContext,
                        Domain}, this.GetDialogOperationCompleted, userState);
        }
        
        private void OnGetDialogOperationCompleted(object arg) {
            if ((this.GetDialogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDialogCompleted(this, new GetDialogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResponseContext", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
        public ResponseContextType ReplyDialog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] RequestContextType RequestContext, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] DomainIdentificationType Domain, [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] [System.Xml.Serialization.XmlArrayItemAttribute("DialogMessage", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)] DialogMessageType[] DialogMessages, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")] out DialogType Dialog) {
            object[] results = this.Invoke("ReplyDialog", new object[] {
                        RequestContext,
                        Domain,
                        DialogMessages});
            Dialog = ((DialogType)(results[1]));
            return ((ResponseContextType)(results[0]));
        }
        
        public void ReplyDialogAsync(RequestContextType RequestContext, DomainIdentificationType Domain, DialogMessageType[] DialogMessages) {
            this.ReplyDialogAsync(RequestContext, Domain, DialogMessages, null);
        }
        
        public void ReplyDialogAsync(RequestContextType RequestContext, DomainIdentificationType Domain, DialogMessageType[] DialogMessages, object userState) {
            if ((this.ReplyDialogOperationCompleted == null)) {
                this.ReplyDialogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReplyDialogOperationCompleted);
            }
            this.InvokeAsync("ReplyDialog", new object[] {
                        RequestContext,
                        Domain,
                        DialogMessages}, this.ReplyDialogOperationCompleted, userState);
        }
        
        private void OnReplyDialogOperationCompleted(object arg) {
            if ((this.ReplyDialogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReplyDialogCompleted(this, new ReplyDialogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Ping([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] ref UserAgentType UserAgent, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] ref System.DateTime SystemDateTime, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] string MonitoringID) {
            object[] results = this.Invoke("Ping", new object[] {
                        UserAgent,
                        SystemDateTime,
                        MonitoringID});
            UserAgent = ((UserAgentType)(results[0]));
            SystemDateTime = ((System.DateTime)(results[1]));
        }
        
        public void PingAsync(UserAgentType UserAgent, System.DateTime SystemDateTime, string MonitoringID) {
            this.PingAsync(UserAgent, SystemDateTime, MonitoringID, null);
        }
        
        public void PingAsync(UserAgentType UserAgent, System.DateTime SystemDateTime, string MonitoringID, object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[] {
                        UserAgent,
                        SystemDateTime,
                        MonitoringID}, this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", ResponseNamespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UmlautStringIsCorrect", Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
        public bool CheckInteroperability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] ref UserAgentType UserAgent, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] ref string UmlautString, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] decimal FirstOperand, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] decimal SecondOperand, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] ref System.DateTime SystemDateTime, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] string MonitoringID, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] out bool FirstOperandIsCorrect, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] out decimal AdditionResult, [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")] out decimal SubtractionResult) {
            object[] results = this.Invoke("CheckInteroperability", new object[] {
                        UserAgent,
                        UmlautString,
                        FirstOperand,
                        SecondOperand,
                        SystemDateTime,
                        MonitoringID});
            UserAgent = ((UserAgentType)(results[1]));
            UmlautString = ((string)(results[2]));
            SystemDateTime = ((System.DateTime)(results[3]));
            FirstOperandIsCorrect = ((bool)(results[4]));
            AdditionResult = ((decimal)(results[5]));
            SubtractionResult = ((decimal)(results[6]));
            return ((bool)(results[0]));
        }
        
        public void CheckInteroperabilityAsync(UserAgentType UserAgent, string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID) {
            this.CheckInteroperabilityAsync(UserAgent, UmlautString, FirstOperand, SecondOperand, SystemDateTime, MonitoringID, null);
        }
        
        public void CheckInteroperabilityAsync(UserAgentType UserAgent, string UmlautString, decimal FirstOperand, decimal SecondOperand, System.DateTime SystemDateTime, string MonitoringID, object userState) {
            if ((this.CheckInteroperabilityOperationCompleted == null)) {
                this.CheckInteroperabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInteroperabilityOperationCompleted);
            }
            this.InvokeAsync("CheckInteroperability", new object[] {
                        UserAgent,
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

		private bool IsLocalFileSystemWebService(string url)
		{
			if (((url == null) 
						|| (url == string.Empty)))
			{
				return false;
			}
			System.Uri wsUri = new System.Uri(url);
			if (((wsUri.Port >= 1024) 
						&& (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
			{
				return true;
			}
			return false;
		}
    }
}
