namespace BrimeTra.BrireLioSvc
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [Serializable, GeneratedCode("System.Xml", "2.0.50727.4927"),
     XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer")]
    public enum FaultCodeType
    {
        // Fields
        NOT_accepted = 0,
        NOT_plausible = 1,
        NOT_valid = 2
    }

    [Serializable, GeneratedCode("System.Xml", "2.0.50727.4927"),
     XmlType(Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public enum CantonType
    {
        AG = 0,
        AI = 1,
        AR = 2,
        BE = 3,
        BL = 4,
        BS = 5,
        EX = 0x1a,
        FR = 6,
        GE = 7,
        GL = 8,
        GR = 9,
        JU = 10,
        LU = 11,
        NE = 12,
        NW = 13,
        OW = 14,
        SG = 15,
        SH = 0x10,
        SO = 0x11,
        SZ = 0x12,
        TG = 0x13,
        TI = 20,
        UR = 0x15,
        VD = 0x16,
        VS = 0x17,
        ZG = 0x18,
        ZH = 0x19
    }

    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeclareSalaryDeferredCompletedEventHandler(object sender, DeclareSalaryDeferredCompletedEventArgs e);

    [Serializable, XmlType(
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum EmploymentContractType
    {
        apprentice = 5,
        fixedSalaryHrs = 4,
        fixedSalaryMth = 3,
        indefiniteSalaryHrs = 2,
        indefiniteSalaryMth = 0,
        indefiniteSalaryMthAWT = 1
    }

    [Serializable, XmlType(
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum FamilyStatusType
    {
        brother = 8,
        father = 5,
        fosterFather = 7,
        fosterMother = 2,
        grandfather = 9,
        grandmother = 4,
        mother = 0,
        sister = 3,
        stepfather = 6,
        stepmother = 1
    }

    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetContributionsFromDeclareSalaryCompletedEventHandler(object sender, GetContributionsFromDeclareSalaryCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetResultFromSynchronizeContractCompletedEventHandler(object sender, GetResultFromSynchronizeContractCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetStatusFromDeclareSalaryDeferredCompletedEventHandler(object sender, GetStatusFromDeclareSalaryDeferredCompletedEventArgs e);

    [GeneratedCode("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetStatusFromSynchronizeContractDeferredCompletedEventHandler(object sender, GetStatusFromSynchronizeContractDeferredCompletedEventArgs e);

    [Serializable, XmlType(IncludeInSchema = false,
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum ItemChoiceType
    {
        ExpectMoreParts = 0,
        LastPart = 1,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:WorkOrCompensatoryAndAnnuity")] WorkOrCompensatoryAndAnnuity = 2,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:Annuity")] Annuity = 3,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:WorkOrCompensatory")] WorkOrCompensatory = 4
    }

    [Serializable, XmlType(IncludeInSchema = false,
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum ItemChoiceType1
    {
        [XmlEnum("AHV-AVS-Number")] AHVAVSNumber = 0,
        [XmlEnum("SV-AS-AHV-AVS-Number")] SVASAHVAVSNumber = 1,
        [XmlEnum("SV-AS-Number")] SVASNumber = 2,
        unknown = 3,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:CategoryPredefined")] CategoryPredefined = 4,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:TaxAtSourceCode")] TaxAtSourceCode = 5,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:CategoryOpen")] CategoryOpen = 6
    }

    [Serializable, XmlType(IncludeInSchema = false,
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum ItemChoiceType2
    {
        Delayed = 0,
        Error = 1,
        Ignored = 2,
        Processing = 3,
        Success = 4
    }

    [Serializable, XmlType(IncludeInSchema = false,
        Namespace = "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration"),
     GeneratedCode("System.Xml", "2.0.50727.4927")]
    public enum ItemsChoiceType
    {
        EmployeeContribution = 0,
        EmployerContribution = 1,
        Missing = 2,
        NoContributionsAvailable = 3,
        ThirdPartyContribution = 4,
        Unknown = 5,
        ValidAsOf = 6,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:BVG-LPP-PeriodBasis")] BVGLPPPeriodBasis = 7,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:BVG-LPP-PeriodContributorySalary")] BVGLPPPeriodContributorySalary = 8,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:EmployeePeriodContribution")] EmployeePeriodContribution = 9,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:EmployerPeriodContribution")] EmployerPeriodContribution = 10,
        [XmlEnum("http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration:ThirdPartyPeriodContribution")] ThirdPartyPeriodContribution = 11
    }
}
