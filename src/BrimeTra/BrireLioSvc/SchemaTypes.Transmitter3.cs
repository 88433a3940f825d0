// Schema types the generated classes of this version use and no file held; only what the files use.
namespace BrimeTra.BrireLioSvc {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class CompanyWorkingTimeType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class ControlsMultiType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class ControlsType : SchemaContent {
    }

    public partial class DeclareSalaryDeferredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeclareSalaryDeferredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class DelayedResponseType : SchemaContent {
    }

    public partial class GetContributionsFromDeclareSalaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetContributionsFromDeclareSalaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStatusFromDeclareSalaryDeferredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromDeclareSalaryDeferredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class GetStatusFromSynchronizeContractDeferredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetStatusFromSynchronizeContractDeferredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public partial class PartialDeclarationType {
        
        private string protocolVersionField;
        
        private string packetIDField;
        
        private string declarationIDField;
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ProtocolVersion {
            get {
                return this.protocolVersionField;
            }
            set {
                this.protocolVersionField = value;
            }
        }
        
        public string PacketID {
            get {
                return this.packetIDField;
            }
            set {
                this.packetIDField = value;
            }
        }
        
        public string DeclarationID {
            get {
                return this.declarationIDField;
            }
            set {
                this.declarationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Explicit", typeof(PartialDeclarationTypeExplicit))]
        [System.Xml.Serialization.XmlElementAttribute("Implicit", typeof(PartialDeclarationTypeImplicit))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ReducedWorkingStateMultiType : SchemaContent {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class ReducedWorkingStateType : SchemaContent {
    }

    public delegate void SynchronizeContractDeferredCompletedEventHandler(object sender, SynchronizeContractDeferredCompletedEventArgs e);

    public partial class SynchronizeContractDeferredCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SynchronizeContractDeferredCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", AnonymousType=true)]
    public partial class PartialDeclarationTypeExplicit {
        
        private string actualPartField;
        
        private string numberOfPartsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string ActualPart {
            get {
                return this.actualPartField;
            }
            set {
                this.actualPartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string NumberOfParts {
            get {
                return this.numberOfPartsField;
            }
            set {
                this.numberOfPartsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer", AnonymousType=true)]
    public partial class PartialDeclarationTypeImplicit {
        
        private EmptyType itemField;
        
        private ItemChoiceType itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("ExpectMoreParts", typeof(EmptyType))]
        [System.Xml.Serialization.XmlElementAttribute("LastPart", typeof(EmptyType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public EmptyType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
