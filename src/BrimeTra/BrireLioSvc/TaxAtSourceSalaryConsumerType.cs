using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceSalaryConsumerType {
        
        private CantonAddressType taxAtSourceCantonField;
        
        private int taxAtSourceMunicipalityIDField;
        
        private string currentMonthField;
        
        private EmptyType1 currentConfirmedField;
        
        private CorrectionResultType[] correctionField;
        
        public CantonAddressType TaxAtSourceCanton {
            get {
                return this.taxAtSourceCantonField;
            }
            set {
                this.taxAtSourceCantonField = value;
            }
        }
        
        public int TaxAtSourceMunicipalityID {
            get {
                return this.taxAtSourceMunicipalityIDField;
            }
            set {
                this.taxAtSourceMunicipalityIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string CurrentMonth {
            get {
                return this.currentMonthField;
            }
            set {
                this.currentMonthField = value;
            }
        }
        
        public EmptyType1 CurrentConfirmed {
            get {
                return this.currentConfirmedField;
            }
            set {
                this.currentConfirmedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Correction")]
        public CorrectionResultType[] Correction {
            get {
                return this.correctionField;
            }
            set {
                this.correctionField = value;
            }
        }
    }
}
