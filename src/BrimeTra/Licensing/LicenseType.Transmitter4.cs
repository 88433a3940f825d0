/*
 * Defines the license kinds and the license check outcomes. LicenseStatus pins explicit numbers,
 * with NotChecked as 0, the default value of an unset field.
 */
using System;
using Microsoft.Win32;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Cryptography;

namespace BrimeTra.Licensing {
  [Serializable]
  public enum LicenseType {
    Evaluation,
    Licensed
  }

  public enum LicenseStatus {
    NotChecked             = 0,
    EvaluationMode         = 1,
    EvaluationExpired      = 2,
    Licensed               = 3,
    MissingSignature       = 4,
    InvalidSignature       = 5,
    LicenseFileNotFound    = 6,
    InvalidLicenseFile     = 7
  }
}
