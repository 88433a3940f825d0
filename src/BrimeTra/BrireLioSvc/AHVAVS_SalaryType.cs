using System;
using System.Xml;

namespace BrimeTra.BrireLioSvc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AHV-AVS-SalaryType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class AHVAVSSalaryType {
        
        private AHVAVSDeclarationCategoryType declarationCategoryField;
        private TimePeriodType accountingTimeField;
        private decimal aHVAVSBaseSalaryField;
        private bool aHVAVSBaseSalaryFieldSpecified;
        private decimal aHVAVSIncomeField;
        private AHVAVSIncomeSplitsType aHVAVSIncomeSplitsField;
        private decimal aHVAVSOpenField;
        private bool aHVAVSOpenFieldSpecified;
        private decimal aLVACIncomeField;
        private decimal aLVZACSIncomeField;
        private bool aLVZACSIncomeFieldSpecified;
        private decimal aLVACOpenField;
        private bool aLVACOpenFieldSpecified;
        private DegreeOfRelationshipType degreeOfRelationshipField;
        private bool degreeOfRelationshipFieldSpecified;
        private EmptyType waiveOfPensionDeductField;
        private string institutionIDRefField;

        public AHVAVSDeclarationCategoryType DeclarationCategory {
            get {
                return this.declarationCategoryField;
            }
            set {
                this.declarationCategoryField = value;
            }
        }

        public TimePeriodType AccountingTime {
            get {
                return this.accountingTimeField;
            }
            set {
                this.accountingTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-BaseSalary")]
        public decimal AHVAVSBaseSalary {
            get {
                return this.aHVAVSBaseSalaryField;
            }
            set {
                this.aHVAVSBaseSalaryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVAVSBaseSalarySpecified {
            get {
                return this.aHVAVSBaseSalaryFieldSpecified;
            }
            set {
                this.aHVAVSBaseSalaryFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Income")]
        public decimal AHVAVSIncome {
            get {
                return this.aHVAVSIncomeField;
            }
            set {
                this.aHVAVSIncomeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-IncomeSplits")]
        public AHVAVSIncomeSplitsType AHVAVSIncomeSplits {
            get {
                return this.aHVAVSIncomeSplitsField;
            }
            set {
                this.aHVAVSIncomeSplitsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Open")]
        public decimal AHVAVSOpen {
            get {
                return this.aHVAVSOpenField;
            }
            set {
                this.aHVAVSOpenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AHVAVSOpenSpecified {
            get {
                return this.aHVAVSOpenFieldSpecified;
            }
            set {
                this.aHVAVSOpenFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Income")]
        public decimal ALVACIncome {
            get {
                return this.aLVACIncomeField;
            }
            set {
                this.aLVACIncomeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ALVZ-ACS-Income")]
        public decimal ALVZACSIncome {
            get {
                return this.aLVZACSIncomeField;
            }
            set {
                this.aLVZACSIncomeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVZACSIncomeSpecified {
            get {
                return this.aLVZACSIncomeFieldSpecified;
            }
            set {
                this.aLVZACSIncomeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ALV-AC-Open")]
        public decimal ALVACOpen {
            get {
                return this.aLVACOpenField;
            }
            set {
                this.aLVACOpenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ALVACOpenSpecified {
            get {
                return this.aLVACOpenFieldSpecified;
            }
            set {
                this.aLVACOpenFieldSpecified = value;
            }
        }

        public DegreeOfRelationshipType DegreeOfRelationship {
            get {
                return this.degreeOfRelationshipField;
            }
            set {
                this.degreeOfRelationshipField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DegreeOfRelationshipSpecified {
            get {
                return this.degreeOfRelationshipFieldSpecified;
            }
            set {
                this.degreeOfRelationshipFieldSpecified = value;
            }
        }

        public EmptyType WaiveOfPensionDeduct {
            get {
                return this.waiveOfPensionDeductField;
            }
            set {
                this.waiveOfPensionDeductField = value;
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
