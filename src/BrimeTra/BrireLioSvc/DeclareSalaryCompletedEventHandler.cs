using System.CodeDom.Compiler;

namespace BrimeTra.BrireLioSvc
{
	/// <remarks/>
	[GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
	public delegate void DeclareSalaryCompletedEventHandler(object sender, DeclareSalaryCompletedEventArgs e);
}
