using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CategoryPredefinedTaxType {
        
        /// <remarks/>
        staffShares,
        
        /// <remarks/>
        publiclyTradedOptions,
        
        /// <remarks/>
        otherOptions,
        
        /// <remarks/>
        deferredBenefitsStaffShares,
        
        /// <remarks/>
        fictitiousStaffShare,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CategoryPredefinedType {
        
        /// <remarks/>
        specialAgreement,
        
        /// <remarks/>
        honoraryBoardOfDirectorsResidingAbroad,
        
        /// <remarks/>
        monetaryValuesServicesResidingAbroad,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum CantonAddressType {
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum ConcubinageType {
        
        /// <remarks/>
        yes,
        
        /// <remarks/>
        no,
        
        /// <remarks/>
        unknown,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonEntryType {
        
        /// <remarks/>
        entryCompany,
        
        /// <remarks/>
        cantonChange,
        
        /// <remarks/>
        others,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonMutationType {
        
        /// <remarks/>
        civilstate,
        
        /// <remarks/>
        partnerWork,
        
        /// <remarks/>
        sideline,
        
        /// <remarks/>
        partnerWorkIT,
        
        /// <remarks/>
        residence,
        
        /// <remarks/>
        childrenDeduction,
        
        /// <remarks/>
        churchTax,
        
        /// <remarks/>
        activityRate,
        
        /// <remarks/>
        others,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DeclarationCategoryReasonWithdrawalType {
        
        /// <remarks/>
        withdrawalCompany,
        
        /// <remarks/>
        naturalization,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("settled-C")]
        settledC,
        
        /// <remarks/>
        temporary,
        
        /// <remarks/>
        cantonChange,
        
        /// <remarks/>
        others,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum DegreeOfRelationshipType {
        
        /// <remarks/>
        unknown,
        
        /// <remarks/>
        unrelated,
        
        /// <remarks/>
        OwnerWife,
        
        /// <remarks/>
        OwnerHusband,
        
        /// <remarks/>
        OwnerBloodRelation,
        
        /// <remarks/>
        OwnerSiblings,
        
        /// <remarks/>
        OwnerAdoptedChild,
        
        /// <remarks/>
        OwnerFosterChild,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum EmploymentContractType {
        
        /// <remarks/>
        indefiniteSalaryMth,
        
        /// <remarks/>
        indefiniteSalaryMthAWT,
        
        /// <remarks/>
        indefiniteSalaryHrs,
        
        /// <remarks/>
        indefiniteSalaryNoTimeConstraint,
        
        /// <remarks/>
        fixedSalaryMth,
        
        /// <remarks/>
        fixedSalaryHrs,
        
        /// <remarks/>
        fixedSalaryNoTimeConstraint,
        
        /// <remarks/>
        apprentice,
        
        /// <remarks/>
        internshipContract,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20130514/SalaryDeclaration")]
    public enum EmploymentType {
        
        /// <remarks/>
        mainJob,
        
        /// <remarks/>
        sideJob,
    }
}
