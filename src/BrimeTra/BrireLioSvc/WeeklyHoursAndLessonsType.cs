namespace BrimeTra.BrireLioSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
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
}
