namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="BVG-LPP-DeclarationCategoryReasonMutationType", Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum BVGLPPDeclarationCategoryReasonMutationType {
		
		/// <remarks/>
		changeSalary,
		
		/// <remarks/>
		activityRate,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("changeBVG-LPP-Code")]
		changeBVGLPPCode,
		
		/// <remarks/>
		residence,
		
		/// <remarks/>
		civilstate,
		
		/// <remarks/>
		partialRetirement,
		
		/// <remarks/>
		others,
	}
}
