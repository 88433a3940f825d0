namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
	public enum CivilStatusType {
		
		/// <remarks/>
		unknown,
		
		/// <remarks/>
		single,
		
		/// <remarks/>
		married,
		
		/// <remarks/>
		widowed,
		
		/// <remarks/>
		divorced,
		
		/// <remarks/>
		separated,
		
		/// <remarks/>
		registeredPartnership,
		
		/// <remarks/>
		partnershipDissolvedByLaw,
		
		/// <remarks/>
		partnershipDissolvedByDeath,
		
		/// <remarks/>
		partnershipDissolvedByDeclarationOfLost,
	}
}
