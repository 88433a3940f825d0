namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class WorkingTimeType {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("WeeklyHours", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("WeeklyLessons", typeof(string), DataType="integer")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class WeeklyHoursAndLessonsType {
        
        private decimal weeklyHoursField;
        
        private string weeklyLessonsField;
        
        public decimal WeeklyHours {
            get {
                return this.weeklyHoursField;
            }
            set {
                this.weeklyHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string WeeklyLessons {
            get {
                return this.weeklyLessonsField;
            }
            set {
                this.weeklyLessonsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class WorkType {
        
        private WorkingTimeType workingTimeField;
        
        private string activityRateField;
        
        private string yearsOfServiceField;
        
        private System.DateTime withdrawalDateField;
        
        private bool withdrawalDateFieldSpecified;
        
        private CantonType workplaceCantonField;
        
        private EmptyType1 agriculturalEmployeeField;
        
        private EmptyType1 apprenticeField;
        
        private string leaveEntitlementField;
        
        public WorkingTimeType WorkingTime {
            get {
                return this.workingTimeField;
            }
            set {
                this.workingTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ActivityRate {
            get {
                return this.activityRateField;
            }
            set {
                this.activityRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string YearsOfService {
            get {
                return this.yearsOfServiceField;
            }
            set {
                this.yearsOfServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime WithdrawalDate {
            get {
                return this.withdrawalDateField;
            }
            set {
                this.withdrawalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalDateSpecified {
            get {
                return this.withdrawalDateFieldSpecified;
            }
            set {
                this.withdrawalDateFieldSpecified = value;
            }
        }
        
        public CantonType WorkplaceCanton {
            get {
                return this.workplaceCantonField;
            }
            set {
                this.workplaceCantonField = value;
            }
        }
        
        public EmptyType1 AgriculturalEmployee {
            get {
                return this.agriculturalEmployeeField;
            }
            set {
                this.agriculturalEmployeeField = value;
            }
        }
        
        public EmptyType1 Apprentice {
            get {
                return this.apprenticeField;
            }
            set {
                this.apprenticeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LeaveEntitlement {
            get {
                return this.leaveEntitlementField;
            }
            set {
                this.leaveEntitlementField = value;
            }
        }
    }
}
