namespace BrimeTra.BrireLioSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public partial class TaxCrossborderSalaryType {
        
        private TimePeriodType periodField;
        
        private CantonAddressType taxAtSourceCantonField;
        
        private string residenceAbroadCountryField;
        
        private string placeOfBirthField;
        
        private string taxIDField;
        
        private System.DateTime crossborderValidAsOfField;
        
        private bool crossborderValidAsOfFieldSpecified;
        
        private decimal taxableEarningField;
        
        private decimal deductionAtSourceField;
        
        private bool deductionAtSourceFieldSpecified;
        
        private decimal aHVALVNBUVAVSACAANPContributionField;
        
        private bool aHVALVNBUVAVSACAANPContributionFieldSpecified;
        
        private decimal bVGLPPContributionRegularField;
        
        private bool bVGLPPContributionRegularFieldSpecified;
        
        private decimal teleWorkPercentageField;
        
        private bool teleWorkPercentageFieldSpecified;
        
        private string institutionIDRefField;
        
        /// <remarks/>
        public TimePeriodType Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
        
        /// <remarks/>
        public CantonAddressType TaxAtSourceCanton {
            get {
                return this.taxAtSourceCantonField;
            }
            set {
                this.taxAtSourceCantonField = value;
            }
        }
        
        /// <remarks/>
        public string ResidenceAbroadCountry {
            get {
                return this.residenceAbroadCountryField;
            }
            set {
                this.residenceAbroadCountryField = value;
            }
        }
        
        /// <remarks/>
        public string PlaceOfBirth {
            get {
                return this.placeOfBirthField;
            }
            set {
                this.placeOfBirthField = value;
            }
        }
        
        /// <remarks/>
        public string TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CrossborderValidAsOf {
            get {
                return this.crossborderValidAsOfField;
            }
            set {
                this.crossborderValidAsOfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrossborderValidAsOfSpecified {
            get {
                return this.crossborderValidAsOfFieldSpecified;
            }
            set {
                this.crossborderValidAsOfFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxableEarning {
            get {
                return this.taxableEarningField;
            }
            set {
                this.taxableEarningField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeductionAtSource {
            get {
                return this.deductionAtSourceField;
            }
            set {
                this.deductionAtSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeductionAtSourceSpecified {
            get {
                return this.deductionAtSourceFieldSpecified;
            }
            set {
                this.deductionAtSourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AHV-ALV-NBUV-AVS-AC-AANP-Contribution")]
        public decimal AHVALVNBUVAVSACAANPContribution {
            get {
                return this.aHVALVNBUVAVSACAANPContributionField;
            }
            set {
                this.aHVALVNBUVAVSACAANPContributionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVALVNBUVAVSACAANPContributionSpecified {
            get {
                return this.aHVALVNBUVAVSACAANPContributionFieldSpecified;
            }
            set {
                this.aHVALVNBUVAVSACAANPContributionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-ContributionRegular")]
        public decimal BVGLPPContributionRegular {
            get {
                return this.bVGLPPContributionRegularField;
            }
            set {
                this.bVGLPPContributionRegularField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BVGLPPContributionRegularSpecified {
            get {
                return this.bVGLPPContributionRegularFieldSpecified;
            }
            set {
                this.bVGLPPContributionRegularFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal TeleWorkPercentage {
            get {
                return this.teleWorkPercentageField;
            }
            set {
                this.teleWorkPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TeleWorkPercentageSpecified {
            get {
                return this.teleWorkPercentageFieldSpecified;
            }
            set {
                this.teleWorkPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
