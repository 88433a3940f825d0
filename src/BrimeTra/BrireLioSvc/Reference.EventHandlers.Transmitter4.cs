using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void CheckInteroperabilityCompletedEventHandler(object sender, CheckInteroperabilityCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DeclareSalaryCompletedEventHandler(object sender, DeclareSalaryCompletedEventArgs e);
}
