namespace BrimeTra.BrireLioSvc {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration")]
    public class PersonType {
        
        private ParticularsType particularsField;
        
        private WorkType workField;
        
        private AHVAVSSalaryType[] aHVAVSSalariesField;
        
        private UVGLAASalaryType[] uVGLAASalariesField;
        
        private UVGZLAACSalaryType[] uVGZLAACSalariesField;
        
        private KTGAMCSalaryType[] kTGAMCSalariesField;
        
        private BVGLPPSalariesType bVGLPPSalariesField;
        
        private FAKCAFSalaryType[] fAKCAFSalariesField;
        
        private TaxSalariesType taxSalariesField;
        
        private StatisticSalaryType[] statisticSalariesField;
        
        private TaxAtSourceSalaryType[] taxAtSourceSalariesField;
        
        public ParticularsType Particulars {
            get {
                return this.particularsField;
            }
            set {
                this.particularsField = value;
            }
        }
        
        public WorkType Work {
            get {
                return this.workField;
            }
            set {
                this.workField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("AHV-AVS-Salaries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("AHV-AVS-Salary", IsNullable=false)]
        public AHVAVSSalaryType[] AHVAVSSalaries {
            get {
                return this.aHVAVSSalariesField;
            }
            set {
                this.aHVAVSSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("UVG-LAA-Salaries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVG-LAA-Salary", IsNullable=false)]
        public UVGLAASalaryType[] UVGLAASalaries {
            get {
                return this.uVGLAASalariesField;
            }
            set {
                this.uVGLAASalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("UVGZ-LAAC-Salaries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("UVGZ-LAAC-Salary", IsNullable=false)]
        public UVGZLAACSalaryType[] UVGZLAACSalaries {
            get {
                return this.uVGZLAACSalariesField;
            }
            set {
                this.uVGZLAACSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("KTG-AMC-Salaries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("KTG-AMC-Salary", IsNullable=false)]
        public KTGAMCSalaryType[] KTGAMCSalaries {
            get {
                return this.kTGAMCSalariesField;
            }
            set {
                this.kTGAMCSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BVG-LPP-Salaries")]
        public BVGLPPSalariesType BVGLPPSalaries {
            get {
                return this.bVGLPPSalariesField;
            }
            set {
                this.bVGLPPSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("FAK-CAF-Salaries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("FAK-CAF-Salary", IsNullable=false)]
        public FAKCAFSalaryType[] FAKCAFSalaries {
            get {
                return this.fAKCAFSalariesField;
            }
            set {
                this.fAKCAFSalariesField = value;
            }
        }
        
        public TaxSalariesType TaxSalaries {
            get {
                return this.taxSalariesField;
            }
            set {
                this.taxSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StatisticSalary", IsNullable=false)]
        public StatisticSalaryType[] StatisticSalaries {
            get {
                return this.statisticSalariesField;
            }
            set {
                this.statisticSalariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("TaxAtSourceSalary", IsNullable=false)]
        public TaxAtSourceSalaryType[] TaxAtSourceSalaries {
            get {
                return this.taxAtSourceSalariesField;
            }
            set {
                this.taxAtSourceSalariesField = value;
            }
        }
    }
}
