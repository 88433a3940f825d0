namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum DeclarationCategoryReasonWithdrawalType {
		
		/// <remarks/>
		withdrawalCompany,
		
		/// <remarks/>
		naturalization,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("settled-C")]
		settledC,
		
		/// <remarks/>
		cantonChange,
		
		/// <remarks/>
		others,
	}
}
