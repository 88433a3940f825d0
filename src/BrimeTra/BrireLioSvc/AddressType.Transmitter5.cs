using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
    public class AddressType {
        
        private string complementaryLineField;
        private string streetField;
        private string postboxField;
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

        public string Postbox {
            get {
                return this.postboxField;
            }
            set {
                this.postboxField = value;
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
}
