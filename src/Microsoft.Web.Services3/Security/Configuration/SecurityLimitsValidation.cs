/*
 * Validates that an integer configuration limit is either non-negative or exactly -1. Any other
 * value is rejected with an error that names the setting.
 */
namespace Microsoft.Web.Services3.Security.Configuration
{
    using Microsoft.Web.Services3;
    using System;
    using System.Configuration;

    public class SecurityLimitsValidation : ConfigurationValidatorBase
    {
        private string name;

        public SecurityLimitsValidation(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Only int properties are accepted, which is why Validate can cast its argument to int
        /// without checking.
        /// </summary>
        public override bool CanValidate(Type type) => 
            (type == typeof(int));

        public override void Validate(object value)
        {
            int num = (int) value;
            // For example, 0 and 10 pass, -1 passes as the one allowed negative, and -2 throws
            // ConfigurationErrorsException.
            if ((num < 0) && (num != -1))
            {
                string message = ResourceStrings.GetString(862055709);
                object[] args = new object[] { ResourceStrings.GetString(862055696), this.name, num };
                throw new ConfigurationErrorsException(MessageFormatter.Format(message, args));
            }
        }
    }
}
