namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum DenominationType {
		
		/// <remarks/>
		romanCatholic,
		
		/// <remarks/>
		christianCatholic,
		
		/// <remarks/>
		reformedEvangelical,
		
		/// <remarks/>
		jewishCommunity,
		
		/// <remarks/>
		otherOrNone,
	}
}
