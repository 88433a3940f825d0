namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-ProcessType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum BVGLPPProcessType {
		
		/// <remarks/>
		finished,
		
		/// <remarks/>
		provisional,
		
		/// <remarks/>
		reject,
	}
}
