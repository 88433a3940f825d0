using System;
using System.Runtime.InteropServices;

namespace BrimeTra
{
    // A transmission that failed: the web service's results were not the expected ones, or the operation failed.
    [ComVisible(true), Serializable]
    public class TransmitterException : ApplicationException
    {
        public TransmitterException(string message) : base(message) { }
        public TransmitterException(string message, Exception innerException) : base(message, innerException) { }
    }

    // The license does not allow the transmission.
    [ComVisible(true), Serializable]
    public class TransmitterLicenseException : TransmitterException
    {
        public TransmitterLicenseException(string message) : base(message) { }
    }

    // The reports of a call could not be archived.
    [ComVisible(true), Serializable]
    public class TransmitterLoggingException : TransmitterException
    {
        public TransmitterLoggingException(string message) : base(message) { }
        public TransmitterLoggingException(string message, Exception innerException) : base(message, innerException) { }
    }
}
