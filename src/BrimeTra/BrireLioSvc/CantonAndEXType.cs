namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/common/20200220/Common")]
	public enum CantonAndEXType {
		
		/// <remarks/>
		AG,
		
		/// <remarks/>
		AI,
		
		/// <remarks/>
		AR,
		
		/// <remarks/>
		BE,
		
		/// <remarks/>
		BL,
		
		/// <remarks/>
		BS,
		
		/// <remarks/>
		FR,
		
		/// <remarks/>
		GE,
		
		/// <remarks/>
		GL,
		
		/// <remarks/>
		GR,
		
		/// <remarks/>
		JU,
		
		/// <remarks/>
		LU,
		
		/// <remarks/>
		NE,
		
		/// <remarks/>
		NW,
		
		/// <remarks/>
		OW,
		
		/// <remarks/>
		SG,
		
		/// <remarks/>
		SH,
		
		/// <remarks/>
		SO,
		
		/// <remarks/>
		SZ,
		
		/// <remarks/>
		TG,
		
		/// <remarks/>
		TI,
		
		/// <remarks/>
		UR,
		
		/// <remarks/>
		VD,
		
		/// <remarks/>
		VS,
		
		/// <remarks/>
		ZG,
		
		/// <remarks/>
		ZH,
		
		/// <remarks/>
		EX,
	}
}
