namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
	public enum CategoryPredefinedType {
		
		/// <remarks/>
		HEN,
		
		/// <remarks/>
		HEY,
		
		/// <remarks/>
		MEN,
		
		/// <remarks/>
		MEY,
		
		/// <remarks/>
		NON,
		
		/// <remarks/>
		NOY,
		
		/// <remarks/>
		SFN,
	}
}
