using System;
using System.Reflection;
using BrimeTra.Licensing;

namespace BrimeTra.Tests
{
    /// <summary>Tests begin behind the licence check (DESIGN.md, Licence): the in-memory licences are set to Licensed
    /// by reflection, with the licence values a job reads, and set back to not checked when the test ends.</summary>
    public sealed class Licence : IDisposable
    {
        private static readonly FieldInfo Status = typeof(License).GetField("Status", BindingFlags.NonPublic | BindingFlags.Instance);

        private static License[] Licenses()
        {
            MethodInfo loader = typeof(License).Assembly.GetType("LicenseLoader").GetMethod("GetLicense", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return new[] { LicenseResourceLoader.GetLicense(), (License)loader.Invoke(null, null) };
        }

        public Licence(params string[] nameValues)
        {
            foreach (License license in Licenses())
            {
                Status.SetValue(license, LicenseStatus.Licensed);
                for (int i = 0; i < nameValues.Length; i += 2) license.LicenseInformation[nameValues[i]] = nameValues[i + 1];
            }
        }

        public void Dispose()
        {
            foreach (License license in Licenses())
            {
                Status.SetValue(license, LicenseStatus.NotChecked);
                license.LicenseInformation.Clear();
            }
        }
    }
}
