using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ContributionType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class BVGLPPContributionType {
        
        private string bVGLPPCodeField;
        
        private System.DateTime validAsOfField;
        
        private bool validAsOfFieldSpecified;
        
        private decimal employeeContributionField;
        
        private bool employeeContributionFieldSpecified;
        
        private decimal employerContributionField;
        
        private bool employerContributionFieldSpecified;
        
        private decimal thirdPartyContributionField;
        
        private bool thirdPartyContributionFieldSpecified;
        
        private NotificationType[] warningField;
        
        private NotificationType[] infoField;
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Code")]
        public string BVGLPPCode {
            get {
                return this.bVGLPPCodeField;
            }
            set {
                this.bVGLPPCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ValidAsOf {
            get {
                return this.validAsOfField;
            }
            set {
                this.validAsOfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidAsOfSpecified {
            get {
                return this.validAsOfFieldSpecified;
            }
            set {
                this.validAsOfFieldSpecified = value;
            }
        }
        
        public decimal EmployeeContribution {
            get {
                return this.employeeContributionField;
            }
            set {
                this.employeeContributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmployeeContributionSpecified {
            get {
                return this.employeeContributionFieldSpecified;
            }
            set {
                this.employeeContributionFieldSpecified = value;
            }
        }
        
        public decimal EmployerContribution {
            get {
                return this.employerContributionField;
            }
            set {
                this.employerContributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmployerContributionSpecified {
            get {
                return this.employerContributionFieldSpecified;
            }
            set {
                this.employerContributionFieldSpecified = value;
            }
        }
        
        public decimal ThirdPartyContribution {
            get {
                return this.thirdPartyContributionField;
            }
            set {
                this.thirdPartyContributionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThirdPartyContributionSpecified {
            get {
                return this.thirdPartyContributionFieldSpecified;
            }
            set {
                this.thirdPartyContributionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Notification", Namespace="http://www.brirelio.ch/schema/common/20200220/Common", IsNullable=false)]
        public NotificationType[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
    }
}
