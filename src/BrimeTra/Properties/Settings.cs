using System.Configuration;

namespace BrimeTra.Properties
{
    // Application settings (overridable in the application's .config file).
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        public static Settings GetInstance() => defaultInstance;

        [ApplicationScopedSetting, DefaultSettingValue("RSAOAEP")]
        public string DefaultKeyAlgorithm => (string)this["DefaultKeyAlgorithm"];

        [ApplicationScopedSetting, DefaultSettingValue("AES256")]
        public string DefaultSessionKeyAlgorithm => (string)this["DefaultSessionKeyAlgorithm"];

        // the distributor address is set by the jobs with SetUrl; until then, this machine
        [ApplicationScopedSetting, DefaultSettingValue("http://localhost/SalaryDeclarationService"), SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string BrimeTra_BrireLioSvc_SalaryDeclarationService => (string)this["BrimeTra_BrireLioSvc_SalaryDeclarationService"];

        [ApplicationScopedSetting, DefaultSettingValue("http://localhost/SalaryDeclarationService"), SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string BrimeTra_Transmitter5_BrireLioSvc_SalaryDeclarationService => (string)this["BrimeTra_Transmitter5_BrireLioSvc_SalaryDeclarationService"];
    }
}
