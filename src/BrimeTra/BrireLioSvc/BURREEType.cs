namespace BrimeTra.BrireLioSvc
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BUR-REEType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BURREEType {
        
        private string bURREENumberField;
        
        private AddressType addressField;
        
        private CompanyWorkingTimeType[] companyWorkingTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute("BUR-REE-Number", DataType="NMTOKEN")]
        public string BURREENumber {
            get {
                return this.bURREENumberField;
            }
            set {
                this.bURREENumberField = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CompanyWorkingTime")]
        public CompanyWorkingTimeType[] CompanyWorkingTime {
            get {
                return this.companyWorkingTimeField;
            }
            set {
                this.companyWorkingTimeField = value;
            }
        }
    }
}
