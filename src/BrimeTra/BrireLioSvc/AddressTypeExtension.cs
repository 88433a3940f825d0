using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddressExtensionType))]
    public class AddressWorkplaceType {
        private string complementaryLineField;
        private string streetField;
        private string localityField;
        private string zIPCodeField;
        private string cityField;
        private string countryField;

        public string ComplementaryLine {
            get {
                return this.complementaryLineField;
            }
            set {
                this.complementaryLineField = value;
            }
        }

        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }

        public string Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ZIP-Code")]
        public string ZIPCode {
            get {
                return this.zIPCodeField;
            }
            set {
                this.zIPCodeField = value;
            }
        }

        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    public class AddressExtensionType : AddressWorkplaceType {
        private CantonAddressType cantonField;
        private bool cantonFieldSpecified;
        private int municipalityIDField;
        private bool municipalityIDFieldSpecified;

    public CantonAddressType Canton {
            get {
                return this.cantonField;
            }
            set {
                this.cantonField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantonSpecified {
            get {
                return this.cantonFieldSpecified;
            }
            set {
                this.cantonFieldSpecified = value;
            }
        }

        public int MunicipalityID {
            get {
                return this.municipalityIDField;
            }
            set {
                this.municipalityIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MunicipalityIDSpecified {
            get {
                return this.municipalityIDFieldSpecified;
            }
            set {
                this.municipalityIDFieldSpecified = value;
            }
        }
    }
}
