using System;
using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxAtSourceSalaryType {
        
        private AdditionalParticularsType additionalParticularsField;
        
        private CantonAddressType taxAtSourceCantonField;
        
        private int taxAtSourceMunicipalityIDField;
        
        private string currentMonthField;
        
        private TaxAtSourceCurrentType currentField;
        
        private TaxAtSourceCorrectionType[] correctionField;
        
        private CorrectionConfirmedType[] correctionConfirmedField;
        
        private TaxAtSourceHistoryType[] historyField;
        
        private TaxAtSourceRecapitulationType[] recapitulationField;
        
        private string institutionIDRefField;
        
        public AdditionalParticularsType AdditionalParticulars {
            get {
                return this.additionalParticularsField;
            }
            set {
                this.additionalParticularsField = value;
            }
        }
        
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
        
        public TaxAtSourceCurrentType Current {
            get {
                return this.currentField;
            }
            set {
                this.currentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Correction")]
        public TaxAtSourceCorrectionType[] Correction {
            get {
                return this.correctionField;
            }
            set {
                this.correctionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CorrectionConfirmed")]
        public CorrectionConfirmedType[] CorrectionConfirmed {
            get {
                return this.correctionConfirmedField;
            }
            set {
                this.correctionConfirmedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("History")]
        public TaxAtSourceHistoryType[] History {
            get {
                return this.historyField;
            }
            set {
                this.historyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Recapitulation")]
        public TaxAtSourceRecapitulationType[] Recapitulation {
            get {
                return this.recapitulationField;
            }
            set {
                this.recapitulationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string institutionIDRef {
            get {
                return this.institutionIDRefField;
            }
            set {
                this.institutionIDRefField = value;
            }
        }
    }
}
