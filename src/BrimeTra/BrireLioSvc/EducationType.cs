namespace BrimeTra.BrireLioSvc
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
	public enum EducationType {
		
		/// <remarks/>
		universityMaster,
		
		/// <remarks/>
		universityBachelor,
		
		/// <remarks/>
		higherEducationMaster,
		
		/// <remarks/>
		higherEducationBachelor,
		
		/// <remarks/>
		higherVocEducation,
		
		/// <remarks/>
		higherVocEducationMaster,
		
		/// <remarks/>
		higherVocEducationBachelor,
		
		/// <remarks/>
		teacherCertificate,
		
		/// <remarks/>
		universityEntranceCertificate,
		
		/// <remarks/>
		vocEducationCompl,
		
		/// <remarks/>
		enterpriseEducation,
		
		/// <remarks/>
		mandatorySchoolOnly,
		
		/// <remarks/>
		doctorate,
		
		/// <remarks/>
		university,
		
		/// <remarks/>
		higherEducation,
		
		/// <remarks/>
		other,
	}
}
