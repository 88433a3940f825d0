using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class AdditionalParticularsType {
        
        private DenominationType denominationField;
        private bool denominationFieldSpecified;

        private OtherActivitiesType otherActivitiesField;

        private SingleParentFamilyType singleParentFamilyField;

        private MarriagePartnerType marriagePartnerField;

        private ChildType[] childrenField;

        public DenominationType Denomination {
            get {
                return this.denominationField;
            }
            set {
                this.denominationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DenominationSpecified {
            get {
                return this.denominationFieldSpecified;
            }
            set {
                this.denominationFieldSpecified = value;
            }
        }

        public OtherActivitiesType OtherActivities {
            get {
                return this.otherActivitiesField;
            }
            set {
                this.otherActivitiesField = value;
            }
        }

        public SingleParentFamilyType SingleParentFamily {
            get {
                return this.singleParentFamilyField;
            }
            set {
                this.singleParentFamilyField = value;
            }
        }

        public MarriagePartnerType MarriagePartner {
            get {
                return this.marriagePartnerField;
            }
            set {
                this.marriagePartnerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Children")]
        public ChildType[] Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
    }
}
