using System.Xml.Serialization;

namespace BrimeTra.BrireLioSvc {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
[System.Xml.Serialization.XmlRootAttribute("SalaryDeclaration", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclarationContainer", IsNullable=false)]
public class SalaryDeclarationType {
    
    private CompanyType companyField;
    
    private GeneralSalaryDeclarationDescriptionType generalSalaryDeclarationDescriptionField;
    
    private decimal schemaVersionField;
    
    public CompanyType Company {
        get {
            return this.companyField;
        }
        set {
            this.companyField = value;
        }
    }
    
    public GeneralSalaryDeclarationDescriptionType GeneralSalaryDeclarationDescription {
        get {
            return this.generalSalaryDeclarationDescriptionField;
        }
        set {
            this.generalSalaryDeclarationDescriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal schemaVersion {
        get {
            return this.schemaVersionField;
        }
        set {
            this.schemaVersionField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
public class SalaryTotalsType {
    
    private AHVAVSTotalsType[] aHVAVSTotalsField;
    
    private UVGLAATotalsType[] uVGLAATotalsField;
    
    private UVGZLAACTotalsType[] uVGZLAACTotalsField;
    
    private KTGAMCTotalsType[] kTGAMCTotalsField;
    
    private FAKCAFFLGLFATotalsType fAKCAFFLGLFATotalsField;
    
    [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Totals")]
    public AHVAVSTotalsType[] AHVAVSTotals {
        get {
            return this.aHVAVSTotalsField;
        }
        set {
            this.aHVAVSTotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UVG-LAA-Totals")]
    public UVGLAATotalsType[] UVGLAATotals {
        get {
            return this.uVGLAATotalsField;
        }
        set {
            this.uVGLAATotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("UVGZ-LAAC-Totals")]
    public UVGZLAACTotalsType[] UVGZLAACTotals {
        get {
            return this.uVGZLAACTotalsField;
        }
        set {
            this.uVGZLAACTotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("KTG-AMC-Totals")]
    public KTGAMCTotalsType[] KTGAMCTotals {
        get {
            return this.kTGAMCTotalsField;
        }
        set {
            this.kTGAMCTotalsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("FAK-CAF-FLG-LFA-Totals")]
    public FAKCAFFLGLFATotalsType FAKCAFFLGLFATotals {
        get {
            return this.fAKCAFFLGLFATotalsField;
        }
        set {
            this.fAKCAFFLGLFATotalsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Social-InsuranceIdentificationType", Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
public class SocialInsuranceIdentificationType {
    
    private object itemField;
    
    private ItemChoiceType itemElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("AHV-AVS-Number", typeof(string), DataType="NMTOKEN")]
    [System.Xml.Serialization.XmlElementAttribute("SV-AS-AHV-AVS-Number", typeof(SVASAHVAVSNumberType))]
    [System.Xml.Serialization.XmlElementAttribute("SV-AS-Number", typeof(string), DataType="NMTOKEN")]
    [System.Xml.Serialization.XmlElementAttribute("unknown", typeof(EmptyType1))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20051002/SalaryDeclaration")]
public class SortSumOptionalType {
    
    private string textField;
    
    private decimal sumField;
    
    private bool sumFieldSpecified;
    
    public string Text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
    
    public decimal Sum {
        get {
            return this.sumField;
        }
        set {
            this.sumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SumSpecified {
        get {
            return this.sumFieldSpecified;
        }
        set {
            this.sumFieldSpecified = value;
        }
    }
}
}
