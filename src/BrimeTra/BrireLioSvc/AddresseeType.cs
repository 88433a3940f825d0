namespace BrimeTra.BrireLioSvc
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public class AddresseeType {
        
        private ControlsMultiType[] aHVAVSField;
        
        private ControlsMultiType[] uVGLAAField;
        
        private ControlsMultiType[] uVGZLAACField;
        
        private ControlsMultiType[] kTGAMCField;
        
        private ControlsMultiType[] bVGLPPField;
        
        private ControlsMultiType[] fAKCAFField;
        
        private ControlsType cantonalTaxAdministrationField;
        
        private ControlsType swissFederalStatisticalOfficeField;
        
        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS")]
        public ControlsMultiType[] AHVAVS {
            get {
                return this.aHVAVSField;
            }
            set {
                this.aHVAVSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVG-LAA")]
        public ControlsMultiType[] UVGLAA {
            get {
                return this.uVGLAAField;
            }
            set {
                this.uVGLAAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC")]
        public ControlsMultiType[] UVGZLAAC {
            get {
                return this.uVGZLAACField;
            }
            set {
                this.uVGZLAACField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("KTG-AMC")]
        public ControlsMultiType[] KTGAMC {
            get {
                return this.kTGAMCField;
            }
            set {
                this.kTGAMCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP")]
        public ControlsMultiType[] BVGLPP {
            get {
                return this.bVGLPPField;
            }
            set {
                this.bVGLPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FAK-CAF")]
        public ControlsMultiType[] FAKCAF {
            get {
                return this.fAKCAFField;
            }
            set {
                this.fAKCAFField = value;
            }
        }
        
        public ControlsType CantonalTaxAdministration {
            get {
                return this.cantonalTaxAdministrationField;
            }
            set {
                this.cantonalTaxAdministrationField = value;
            }
        }
        
        public ControlsType SwissFederalStatisticalOffice {
            get {
                return this.swissFederalStatisticalOfficeField;
            }
            set {
                this.swissFederalStatisticalOfficeField = value;
            }
        }
    }
}
