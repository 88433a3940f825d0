namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DeclarationCategoryReasonWithdrawalType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum BVGLPPDeclarationCategoryReasonWithdrawalType {
		
		/// <remarks/>
		withdrawalCompany,
		
		/// <remarks/>
		retirement,
		
		/// <remarks/>
		interruptionOfEmployment,
		
		/// <remarks/>
		interruptionOfEmploymentOnlyRisk,
		
		/// <remarks/>
		interruptionOfEmploymentNotInsured,
		
		/// <remarks/>
		deceased,
		
		/// <remarks/>
		others,
	}
}
