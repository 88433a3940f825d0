/*
 * Declares license states and license kinds with explicit integer values, so stored numbers keep
 * their meaning whatever the member order.
 */
namespace BrimeTra.Licensing
{
    using System;

    public enum LicenseStatus
    {
        // Fields
        EvaluationExpired = 2,
        EvaluationMode = 1,
        InvalidLicenseFile = 7,
        InvalidSignature = 5,
        Licensed = 3,
        LicenseFileNotFound = 6,
        MissingSignature = 4,
        /// <summary>
        /// NotChecked is 0, the value of an unset field.
        /// </summary>
        NotChecked = 0
    }

    [Serializable]
    public enum LicenseType
    {
        // Fields
        Evaluation = 0,
        Licensed = 1
    }
}
