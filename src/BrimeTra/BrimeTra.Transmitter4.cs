/*
 * Exposes to COM a client for a SOAP salary declaration service that submits declarations and
 * contract synchronizations, polls job status and fetches per-institution results. Each
 * declaration or synchronization call deserializes the caller's RequestContext and loads the
 * license on first use. It checks that license against the service host, user agent and monitoring
 * ID, stamps a request ID and UTC transmission date, and builds a fresh WSE 3.0 policy that signs
 * and optionally encrypts. Local variants only run the outbound pipeline, and the file wrappers
 * keep whatever documents were produced. Certificate providers and license state are cached per
 * instance; last IDs are thread-static.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using CustomConfiguration = Microsoft.Web.Services3.Security.Configuration.SecurityConfiguration;
using Microsoft.Web.Services3.Security.X509;
using Microsoft.Win32;
using BrimeTra.Licensing;
using BrimeTra.Properties;
using BrimeTra.BrireLioSvc;

namespace BrimeTra
{
    /// <summary>
	/// The main class of the BrireLio transmitter.  Use methods declared in <see cref="ITransmitter4"/> to access the public methods of this
	/// class.
	/// </summary>
	[ProgId("BrimeTra.Transmitter4")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(ITransmitter4))]
	[ComVisible(true)]
	[Guid("4AF041EE-3398-4B42-BC94-A0B320083D74")]
	public partial class Transmitter4 : IDisposable, ITransmitter4, ITransmitter4GW
	{
		/// <summary>
		/// Enum for certificate search type
		/// </summary>
        [ComVisible(true)]
		[Guid("B7D73E73-E165-4EE5-A9EF-16B8740CEEA8")]
		public enum CertificateSearchMode
		{
			/// <summary>
			/// Finds certificate by its thumbprint (unique identifier)
			/// </summary>
			FindByThumbprint,

			/// <summary>
			/// Finds certificate by subject name
			/// </summary>
			FindBySubjectName,

			/// <summary>
			/// Finds certificate by subject distinguished name
			/// </summary>
			FindBySubjectDistinguishedName,

			/// <summary>
			/// Finds certificate by issuer name
			/// </summary>
			FindByIssuerName,

			/// <summary>
			/// Finds certificate by issuer distignuished name
			/// </summary>
			FindByIssuerDistinguishedName,

			/// <summary>
			/// Finds certificate by serial number
			/// </summary>
			FindBySerialNumber,

			/// <summary>
			/// Finds certificate by time -- must be within the validity period
			/// </summary>
			FindByTimeValid,

			/// <summary>
			/// Finds certificate by time -- must not yet be within the validity period
			/// </summary>
			FindByTimeNotYetValid,

			/// <summary>
			/// Finds certificate by time -- must have expired
			/// </summary>
			FindByTimeExpired,

			/// <summary>
			/// Finds certificate by template name
			/// </summary>
			FindByTemplateName,

			/// <summary>
			/// Finds certificate by application policy
			/// </summary>
			FindByApplicationPolicy,

			/// <summary>
			/// Finds certificate by certificate policy
			/// </summary>
			FindByCertificatePolicy,

			/// <summary>
			/// Finds certificate by extension
			/// </summary>
			FindByExtension,

			/// <summary>
			/// Finds certificates by key usage
			/// </summary>
			FindByKeyUsage,

			/// <summary>
			/// Finds certificates by subject key identifier
            /// </summary>
            FindBySubjectKeyIdentifier
		}

        // thread specific information for logging
        [ThreadStatic]
        private static string lastRequestID = string.Empty;

        /// <summary>
        /// Like lastRequestID, this field is thread-static. It holds the ResponseID that
        /// LogResponse copied from the last reply received on this thread, so two threads sharing
        /// one instance each read back their own value through GetLastResponseId.
        /// </summary>
        [ThreadStatic]
        private static string lastResponseID = string.Empty;

        /// <summary>
        /// Holds the DeclarationID from the same response context as lastResponseID. ResetLog
        /// clears both together and LogResponse sets both together, so after a call that fails
        /// before any reply arrives, both read as empty strings.
        /// </summary>
        [ThreadStatic]
        private static string lastDeclarationID = string.Empty;

        /// <summary>
		/// Design-time web reference "SalaryDeclarationService" to the BrireLio XML Salary 
		/// Declaration web service.  See the <tt>wsdl.exe</tt> tool used to create that web reference.
		/// </summary>
		private readonly SalaryDeclarationService serviceWebReference = new SalaryDeclarationService();

        /// <summary>
		/// User-defined certificate search string to override the default "TransmitterCertificateSearchString" value from
		/// the registry.
		/// </summary>
		private string transmitterCertificateSearchString = null;
        /// <summary>
		/// User-defined certificate search mode to override the default "TransmitterCertificateSearchMode" value from
		/// the registry.
		/// </summary>
		private X509FindType transmitterCertificateSearchMode = X509FindType.FindByThumbprint;

        /// <summary>
		/// User-defined certificate search string of the web service receiver certificate.
		/// </summary>
		private string receiverCertificateSearchString = null;

        /// <summary>
		/// User-defined certificate search mode of the web service receiver certificate.
		/// </summary>
		private X509FindType receiverCertificateSearchMode = X509FindType.FindByThumbprint;

		/// <summary>
		/// Indicates whether transmission encryption is activated.
		/// </summary>
		private bool encryptTransmissionsFlag;

        /// <summary>
        /// User-defined directory of the BrireLio Salary Declaration XSD schemas.
        /// </summary>
        private string schemasDir;

		/// <summary>
		/// Indicates whether the registry settings have already been read.
		/// </summary>
		private bool registrySettingsRead = false;
        /// <summary>
        /// Indicates whether the license information have already been initialized.
        /// </summary>
        private bool _licenseInformationInitialized = false;

        /// <summary>
		/// User defined physical license file, based on which all license requirements are determined. A value equal to null indicates
		/// that the license file is not specified and therefore is expected to be present in the Windows Registry.
		/// </summary>
		private string physicalLicenseFilePathName = null;

        /// <summary>
        /// Indicates whether this instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Token provider for the transmitter certificate. SetPolicy creates it lazily on the first
        /// signing call and every later signing call of this instance reuses it. It is set back to
        /// null only when a license check refuses the certificate, so changing the transmitter
        /// search settings after a successful load doesn't replace it.
        /// </summary>
        private Microsoft.Web.Services3.Design.X509TokenProvider clientX509TokenProvider;
        /// <summary>
        /// Receiver counterpart of clientX509TokenProvider, with the same lifecycle: created on the
        /// first signing call, reused afterwards, and cleared only when a license check refuses the
        /// receiver certificate.
        /// </summary>
        private Microsoft.Web.Services3.Design.X509TokenProvider serviceX509TokenProvider;

        /// <summary>
		/// Initializes a new instance of the <see cref="Transmitter4"/> class and reads the settings from the registry.
		/// </summary>
		public Transmitter4()
		{
			// The guard flag is an instance field that starts false, so the locked block runs
			// exactly once per new instance. Inside it the constructor reads the registry
			// settings, patches the WSE timestamp settings and sets the URL and encryption
			// defaults.
			lock (this)
			{
				if (!registrySettingsRead)
				{
					this.registrySettingsRead = true;

					// Inline WSE configuration applied below. It lets incoming timestamps lie up
					// to 86400000 ms (24 hours) in the future and accepts timestamps that lack a
					// Created or an Expires element, which widens the tolerated clock difference
					// between client and service.
					string customConfigFile = @"<configuration xmlns=""http://schemas.microsoft.com/wse/2005/06/policy""><microsoft.web.services3><security><maximumMillisecondsInFuture>86400000</maximumMillisecondsInFuture><allowTimestampWithoutCreated>True</allowTimestampWithoutCreated><allowTimestampWithoutExpires>True</allowTimestampWithoutExpires></security></microsoft.web.services3></configuration>";
                    
                    // Sets the HTTP User-Agent header of the generated proxy. It is independent of
                    // the UserAgent element inside the RequestContext, which SetUserAgentName
                    // adjusts separately.
                    serviceWebReference.UserAgent = TransmitterInfo.UserAgentName;

                    RegistryKey registryKey;
                    // Registry.GetValue returns the default 0 when the value is absent and null
                    // when the HKLM key itself is missing; Convert.ToInt32(null) is 0, so both
                    // cases pick the per-user hive. Only a positive InstallInProgramFilesFolder
                    // selects the machine-wide key. The same test recurs wherever a hive or
                    // certificate store location is chosen.
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        // OpenSubKey returns null for a missing key. Each later use of registryKey
                        // checks for null, and in that case the URL compiled into the proxy is
                        // kept and encryption is switched on.
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

					// The WSE security configuration is reached through a static property, so the
					// timestamp settings applied below land on that shared configuration object
					// rather than on this instance.
					CustomConfiguration config = WebServicesConfiguration.SecurityConfiguration;
					if (config != null)
					{
						// The non-public method is looked up by name through reflection. If the
						// loaded WSE assembly has no such instance method, the lookup returns null
						// and the custom timestamp settings are skipped without any error.
						MethodInfo ValidateXmlStructureSchemaMethodInfo =
							config.GetType().GetMethod("LoadSecurityConfiguration", BindingFlags.NonPublic | BindingFlags.Instance);
						if (ValidateXmlStructureSchemaMethodInfo != null)
						{
							using (StringReader configReader = new StringReader(customConfigFile))
							{
								// Calls the private loader with an XmlReader over the inline
								// configuration and false as second argument. The StringReader is
								// disposed when the using block ends, after the invocation has
								// returned.
								ValidateXmlStructureSchemaMethodInfo.Invoke(config,
									new object[] { XmlReader.Create(configReader), false });
							}
						}
					}

					if (registryKey != null)
					{
						// The `as string` cast yields null both for a missing value and for a
						// value stored as another registry type; either way SetUrl isn't called
						// and the proxy keeps its compiled URL.
						string url = registryKey.GetValue("Url") as string;
						if (url != null)
						{
							// SetUrl parses the value as an absolute Uri, so a malformed or
							// relative URL in the registry makes the constructor throw
							// UriFormatException.
							SetUrl(url);
						}
					}

					if (registryKey != null)
					{
						try
						{
							// GetValueKind throws IOException when the Encryption value doesn't
							// exist, which the catch below handles. A DWORD of 0 disables
							// encryption and any other DWORD enables it. A value of another kind,
							// such as the string "0", still enables it.
							if (registryKey.GetValueKind("Encryption") == RegistryValueKind.DWord)
							{
								int encryption = (int)registryKey.GetValue("Encryption", 1);
								SetEncryption(encryption == 0 ? false : true);
							}
							else
							{
								SetEncryption(true);
							}
						}
						catch (IOException)
						{
							// A missing Encryption value lands here and leaves encryption on.
							SetEncryption(true);
						}
					}
					else
					{
						// Without any settings key the instance starts with encryption on;
						// SetEncryption can change this later, before the next operation.
						SetEncryption(true);
					}

					// Clears the thread-static request, response and declaration IDs of the
					// constructing thread, so values left by an earlier instance on that thread
					// don't show through this instance's getters.
					ResetLog();
				}
			}
		}

        /// <summary>
        /// Tests the connection to the web service.
        /// </summary>
        /// <param name="serverTime">(out) Returns the server time.</param>
        public void Ping(out DateTime serverTime)
        {
            // Ping runs with SecurityMode.None. SetPolicy then adds only schema validation, loads
            // no certificates and touches no license, so it works before any certificate is
            // installed. A schemas directory set earlier that has since been removed still makes
            // it throw IOException.
            ResetLog();
            SetPolicy(SecurityMode.None);

            // serverTime is passed by reference, so it is seeded with the local time and then
            // overwritten by the time the service returns.
            serverTime = DateTime.Now;
            serviceWebReference.Ping(ref serverTime);
        }

		/// <summary>
		/// Tests the connection to the web service.
		/// </summary>
		/// <param name="serverTime">(out) Returns the server time.</param>
		/// <param name="lcid">LCID for locale</param>
		/// <exception cref="System.Net.WebException">Thrown when the web reference was unable to call the
		/// operation on the BrireLio XML Salary Declaration web service.</exception>
		/// <exception cref="System.Web.Services.Protocols.SoapException">Thrown when the BrireLio XML Salary Declaration web service returned a SOAP fault
		/// message.</exception>
		public void PingString(out string serverTime, int lcid)
		{
			DateTime serverTimeDate;
			// Delegates to Ping, so every exception from the call passes through unchanged before
			// any formatting happens.
			Ping(out serverTimeDate);
			CultureInfo culture;

			// An lcid of 0 means the thread's current culture. Any other value builds that culture
			// with user overrides ignored (the false argument). An LCID the system doesn't know
			// throws after the ping has already succeeded.
			if (lcid == 0)
			{
				culture = CultureInfo.CurrentCulture;
			}
			else
			{
				culture = new CultureInfo(lcid, false);
			}

			// DateTime.ToString(IFormatProvider) uses the general "G" pattern of the chosen
			// culture, which is the short date followed by the long time.
			serverTime = serverTimeDate.ToString(culture.DateTimeFormat);
		}

        /// <summary>
        /// Tests the interoperability with the web service. Currently, it calls the BrireLio function
        /// <see cref="CheckInteroperabilityWithOperands"/> with some default but representative parameters.
        /// </summary>
        /// <param name="monitoringID">Monitoring ID from test salary statement.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the method argument is null.</exception>
        /// <exception cref="System.Net.WebException">Thrown when the the web service was unable to call the
        /// operation on the BrireLio XML Salary Declaration web service, or when an input argument for that operation
        /// was incorrect.</exception>
        /// <exception cref="System.Web.Services.Protocols.SoapException">Thrown when the BrireLio XML Salary Declaration web service returned an error.</exception>
        /// <exception cref="TransmitterException">Thrown when the results of the web service are not the expected ones.</exception>
		public void CheckInteroperability(String monitoringID)
        {
            // A blank or whitespace-only ID is treated like null and reported as
            // ArgumentNullException. CheckInteroperabilityWithOperands repeats the same check on
            // each call.
            if (monitoringID == null || monitoringID.Trim().Length == 0)
            {
                throw new ArgumentNullException("monitoringID");
            }

            // The first operand is built from its raw parts: low word 999990, sign negative and
            // scale 2, which gives -9999.90.
            decimal firstOperand = new decimal(999990, 0, 0, true, 2);
            string constString = "A test text";
            decimal additionResult;
            decimal subtractionResult;
            DateTime serverTime;

            // Runs four checks in sequence with the same second operand. The first operands are
            // -9999.90, 0, 0.01 and the exact negation of the second operand. Each call throws
            // TransmitterException on its first mismatch, so later checks run only after earlier
            // ones pass. All out results are discarded; only the absence of an exception counts.
            this.CheckInteroperabilityWithOperands(monitoringID, new decimal(-939304960, 23259, 0, false, 2),
                                                    firstOperand, out additionResult, out subtractionResult,
                                                    ref constString, out serverTime);
            firstOperand = 0;
            // constString is a ref argument that the previous call replaced with the service's
            // echo, so it is reset before each call to send the same input text again.
            constString = "A test text";
            this.CheckInteroperabilityWithOperands(monitoringID, new decimal(-939304960, 23259, 0, false, 2),
                                                    firstOperand, out additionResult, out subtractionResult,
                                                    ref constString, out serverTime);

            // Scale 2 with a low word of 1 gives 0.01, the smallest positive value with two
            // decimals, which exercises the last decimal place of both results.
            firstOperand = new decimal(1, 0, 0, false, 2);
            constString = "A test text";
            this.CheckInteroperabilityWithOperands(monitoringID, new decimal(-939304960, 23259, 0, false, 2),
                                                    firstOperand, out additionResult, out subtractionResult,
                                                    ref constString, out serverTime);

            // Uses the same raw parts as the second operand with the sign bit set. The expected
            // sum is therefore exactly 0, and the expected difference is twice this first operand.
            firstOperand = new decimal(-939304960, 23259, 0, true, 2);
            constString = "A test text";
            this.CheckInteroperabilityWithOperands(monitoringID, new decimal(-939304960, 23259, 0, false, 2),
                                                    firstOperand, out additionResult, out subtractionResult,
                                                    ref constString, out serverTime);
        }

		/// <summary>
		/// Tests the interoperability with the web service.
		/// </summary>
		/// <param name="monitoringID">Monitoring id of a Salary declaration.</param>
		/// <param name="firstOperand">First operand for testing.</param>
		/// <param name="secondOperand">Second operand for testing.</param>
		/// <param name="additionResult">(out) Result of adding both operands on the BrimeTra web service.</param>
		/// <param name="subtractionResult">(out) Result of subtracting both operands on the BrimeTra web service.</param>
		/// <param name="constString">(in/out) Test string that must be equal to constant string on the BrimeTra web service.</param>
		/// <param name="serverTime">(out) Server time.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the method argument is null.</exception>
		/// <exception cref="System.Net.WebException">Thrown when the the web service was unable to call the
		/// operation on the BrireLio XML Salary Declaration web service, or when an input argument for that operation
		/// was incorrect.</exception>
		/// <exception cref="System.Web.Services.Protocols.SoapException">Thrown when the BrireLio XML Salary Declaration web service returned an error.</exception>
		/// <exception cref="TransmitterException">Thrown when the results of the web service are not the expected ones, or
		/// when WSE 3.0 could not process the server response.</exception>
		public void CheckInteroperabilityWithOperands(string monitoringID, decimal firstOperand, decimal secondOperand,
			out decimal additionResult, out decimal subtractionResult, ref string constString, out DateTime serverTime)
		{
			// Clears the thread's last IDs first. This check never sets a request or response ID,
			// so afterwards the getters report empty values.
			ResetLog();

			// Argument checks follow the reset and precede SetPolicy, so invalid input fails
			// before any certificate or license is loaded.
			if (monitoringID == null || monitoringID.Trim().Length == 0)
			{
				throw new ArgumentNullException("monitoringID");
			}
			if (constString == null)
			{
				throw new ArgumentNullException("constString");
			}

            // Local wall-clock time is captured before the call and later compared with the time
            // the service returns.
            DateTime clientTime = DateTime.Now;

            serverTime = clientTime;
            // The interoperability modes add ClientOutputAssertion and load both certificates
            // through the certificate branch of SetPolicy, which can also trigger the first
            // license load. The encryption flag picks between signature only and signature with
            // encryption.
            SetPolicy(encryptTransmissionsFlag ? SecurityMode.InteroperabilitySignatureAndEncryption : SecurityMode.InteroperabilitySignature);

			// Works on a copy so the caller's ref string is replaced only after every check has
			// passed. On any exception the caller keeps the text it sent.
			string tempConstString = constString;
			try
			{
				bool checkOp;
				// The service reports success twice: through its return value and through the
				// checkOp out flag. Either one being false fails the check before the arithmetic
				// results are examined.
				if (!serviceWebReference.CheckInteroperability(ref tempConstString, firstOperand, secondOperand, ref serverTime,
															   monitoringID, out checkOp, out additionResult, out subtractionResult))
                {
                    throw new TransmitterException(string.Format(CultureInfo.CurrentCulture, "The operation 'CheckInteroperability' returned the value 'false' for const string '{0}' and key '{1}'.", new object[] { constString, "A test text" })); 
				}

                if (!checkOp)
                {
                    throw new TransmitterException(string.Format(CultureInfo.CurrentCulture, "The operation 'CheckInteroperability' returned the value 'false' for the first operand '{0}'.", new object[] { firstOperand, new decimal(-939304960, 23259, 0, false, 2) })); 
                }
				// The echoed string must equal the fixed literal, not the caller's input. A caller
				// who sends any other text fails here unless the service returns the literal.
				if (tempConstString != "A test text")
				{
					throw new TransmitterException(
						string.Format(CultureInfo.CurrentCulture,
									  "The referenced Web service returned a wrong monitoring string, namely '{0}' instead of the expected '{1}'",
									  new object[] { tempConstString, "A test text" }));
				}

				// The client recomputes the sum rounded to two decimals, with midpoint values
				// rounded away from zero, and demands exact equality. For example, 1.005 + 0 gives
				// 1.01 on the client, so a service returning 1.00 fails here; the message then
				// reports the absolute difference of 0.01.
				decimal controlAdditionResult = decimal.Round(firstOperand + secondOperand, 2, MidpointRounding.AwayFromZero);
				if (additionResult != controlAdditionResult)
				{
					throw new TransmitterException(
						string.Format(CultureInfo.CurrentCulture,
									  "The addition result returned from the Web service ('{0}') are different from the result of addition on the client side ('{1}'). The difference is greater than '{2}'",
									  new object[] { additionResult, controlAdditionResult, Math.Abs(additionResult - controlAdditionResult) }));
				}

				// The same rule applies to the difference: firstOperand - secondOperand, rounded
				// to two decimals away from zero, must equal the service's subtraction result
				// exactly.
				decimal controlSubtractionResult = decimal.Round(firstOperand - secondOperand, 2, MidpointRounding.AwayFromZero);
				if (subtractionResult != controlSubtractionResult)
				{
					throw new TransmitterException(
						string.Format(CultureInfo.CurrentCulture,
									  "The subtraction result returned from the Web service ('{0}') are different from the result of subtraction on the client side ('{1}'). The difference is greater than '{2}'",
									  new object[] { subtractionResult, controlSubtractionResult, Math.Abs(subtractionResult - controlSubtractionResult) }));
				}

				// The skew test uses the absolute difference in hours: 59 minutes passes, while 60
				// minutes or more in either direction fails. When the client is behind, the span
				// is negative and is turned positive with Negate for the message.
				TimeSpan diffInTime = clientTime - serverTime;
				if (Math.Abs(diffInTime.TotalHours) >= 1.0)
				{
					throw new TransmitterException(
						string.Format(CultureInfo.CurrentCulture,
									  "Server and client time differs more than 1 hour. The difference is {0}.",
									  new object[] { diffInTime.TotalHours > 0 ? diffInTime : diffInTime.Negate() }));
				}
			}
			catch (Exception ex)
			{
				// Only WSE response processing failures are rewritten. Every other exception is
				// rethrown unchanged with its stack trace, including the TransmitterException
				// instances thrown by the checks above.
				if (!(ex is Microsoft.Web.Services3.ResponseProcessingException))
				{
					throw;
				}

				string detail;
				// dig down into web services exception and find the real message ...
				if (ex.Message.StartsWith("Unable to process server response.") && ex.InnerException != null)
				{
					// When WSE hides the real cause behind its generic "Unable to process server
					// response." text, the trimmed inner message is used on its own.
					detail = ex.InnerException.Message.Trim();

					// make sure to end message with a '.', if it does not occurr at the end of the message
					if (!detail.EndsWith(".") && !detail.EndsWith("\")") && !detail.EndsWith("',"))
					{
						// A period is appended unless the text already ends in ".", in `")` or in
						// `',`. For example, "Invalid element" becomes "Invalid element.", while
						// text ending in a quoted name followed by a comma stays as it is.
						detail = detail + ".";
					}
				}
				else
				{
					// Any other response processing failure keeps its own trimmed message and
					// appends the inner message in square brackets when there is one, for example
					// "Outer [Inner]".
					detail = ex.InnerException == null
								 ? ex.Message.Trim()
								 : ex.Message.Trim() + " [" + ex.InnerException.Message.Trim() + "]";
				}
				// Messages starting with "Schema validation error." pass through as they are; all
				// others are embedded in the "Unable to call the operation" sentence. The new
				// exception is created from the text alone, without an inner exception.
				throw new TransmitterException(
					string.Format(CultureInfo.CurrentCulture,
								  detail.StartsWith("Schema validation error.")
									  ? "{0}"
									  : "Unable to call the operation because of the following error, namely '{0}'.",
								  new object[] { detail }));
			}

			// Reached only when no exception was thrown, so the caller's string changes only on
			// full success.
			constString = tempConstString;
		}

        /// <summary>
        /// Tests the interoperability with the web service, based on string data.
        /// </summary>
        /// <param name="monitoringID">Monitoring id of a Salary declaration.</param>
        /// <param name="firstOperand">First operand for testing.</param>
        /// <param name="secondOperand">Second operand for testing.</param>
        /// <param name="additionResult">(out) Result of adding both operands on the BrimeTra web service.</param>
        /// <param name="subtractionResult">(out) Result of subtracting both operands on the BrimeTra web service.</param>
        /// <param name="constString">(in/out) Test string that must be equal to constant string on the BrimeTra web service.</param>
        /// <param name="serverTime">(out) Server time.</param>
        /// <param name="lcid">LCID for locale</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the method argument is null.</exception>
		public void CheckInteroperabilityWithStringOperands(
			string monitoringID,
			string firstOperand,
			string secondOperand,
			out string additionResult,
			out string subtractionResult,
			ref string constString, out string serverTime, int lcid)
		{
			// All four string arguments are checked before parsing, so a null operand fails with
			// ArgumentNullException rather than inside decimal.Parse.
			if (monitoringID == null || monitoringID.Trim().Length == 0)
			{
				throw new ArgumentNullException("monitoringID");
			}
			if (firstOperand == null)
			{
				throw new ArgumentNullException("firstOperand");
			}
			if (secondOperand == null)
			{
				throw new ArgumentNullException("secondOperand");
			}
			if (constString == null)
			{
				throw new ArgumentNullException("constString");
			}

			CultureInfo culture;

			// Uses the same culture choice as PingString: 0 means the current culture, and any
			// other LCID is built with user overrides disabled.
			if (lcid == 0)
			{
				culture = CultureInfo.CurrentCulture;
			}
			else
			{
				culture = new CultureInfo(lcid, false);
			}

			IFormatProvider provider = culture.NumberFormat;
			// decimal.Parse with a format provider uses NumberStyles.Number, which accepts a sign,
			// group separators and the culture's decimal separator. For a culture with a comma as
			// decimal separator and a period for groups, "1.234,56" parses to 1234.56. Unparseable
			// text throws FormatException before any service call.
			decimal firstDecimalOperand = decimal.Parse(firstOperand, provider);
			decimal secondDecimalOperand = decimal.Parse(secondOperand, provider);
			decimal addresult;
			decimal subresult;
			DateTime timeResult;
			this.CheckInteroperabilityWithOperands(monitoringID, firstDecimalOperand, secondDecimalOperand, out addresult,
												   out subresult, ref constString, out timeResult);
			// Results are formatted back with the same provider, so the caller gets them in the
			// notation it sent. The decimal keeps its scale: under such a culture, 1234.50 comes
			// back as "1234,50".
			additionResult = addresult.ToString(provider);
			subtractionResult = subresult.ToString(provider);
			// The server time is formatted with the culture's general date-time pattern, as in
			// PingString.
			serverTime = timeResult.ToString(culture.DateTimeFormat);
		}

		internal static string GetUserRegistryPath()
		{
			// Relative key path for the current user's hive. GetRegistryPath also returns it for
			// 32-bit processes, so in that case both hives use the same relative path.
			return @"Software\Microsoft\Wicked Cool Little Utilities\BrimeTra\Transmitter4";
		}

        internal static string GetRegistryPath()
        {
            // A pointer size other than 8 means a 32-bit process, which also uses the per-user
            // path under HKLM. A 64-bit process reads a machine path that omits the Microsoft
            // segment.
            if (IntPtr.Size != 8)
                return GetUserRegistryPath();
            return @"Software\Wicked Cool Little Utilities\BrimeTra\Transmitter4";
        }

        internal static string GetRegistryValuePath()
        {
            // Registry.GetValue expects a full key name that starts with the hive, so the machine
            // path is prefixed with HKEY_LOCAL_MACHINE. This value path is used only to read
            // InstallInProgramFilesFolder.
            return @"HKEY_LOCAL_MACHINE\" + GetRegistryPath();
        }

        /// <summary>
		/// Sets the path of the physical license file for the BrimeTra Transmitter which is used to determine
		/// all Transmitter settings.
		/// By default the path of the license file is determined by the Windows registry setting
		/// installed latest while installing the Transmitter on the client computer.
		/// Use this method to load a license file at a specific location.
		/// </summary>
		/// <param name="licenseFilePathName">Path of the license file.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the <tt>licenseFilePathName</tt> argument is null.</exception>
		/// <exception cref="System.IO.IOException">Thrown when the file specified by <tt>licenseFilePathName</tt> does not exists.</exception>
        public void LoadLicenseFile(string licenseFilePathName)
        {
            if (licenseFilePathName == null)
            {
                throw new ArgumentNullException("licenseFilePathName");
            }
            // Only existence is checked now; the license itself is loaded lazily by the next
            // operation. CheckOrInitLicenseFilePathInternal checks the file again, so a file
            // removed in between still fails with IOException at that point.
            if (!File.Exists(licenseFilePathName))
            {
                throw new IOException(string.Format(CultureInfo.CurrentCulture, "The license file '{0}' does not exist.",
                                                    new object[] { licenseFilePathName }));
            }
            // Clearing the flag forces the next operation to load this file, even when a license
            // was already loaded from the registry path earlier.
            this._licenseInformationInitialized = false;
            this.physicalLicenseFilePathName = licenseFilePathName;
        }
		/// <summary>
		///  Sets the URL of the target BrimeTra server.
		/// </summary>
		/// <param name="url">URL to be set.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the url argument is null.</exception>
		public void SetUrl(string url)
		{
			if (url == null)
			{
				throw new ArgumentNullException("url");
			}
			// The Uri constructor rejects relative or malformed strings with UriFormatException.
			// ToString returns the canonical form, so an uppercase scheme and host come back
			// lowercased.
			Uri uri = new Uri(url);
			// The lock on the instance serializes this write with the other setters that lock the
			// same object.
			lock (this)
			{
				serviceWebReference.Url = uri.ToString();
			}
		}
		/// <summary>
		/// Sets the credentials of the target BrimeTra server.
		/// </summary>
		/// <param name="userName">The user name associated with the credentials.</param>
		/// <param name="password">The password for the user name associated with the credentials.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the userName or password argument is null.</exception>
		public void SetCredentials(string userName, string password)
		{
			if (userName == null)
			{
				throw new ArgumentNullException("userName");
			}
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}
			lock (this)
			{
				// The credentials are used for HTTP authentication of the service proxy. They are
				// unrelated to the certificates that sign the SOAP messages.
				serviceWebReference.Credentials = new NetworkCredential(userName, password);
			}
		}
		/// <summary>
		/// Sets the proxy of the HTTP connection to the target BrimeTra server.
		/// </summary>
		/// <param name="host">Host name of the proxy server.</param>
		/// <param name="port">Port number of the proxy server.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the host argument is null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when the port argument is smaller than 1.</exception>
		public void SetHttpProxy(string host, int port)
		{
			if (host == null)
			{
				throw new ArgumentNullException("host");
			}
			// Only the lower bound is checked here: a port of 0 or below is rejected before any
			// proxy object is created.
			if (port < 1)
			{
				throw new ArgumentException("Value of argument 'port' cannot be less than '1'.", "port");
			}
			lock (this)
			{
				// A new WebProxy replaces any earlier proxy, so credentials set on a previous
				// proxy are dropped. SetHttpProxyWithCredentials sets the proxy and its
				// credentials together.
				serviceWebReference.Proxy = new WebProxy(host, port);
			}
		}
		/// <summary>
		/// Sets the HTTP proxy of the target BrimeTra server.
		/// </summary>
		/// <param name="host">Host name of the proxy server.</param>
		/// <param name="port">Port number of the proxy server.</param>
		/// <param name="proxyUserName">The credentials of the proxy server.</param>
		/// <param name="proxyPassword">The password for the proxy.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the host, proxyUserName or proxyPassword argument is null.</exception>
		/// <exception cref="System.ArgumentException">Thrown when the port argument is smaller than 1.</exception>
		public void SetHttpProxyWithCredentials(string host, int port, string proxyUserName, string proxyPassword)
		{
			// The proxy credentials are checked before host and port, so when several arguments
			// are bad, the user-name error is reported first.
			if (proxyUserName == null)
			{
				throw new ArgumentNullException("proxyUserName");
			}
			if (proxyPassword == null)
			{
				throw new ArgumentNullException("proxyPassword");
			}
			// The proxy must be created first, because the credentials below are attached to the
			// Proxy object this call has just installed.
			SetHttpProxy(host, port);
			lock (this)
			{
				serviceWebReference.Proxy.Credentials = new NetworkCredential(proxyUserName, proxyPassword);
			}
		}
		/// <summary>
		/// Activates or deactivates the transmission encryption.
		/// </summary>
		/// <param name="encryptTransmissionsFlag"><tt>true</tt> will activate transmission encryption and <tt>false</tt> will deactivate
		/// transmission encryption.</param>
		public void SetEncryption(bool encryptTransmissionsFlag)
		{
			// Only stored here. The flag takes effect when the next operation picks its security
			// mode; Ping ignores it.
			this.encryptTransmissionsFlag = encryptTransmissionsFlag;
		}
		/// <summary>
		/// Sets the search criterion as well as the search string (in this order) to search for the web service receiver X509 certificate that is
		/// installed in the certificate store, and to be used when signing and/or encrypting transmissions.
		/// </summary>
		/// <param name="certificateSearchString">Identifies the receiver X509 certificate to the Transmitter.</param>
		/// <param name="certificateSearchMode">The search mode of the X509 certificate, which identifies the search criterion for the receiver X509 certificate.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the certificateSearchString argument is null.</exception>
		public void SetReceiverCertificate(string certificateSearchString, CertificateSearchMode certificateSearchMode)
		{
			if (certificateSearchString == null)
			{
				throw new ArgumentNullException("certificateSearchString");
			}
			this.receiverCertificateSearchString = certificateSearchString;
			// The cast maps enum members by value, so CertificateSearchMode must keep the same
			// order as X509FindType, from FindByThumbprint at 0 to FindBySubjectKeyIdentifier at
			// 14. The setting takes effect only while SetPolicy hasn't yet cached a receiver token
			// provider.
			this.receiverCertificateSearchMode = (X509FindType) certificateSearchMode;
		}
		/// <summary>
		/// Sets the search criterion as well as the search string (in this order) to search for the transmitter X509 certificate that is
		/// installed in the certificate store, and to be used when signing and/or encrypting transmissions.
		/// </summary>
		/// <param name="certificateSearchString">Identifies the transmitter X509 certificate to the Transmitter.</param>
		/// <param name="certificateSearchMode">The search mode of the X509 certificate, which identifies the search criterion for the transmitter X509 certificate.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the certificateSearchString argument is null.</exception>
		public void SetTransmitterCertificate(string certificateSearchString, CertificateSearchMode certificateSearchMode)
		{
			if (certificateSearchString == null)
			{
				throw new ArgumentNullException("certificateSearchString");
			}
            this.transmitterCertificateSearchString = certificateSearchString;
            // Uses the same value-preserving cast as for the receiver. Once SetPolicy has built
            // and cached the transmitter token provider, new search settings are ignored until a
            // license refusal clears it.
            this.transmitterCertificateSearchMode = (X509FindType)certificateSearchMode;
		}
        /// <summary>
        /// Sets the fully qualified path name of the directory in which the Transmitter can locate the BrireLio Salary
        /// Declaration XSD schemas.
        /// </summary>
        /// <param name="schemasPathName">Directory where the Transmitter should look for the BrireLio Salary Declaration schemas.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the schemasPathName argument is null.</exception>
        /// <exception cref="System.IO.IOException">Thrown when directory specified by the <tt>schemasPathName</tt> argument cannot be found.</exception>
        public void SetSchemasLocation(string schemasPathName)
        {
            if (schemasPathName == null)
            {
                throw new ArgumentNullException("schemasPathName");
            }

            // Checked here for early feedback. SetPolicy checks the directory again before each
            // call, because it may disappear in between.
            if (!Directory.Exists(schemasPathName))
            {
                throw new IOException(string.Format(CultureInfo.CurrentCulture,
                                                    "The given schemas directory '{0}' could not be found.", new object[] { schemasPathName }));
            }
            // While this stays null, SetPolicy adds SchemaValidationAssertion without a directory
            // argument.
            this.schemasDir = schemasPathName;
        }

        /// <summary>
        /// Returns an ID that is guaranteed to be unique across all XML Salary declaration messages
        /// which can later be used as "requestId" in <see cref="DeclareSalary"/>.
        /// </summary>
        /// <param name="requestId">A new unique id.</param>
        public void CreateRequestId(out string requestId)
        {
            // Uses the same generator as the automatic IDs: 20 characters taken from a fresh GUID.
            // Callers can put the result into their RequestContext before calling DeclareSalary.
            requestId = GetNewRequestId();
        }

        /// <summary>
        /// Returns the request id used by the last called method of the <see cref="Transmitter4"/> class.
        /// </summary>
        /// <param name="requestId">The last used request <c>ID</c>.</param>
        public void GetLastRequestId(out string requestId)
        {
            // Reads the thread-static value. The result is empty on a thread that hasn't sent a
            // request since the last ResetLog, and it never reflects calls made on other threads.
            requestId = lastRequestID;
        }

        /// <summary>
        /// Returns the response id of the lastly called method of the <see cref="Transmitter4"/> class.
        /// </summary>
        /// <param name="responseId">The last received response <c>id</c>.</param>
        public void GetLastResponseId(out string responseId)
        {
            // Set only by LogResponse after a successful service reply. Failed calls and local
            // runs leave it empty.
            responseId = lastResponseID;
        }

        /// <summary>
        /// Gets last declaration id, which is present in the <see cref="ResponseContextType"/> element of the last response.
        /// </summary>
        /// <param name="declarationId">(out) The last received <c>declarationId</c>.</param>
        public void GetLastDeclarationId(out string declarationId)
        {
            // Comes from the same response as GetLastResponseId and is empty in the same cases.
            declarationId = lastDeclarationID;
        }

        /// <summary>
        /// Checks for the <c>RequestId</c> element to be set.
        /// If none is set, a new one is generated.
        /// </summary>
        /// <param name="requestContext">The request context type object.</param>
        /// <param name="tx">The transmitted xml data of the current transmission.</param>
        /// <param name="force">Identifies if a new <c>requestId</c> should be enforced.</param>
        /// <returns>Returns the initial <c>requestId</c> that was requested by the caller (if none was returned, <c>string.Empty</c> is returned).</returns>
        private static string SetRequestId(RequestContextType requestContext, XmlDocument tx, bool force)
        {
            // A missing RequestID is treated as empty, and surrounding whitespace is ignored when
            // deciding whether to generate an ID.
            string initialRequestId = (requestContext.RequestID ?? string.Empty).Trim();
            // An empty ID and the placeholders "XXX" and "AUTO" ask for a generated ID; any other
            // value counts as the caller's own.
            bool generatedId = string.IsNullOrEmpty(initialRequestId) || initialRequestId == "XXX" || initialRequestId == "AUTO";
            // With force set, as the status and result operations pass it, even a caller-supplied
            // ID is modified; without force it stays untouched.
            if (generatedId | force)
            {
                if (generatedId)
                {
                    requestContext.RequestID = GetNewRequestId();
                }
                else
                {
                    // For a caller-supplied ID under force, a hyphen and the first six characters
                    // of a new ID are appended. For example, "ABC" becomes "ABC-BC-DEF" when the
                    // new ID starts with "BC-DEF".
                    requestContext.RequestID += "-";
                    requestContext.RequestID += GetNewRequestId().Substring(0, 6);
                }

                // Records the ID actually sent, so GetLastRequestId reports it even though the
                // caller's document is restored afterwards.
                lastRequestID = requestContext.RequestID;

                // The namespace manager reuses the document's name table; the fallback only
                // matters if NameTable were null.
                XmlNamespaceManager nsm = new XmlNamespaceManager((tx.NameTable ?? new NameTable()));
                nsm.AddNamespace("sdec", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                nsm.AddNamespace("cm", "http://www.brirelio.ch/schema/common/20200220/Common");
                // The new ID is also written into the caller's document, because the archive and
                // the local envelope are built from that document during the call. The callers'
                // finally blocks restore the original text afterwards.
                XmlNode element = tx.SelectSingleNode("//sdec:RequestContext/cm:RequestID", nsm);
                if (element != null)
                {
                    element.InnerText = requestContext.RequestID;
                }
            }
            else
            {
                // requestID is set
                lastRequestID = initialRequestId;
            }
            // Returns the trimmed original, which may be empty or a placeholder. Callers hand it
            // back to SetRequestId in their finally block, so "AUTO" is restored and the next call
            // generates a new ID again.
            return initialRequestId;
        }

        /// <summary>
        /// Gets a new request ID with length of 20.
        /// </summary>
        private static string GetNewRequestId()
        {
            // Each call uses a fresh random GUID; no counter or timestamp is mixed in, so
            // uniqueness rests on the GUID alone.
            Guid guid = Guid.NewGuid();
            string temp = guid.ToString("D").ToUpper();
            // The uppercase "D" format has hyphens at positions 8, 13, 18 and 23. Substring(16,
            // 16) takes the text from the end of the third group into the last group, and the
            // first four characters are appended. For example,
            // 1234ABCD-5678-9ABC-DEF0-123456789ABC yields BC-DEF0-123456781234: 20 characters, two
            // of them hyphens.
            return temp.Substring(16, 16) + temp.Substring(0, 4);
        }

        /// <summary>
        /// Clears the result of the last request, response and declaration ids.
        /// </summary>
        private static void ResetLog()
        {
            // Called at the start of the service operations, so after a failed call the getters
            // return empty strings instead of an earlier call's IDs.
            lastRequestID = string.Empty;
            lastResponseID = string.Empty;
            lastDeclarationID = string.Empty;
        }

        /// <summary>
        /// Writes the given request id back into the xml data.
        /// </summary>
        /// <param name="text">The request ID.</param>
        /// <param name="tx">The transmitted xml data of the current transmission.</param>
        private static void SetRequestId(string text, XmlDocument tx)
        {
            // Performs the same lookup as the other SetRequestId overload and is used in finally
            // blocks to put back the caller's original RequestID text.
            XmlNamespaceManager nsm = new XmlNamespaceManager((tx.NameTable ?? new NameTable()));
            nsm.AddNamespace("sdec", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
            nsm.AddNamespace("cm", "http://www.brirelio.ch/schema/common/20200220/Common");
            XmlNode element = tx.SelectSingleNode("//sdec:RequestContext/cm:RequestID", nsm);
            if (element != null)
            {
                // A null text is written as an empty string, so an element that started empty ends
                // empty. If no RequestID element exists, nothing changes.
                element.InnerText = text ?? string.Empty;
            }
        }

        /// <summary>
        /// Logs the response.
        /// </summary>
        /// <param name="responseContext">The response context type object.</param>
        /// <returns>Returns the transmitted <c>ResponseContextType</c> element.</returns>
        private static ResponseContextType LogResponse(ResponseContextType responseContext)
        {
            // Copies both IDs into the thread-static fields and returns the same object, so
            // callers can wrap it directly inside the ObjectToXmlDocument call.
            lastResponseID = responseContext.ResponseID;
            lastDeclarationID = responseContext.DeclarationID;

            return responseContext;
        }

        /// <summary>
        /// Loads the physical license file and checks whether it grants an evaluation or a license.
        /// </summary>
        private void CheckOrInitLicenseFilePathInternal()
        {
            // Checked again here because the path may come from an earlier LoadLicenseFile call or
            // from the registry, and the file may have been removed since.
            if (!File.Exists(physicalLicenseFilePathName))
            {
                throw new IOException(string.Format(CultureInfo.CurrentCulture,
                                                    "The license file '{0}' does not exist.",
                                                    new object[] { this.physicalLicenseFilePathName }));
            }

            // After loading, the status must be EvaluationMode or Licensed; EvaluationExpired and
            // every other status fail here.
            LicenseLoader.LoadLicense(physicalLicenseFilePathName);
            if (LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.EvaluationMode &&
                LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed)
            {
                // Each refused license costs a half-second pause before the exception is thrown.
                Thread.Sleep(500);
                throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                    "The license file '{0}' is not valid.",
                                                    new object[] { this.physicalLicenseFilePathName }));
            }
        }

        /// <summary>
        /// Replaces the encrypted content of the received message by the decrypted body of the response.
        /// </summary>
        private static void RetrieveOriginalMessageSent(SalaryDeclarationService service, XmlDocument message)
        {
            // Returns silently for null arguments and leaves the captured message untouched.
            if (service == null || message == null)
            {
                return;
            }

            SoapEnvelope envelope = GetResponseEnvelope(service);
            // An encrypted reply carries an EncryptedKey and an EncryptedData element in the XML
            // Encryption namespace. An unencrypted reply has neither, so its captured message
            // stays as received.
            XmlNodeList encryptedKeys = message.GetElementsByTagName("EncryptedKey", "http://www.w3.org/2001/04/xmlenc#");
            XmlNodeList encryptedData = message.GetElementsByTagName("EncryptedData", "http://www.w3.org/2001/04/xmlenc#");
            XmlNodeList bodies = envelope.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/");
            if (encryptedKeys != null)
            {
                // Runs only when all three lists are non-empty. The first EncryptedKey is removed,
                // and the last child of the EncryptedData element's grandparent receives the inner
                // XML of the body WSE already decrypted, so messageReceived shows the plain
                // acknowledgement.
                if (encryptedKeys.Count > 0 && encryptedData != null && encryptedData.Count > 0 && bodies != null && bodies.Count > 0)
                {
                    encryptedKeys[0].ParentNode.RemoveChild(encryptedKeys[0]);
                    encryptedData[0].ParentNode.ParentNode.LastChild.InnerXml = bodies[0].InnerXml;
                }
            }
        }

        /// <summary>
        /// Returns the SOAP envelope of the last response or <c>null</c>.
        /// </summary>
        private static SoapEnvelope GetResponseEnvelope(SalaryDeclarationService service)
        {
            // Each link of the chain may be missing, for example before any reply has arrived, and
            // any gap yields null.
            if (service == null || service.ResponseSoapContext == null || service.ResponseSoapContext.Envelope == null)
            {
                return null;
            }
            return service.ResponseSoapContext.Envelope;
        }

        /// <summary>
        /// Returns the outer XML of a node or an empty string.
        /// </summary>
        internal static string GetOuterXmlOrEmpty(XmlNode node)
        {
            // For an XmlDocument the outer XML is the whole document, including any XML
            // declaration. A null node yields an empty string, so callers can assign the result
            // directly.
            if (node == null)
            {
                return string.Empty;
            }
            return node.OuterXml;
        }

        /// <summary>
        /// Releases the web service reference.
        /// </summary>
        public void Dispose()
        {
            // DisposeInternal(true) releases the proxy. GC.SuppressFinalize only tells the runtime
            // not to finalize this object.
            DisposeInternal(true);
            GC.SuppressFinalize(this);
        }

        internal void DisposeInternal(bool disposing)
        {
            lock (this)
            {
                // A repeated call skips the body, and disposed is set in every case. With
                // disposing false the proxy is left alone.
                if (!disposed)
                {
                    if (disposing && serviceWebReference != null)
                    {
                        serviceWebReference.Dispose();
                    }
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Determines the identification (key and password) of the requested domain from the plausibility document.
        /// </summary>
        private static DomainIdentificationType GetDomainIdentification(XmlDocument xmlDoc, XmlDocument plausibility, string domainString)
        {
            // A null or empty domain is rejected before either document is read.
            if (string.IsNullOrEmpty(domainString))
            {
                throw new TransmitterException("The domain must be specified.");
            }

            // "Distributor" is matched case-insensitively and handled apart from the institutions.
            // The first Distributor element anywhere in the plausibility document supplies the
            // credentials; it is looked up in the service-types namespace first and then in the
            // declaration namespace.
            if (string.Compare(domainString, "Distributor", true) == 0)
            {
                XmlNamespaceManager nsm = new XmlNamespaceManager(new NameTable());
                nsm.AddNamespace("sdc", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                nsm.AddNamespace("sdec", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration");
                nsm.AddNamespace("sdst", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes");

                XmlNode domainNode = plausibility.SelectSingleNode(string.Format("//sdst:Distributor"), nsm);
                if (domainNode == null)
                {
                    domainNode = plausibility.SelectSingleNode(string.Format("//sdec:Distributor"), nsm);
                }
                if (domainNode == null)
                {
                    throw new TransmitterException(string.Format("The domain '{0}' could not be found in the plausibility document.", domainString));
                }

                // Key and Password children are expected in the service-types namespace, even when
                // the Distributor element itself was found in the declaration namespace.
                XmlNode keyNode = domainNode.SelectSingleNode("sdst:Key", nsm);
                XmlNode passwordNode = domainNode.SelectSingleNode("sdst:Password", nsm);
                if (keyNode == null || passwordNode == null)
                {
                    throw new TransmitterException(string.Format("The key or the password of the domain is missing in the plausibility document."));
                }

                string key = keyNode.InnerText;
                string password = passwordNode.InnerText;
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(password))
                {
                    throw new TransmitterException(string.Format("The key or the password of the domain is empty in the plausibility document."));
                }

                // The distributor identification uses the plain base type as its Item, with only
                // key and password set and no institution details.
                DomainIdentificationType identification = new DomainIdentificationType();
                identification.Item = new RequestIdentificationBaseType();
                identification.Item.Key = key;
                identification.Item.Password = password;
                return identification;
            }

            int count = 0;
            int selectedIndex = -1;
            // Any other domain goes through a scan of all institutions; selectedIndex comes back
            // as the slot of the requested one, or -1.
            DomainIdentificationType[] identifications = GetDomainIdentifications(xmlDoc, plausibility, domainString, ref count, ref selectedIndex);
            // A negative index means no institution with credentials matched the domain string;
            // the null test guards the selected slot itself.
            if (selectedIndex < 0 || identifications[selectedIndex] == null)
            {
                throw new TransmitterException(string.Format("The domain '{0}' could not be found.", domainString));
            }
            return identifications[selectedIndex];
        }

        /// <summary>
        /// Determines the identifications of all institutions of the declaration for which the plausibility document
        /// contains a key and a password.
        /// </summary>
        private static DomainIdentificationType[] GetDomainIdentifications(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, ref int count, ref int selectedIndex)
        {
            // Both ref values are reset first, so whatever the caller passes in has no effect.
            selectedIndex = -1;
            count = 0;

            // The Institutions element is searched in the declaration namespace, unlike
            // RequestContext and Job, which are read from the container namespace. Only the first
            // match is used.
            XmlNodeList institutionsElements = xmlDoc.GetElementsByTagName("Institutions", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration");
            if (institutionsElements == null || institutionsElements.Count == 0)
            {
                throw new TransmitterException("The element 'Institutions' is missing.");
            }

            XmlNamespaceManager nsm = new XmlNamespaceManager(new NameTable());
            nsm.AddNamespace("sdc", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
            nsm.AddNamespace("sdec", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclaration");
            nsm.AddNamespace("sdst", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes");

            // Every child node of Institutions is treated as one institution, and its local name
            // serves as the domain name.
            XmlNodeList institutions = institutionsElements[0].ChildNodes;
            if (institutions == null || institutions.Count == 0)
            {
                throw new TransmitterException("The element 'Institutions' contains no institution.");
            }

            // The array has one slot per child, but it is filled compactly through count, and only
            // for institutions that have an entry in the plausibility document. Trailing slots
            // stay null.
            DomainIdentificationType[] identifications = new DomainIdentificationType[institutions.Count];
            for (int i = 0; i < institutions.Count; i++)
            {
                XmlNode institution = institutions.Item(i);
                int previousIndex = selectedIndex;
                string domainName = institution.Name;
                // A prefixed name is reduced to its local part: "sd:UVG-LAA" gives "UVG-LAA". A
                // name such as "sd:" that leaves nothing after the colon is rejected.
                if (domainName.Contains(":"))
                {
                    domainName = domainName.Substring(domainName.LastIndexOf(':') + 1).TrimEnd();
                    if (string.IsNullOrEmpty(domainName))
                    {
                        throw new TransmitterException(string.Format("The institution name '{0}' is invalid.", institution.Name));
                    }
                }

                // The institutionID attribute links the institution to its entry in the
                // plausibility document, so it must be present and non-empty.
                XmlAttribute idAttribute = institutions[i].Attributes["institutionID"];
                if (idAttribute == null)
                {
                    throw new TransmitterException(string.Format("The institution '{0}' has no institution ID.", domainName));
                }
                string institutionId = idAttribute.InnerText;
                if (string.IsNullOrEmpty(institutionId))
                {
                    throw new TransmitterException(string.Format("The institution ID of the institution '{0}' is empty.", domainName));
                }

                if (!string.IsNullOrEmpty(domainString))
                {
                    // Trimming inside the loop reassigns the parameter; repeating it on later
                    // iterations changes nothing.
                    domainString = domainString.Trim();
                    if (!string.IsNullOrEmpty(domainString))
                    {
                        // The StartsWith test only gates entry; selection then needs an exact
                        // case-insensitive match below. For a "Tax" institution and the domain
                        // string "TaxAtSource", StartsWith is true, yet neither branch selects it.
                        if (string.Compare(domainString, domainName, true) == 0 || domainString.StartsWith(domainName))
                        {
                            if (domainString.Contains("#"))
                            {
                                // With a '#', a string that starts with this domain must split
                                // into exactly two parts. "UVG-LAA#X1" selects the UVG-LAA
                                // institution whose ID is "X1" or "#X1", compared
                                // case-insensitively, while a second '#' throws.
                                string[] parts = domainString.Split(new char[] { '#' });
                                if (parts.Length != 2)
                                {
                                    throw new TransmitterException("The domain must have the format '<domain>#<institution ID>'.");
                                }
                                if (string.Compare(parts[0].Trim(), domainName, true) == 0 &&
                                    (string.Compare("#" + parts[1].Trim(), institutionId, true) == 0 ||
                                     string.Compare(parts[1].Trim(), institutionId, true) == 0))
                                {
                                    // The selection points at the slot this institution will take
                                    // if credentials are found for it; otherwise it is undone
                                    // further down.
                                    selectedIndex = count;
                                }
                            }
                            else if (string.Compare(domainString, domainName, true) == 0)
                            {
                                // Without a '#', the whole string must equal the domain name. When
                                // several institutions of that domain have credentials, the last
                                // one wins, because each match overwrites the index.
                                selectedIndex = count;
                            }
                        }
                    }
                }

                // The plausibility entry is an element named like the domain whose
                // institutionIDRef attribute equals the institution ID. It is searched in the
                // service-types namespace first and then in the declaration namespace.
                XmlNode resultNode = plausibility.SelectSingleNode(string.Format("//sdst:{0}[@institutionIDRef='{1}']", domainName, institutionId), nsm);
                if (resultNode == null)
                {
                    resultNode = plausibility.SelectSingleNode(string.Format("//sdec:{0}[@institutionIDRef='{1}']", domainName, institutionId), nsm);
                }
                if (resultNode != null)
                {
                    XmlNode keyNode = resultNode.SelectSingleNode("sdst:Key", nsm);
                    XmlNode passwordNode = resultNode.SelectSingleNode("sdst:Password", nsm);
                    // An entry without a Key or Password aborts the whole scan, not only this
                    // institution.
                    if (keyNode == null || passwordNode == null)
                    {
                        throw new TransmitterException(string.Format("The key or the password of the institution '{0}' ('{1}') is missing in the plausibility document.", domainName, institutionId));
                    }

                    string key = keyNode.InnerText;
                    string password = passwordNode.InnerText;
                    if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(password))
                    {
                        throw new TransmitterException(string.Format("The key or the password of the institution '{0}' ('{1}') is empty in the plausibility document.", domainName, institutionId));
                    }

                    if (identifications[count] == null)
                    {
                        identifications[count] = new DomainIdentificationType();
                    }

                    // The switch matches exact, case-sensitive local names, and each branch copies
                    // that domain's identification elements into a typed object. A name outside
                    // these cases leaves Item null, so no key or password is stored, yet the slot
                    // is still counted.
                    switch (domainName)
                    {
                        case "AHV-AVS":
                            AHVAVSIdentificationType ahvIdentification = new AHVAVSIdentificationType();
                            ahvIdentification.Institution = new AHVAVSCustomerIdentificationConsumerType();
                            // The AHV-AVS fields take InnerXml, so any markup inside an element is
                            // copied as text. A missing element gives null.
                            XmlNode ahvNode = institution.SelectSingleNode("sdc:AKCC-BranchNumber", nsm);
                            ahvIdentification.Institution.AKCCBranchNumber = ahvNode != null ? ahvNode.InnerXml : null;
                            ahvNode = institution.SelectSingleNode("sdc:AKCC-CustomerNumber", nsm);
                            ahvIdentification.Institution.AKCCCustomerNumber = ahvNode != null ? ahvNode.InnerXml : null;
                            ahvNode = institution.SelectSingleNode("sdc:AKCC-SubNumber", nsm);
                            ahvIdentification.Institution.AKCCSubNumber = ahvNode != null ? ahvNode.InnerXml : null;
                            identifications[count].Item = ahvIdentification;
                            break;
                        case "UVG-LAA":
                            UVGLAAIdentificationType uvgIdentification = new UVGLAAIdentificationType();
                            // UVG-LAA, UVGZ-LAAC, KTG-AMC and BVG-LPP share one identification
                            // shape, built by CreateMultiConsumerIdentification from the same four
                            // child elements.
                            uvgIdentification.Institution = CreateMultiConsumerIdentification(institution, nsm);
                            identifications[count].Item = uvgIdentification;
                            break;
                        case "UVGZ-LAAC":
                            UVGZLAACIdentificationType uvgzIdentification = new UVGZLAACIdentificationType();
                            uvgzIdentification.Institution = CreateMultiConsumerIdentification(institution, nsm);
                            identifications[count].Item = uvgzIdentification;
                            break;
                        case "KTG-AMC":
                            KTGAMCIdentificationType ktgIdentification = new KTGAMCIdentificationType();
                            ktgIdentification.Institution = CreateMultiConsumerIdentification(institution, nsm);
                            identifications[count].Item = ktgIdentification;
                            break;
                        case "BVG-LPP":
                            BVGLPPIdentificationType bvgIdentification = new BVGLPPIdentificationType();
                            bvgIdentification.Institution = CreateMultiConsumerIdentification(institution, nsm);
                            identifications[count].Item = bvgIdentification;
                            break;
                        case "FAK-CAF":
                            FAKCAFIdentificationType fakIdentification = new FAKCAFIdentificationType();
                            fakIdentification.Institution = new FAKCAFCustomerIdentificationConsumerType();
                            // Follows the same three-part branch, customer and sub numbering as
                            // the AHV-AVS branch, under different element names.
                            XmlNode fakNode = institution.SelectSingleNode("sdc:FAK-CAF-BranchNumber", nsm);
                            fakIdentification.Institution.FAKCAFBranchNumber = fakNode != null ? fakNode.InnerXml : null;
                            fakNode = institution.SelectSingleNode("sdc:FAK-CAF-CustomerNumber", nsm);
                            fakIdentification.Institution.FAKCAFCustomerNumber = fakNode != null ? fakNode.InnerXml : null;
                            fakNode = institution.SelectSingleNode("sdc:FAK-CAF-SubNumber", nsm);
                            fakIdentification.Institution.FAKCAFSubNumber = fakNode != null ? fakNode.InnerXml : null;
                            identifications[count].Item = fakIdentification;
                            break;
                        case "Tax":
                            TaxIdentificationType taxIdentification = new TaxIdentificationType();
                            taxIdentification.Institution = new TaxCustomerIdentificationConsumerType();
                            XmlNode taxNode = institution.SelectSingleNode("sdc:CantonID", nsm);
                            if (taxNode != null)
                            {
                                // The canton code is parsed into CantonAddressType, ignoring case.
                                // A value that isn't a member name throws ArgumentException, which
                                // ends the scan. Without a CantonID element the canton keeps the
                                // enum's default value.
                                taxIdentification.Institution.CantonID = (CantonAddressType)Enum.Parse(typeof(CantonAddressType), taxNode.InnerXml, true);
                            }
                            identifications[count].Item = taxIdentification;
                            break;
                        case "TaxAtSource":
                            TaxAtSourceIdentificationType taxAtSourceIdentification = new TaxAtSourceIdentificationType();
                            taxAtSourceIdentification.Institution = new TaxAtSourceCustomerIdentificationConsumerType();
                            XmlNode taxAtSourceNode = institution.SelectSingleNode("sdc:CantonID", nsm);
                            if (taxAtSourceNode != null)
                            {
                                taxAtSourceIdentification.Institution.CantonID = (CantonAddressType)Enum.Parse(typeof(CantonAddressType), taxAtSourceNode.InnerXml, true);
                            }
                            // Besides the canton, tax at source carries the customer identity and
                            // the payroll unit, each of which is null when its element is missing.
                            taxAtSourceNode = institution.SelectSingleNode("sdc:CustomerIdentity", nsm);
                            taxAtSourceIdentification.Institution.CustomerIdentity = taxAtSourceNode != null ? taxAtSourceNode.InnerXml : null;
                            taxAtSourceNode = institution.SelectSingleNode("sdc:PayrollUnit", nsm);
                            taxAtSourceIdentification.Institution.PayrollUnit = taxAtSourceNode != null ? taxAtSourceNode.InnerXml : null;
                            identifications[count].Item = taxAtSourceIdentification;
                            break;
                    }

                    // Credentials are placed on the typed item, so an institution whose name
                    // matched none of the cases gets none.
                    if (identifications[count].Item != null)
                    {
                        identifications[count].Item.Key = key;
                        identifications[count].Item.Password = password;
                    }
                    // count advances only for institutions that have a plausibility entry, which
                    // keeps the filled slots contiguous.
                    count = count + 1;
                }
                else if (selectedIndex == count)
                {
                    // With no plausibility entry, a selection this institution had just made falls
                    // back to the value before it: an earlier match of the same domain, or -1.
                    selectedIndex = previousIndex;
                }
            }
            // Returns the sparse array; count tells callers how many leading slots are filled.
            return identifications;
        }

        /// <summary>
        /// Creates the customer identification of an insurance institution.
        /// </summary>
        private static BaseCustomerIdentificationMultiConsumerType CreateMultiConsumerIdentification(XmlNode institution, XmlNamespaceManager nsm)
        {
            // Each of the four optional elements maps to one field, which is null when its element
            // is missing.
            BaseCustomerIdentificationMultiConsumerType identification = new BaseCustomerIdentificationMultiConsumerType();
            XmlNode node = institution.SelectSingleNode("sdc:InsuranceID", nsm);
            identification.InsuranceID = node != null ? node.InnerXml : null;
            node = institution.SelectSingleNode("sdc:InsuranceCompanyName", nsm);
            identification.InsuranceCompanyName = node != null ? node.InnerXml : null;
            node = institution.SelectSingleNode("sdc:CustomerIdentity", nsm);
            identification.CustomerIdentity = node != null ? node.InnerXml : null;
            node = institution.SelectSingleNode("sdc:ContractIdentity", nsm);
            identification.ContractIdentity = node != null ? node.InnerXml : null;
            return identification;
        }

        /// <summary>
        /// Sets the message policy assertions before a call to the web service without capturing messages.
        /// </summary>
        private void SetPolicy(SecurityMode securityMode)
        {
            // The plain form without any message capture, used by Ping and the interoperability
            // check.
            SetPolicy(false, securityMode, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Sets the message policy assertions before a call to the web service and captures the messages in the given documents.
        /// </summary>
        private void SetPolicy(bool dumpOnly, SecurityMode securityMode, XmlDocument messageSent, XmlDocument cryptedMessageSent, XmlDocument messageReceived)
        {
            // Maps the three documents onto the full overload: messageSent captures the request,
            // messageReceived the reply, and cryptedMessageSent the encrypted request. No file
            // names or streams are used.
            SetPolicy(dumpOnly, securityMode, null, null, messageSent, null, null, messageReceived, cryptedMessageSent);
        }

        /// <summary>
		/// Sets the message policy assertions before a call to the web service.
		/// </summary>
		private void SetPolicy(bool dumpOnly, SecurityMode securityMode, string requestFileName, Stream requestStream, XmlDocument requestDocument,
			string responseFileName, Stream responseStream, XmlDocument responseDocument, XmlDocument encryptedRequestDocument)
		{
			// A new policy is built on every call and installed on the proxy at the end, so
			// assertions from a previous operation aren't carried over.
			Policy policy = new Policy();

			if (securityMode == SecurityMode.InteroperabilitySignature || 
                securityMode == SecurityMode.InteroperabilitySignatureAndEncryption)
		    {
                // ClientOutputAssertion is added only in the two interoperability modes that the
                // interoperability check uses.
                policy.Assertions.Add(new ClientOutputAssertion());
			}

			string schemaDir = this.schemasDir;
			// A configured directory is verified again on each call; without one, the assertion is
			// built without a directory argument.
			if (schemaDir != null)
			{
				if (!Directory.Exists(schemaDir))
				{
					throw new IOException(string.Format(CultureInfo.CurrentCulture,
														"The given schemas directory '{0}' could not be found.",
														new object[] { schemaDir }));
				}

				policy.Assertions.Add(new SchemaValidationAssertion(schemaDir));
			}
			else
			{
				policy.Assertions.Add(new SchemaValidationAssertion());
			}

			bool isInputCaptured = false;
			XmlDocument inputDoc = null;

			// Any request sink turns on request capture. inputDoc is a single document shared by
			// the document filter and the client filter added below.
			if (requestFileName != null || requestStream != null || requestDocument != null)
			{
				isInputCaptured = true;
				inputDoc = new XmlDocument();
			}

            // All four signing modes, interoperability or not, need both certificates;
            // SecurityMode.None skips this block entirely.
            if (securityMode == SecurityMode.InteroperabilitySignature || 
                securityMode == SecurityMode.InteroperabilitySignatureAndEncryption || 
                securityMode == SecurityMode.Signature ||
                securityMode == SecurityMode.SignatureAndEncryption)
            {
                // determine which stores to use, lm for machine store, cu for current user store
                StoreLocation sl;
                RegistryKey registryKey;
                // The store location follows the same registry switch used elsewhere: LocalMachine
                // for a machine-wide install, otherwise CurrentUser. InstallCertificates writes to
                // the same location.
                if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                {
                    sl = StoreLocation.LocalMachine;
                    registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                }
                else
                {
                    sl = StoreLocation.CurrentUser;
                    registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                }

                // The X509v3 token manager is obtained by token type, not per instance. Its
                // default key and session key algorithms are set from the application settings on
                // every signing call.
                X509SecurityTokenManager xm = (X509SecurityTokenManager)SecurityTokenManager.GetSecurityTokenManagerByTokenType("X509v3");
                xm.DefaultKeyAlgorithm = Settings.Default.DefaultKeyAlgorithm;
                xm.DefaultSessionKeyAlgorithm = Settings.Default.DefaultSessionKeyAlgorithm;

                // The assertion is rebuilt on every call, but it receives the cached token
                // providers below.
                MutualCertificateAssertionPolicy securityAssertion = new MutualCertificateAssertionPolicy(true);

                // The store is opened only while at least one provider is still missing, and the
                // finally block closes it even if a lookup throws.
                if (clientX509TokenProvider == null || serviceX509TokenProvider == null)
                {
                    X509Store store = new X509Store(StoreName.My, sl);
                    store.Open(OpenFlags.ReadOnly);
                    try
                    {
                        // transmitter certificate
                        if (clientX509TokenProvider == null && transmitterCertificateSearchString == null && registryKey != null)
                        {
                            // Registry search settings are read only when
                            // SetTransmitterCertificate never set a search string and no provider
                            // is cached, so an explicit setting wins over the registry.
                            transmitterCertificateSearchString = registryKey.GetValue("TransmitterCertificateSearchString") as string;
                            object searchMode = registryKey.GetValue("TransmitterCertificateSearchMode");
                            if (searchMode != null && searchMode is X509FindType)
                            {
                                transmitterCertificateSearchMode = (X509FindType)searchMode;
                            }
                        }

                        // A provider is built only if none is cached and a search string exists,
                        // whether set explicitly or read from the registry.
                        if (clientX509TokenProvider == null && transmitterCertificateSearchString != null)
                        {
                            try
                            {
                                // The provider searches the Personal store of the chosen location
                                // with the configured mode. Any exception while creating it or
                                // fetching its token, other than a license refusal, is wrapped in
                                // the catch below.
                                clientX509TokenProvider = new X509TokenProvider(sl, StoreName.My, transmitterCertificateSearchString, transmitterCertificateSearchMode);
                                if (clientX509TokenProvider != null)
                                {
                                    X509SecurityToken clientToken = clientX509TokenProvider.GetToken();
                                    if (clientToken != null)
                                    {
                                        X509Certificate2 clientCertificate = clientToken.Certificate;
                                        if (clientCertificate != null)
                                        {
                                            // The license is loaded here on first use, because the
                                            // certificate check right after needs its status. An
                                            // explicit path from LoadLicenseFile wins over the
                                            // registry value TransmitterLicenseFilePathName.
                                            if (!_licenseInformationInitialized)
                                            {
                                                _licenseInformationInitialized = true;
                                                if (physicalLicenseFilePathName != null)
                                                {
                                                    CheckOrInitLicenseFilePathInternal();
                                                }
                                                else if (registryKey != null)
                                                {
                                                    string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                                                    if (temp != null)
                                                    {
                                                        physicalLicenseFilePathName = temp;
                                                        CheckOrInitLicenseFilePathInternal();
                                                    }
                                                }
                                            }

                                            // Without a full license, only the certificate whose
                                            // serial number equals Communication.SerialNumber may
                                            // be used. With a full license, a certificate named in
                                            // the license must match the serial number
                                            // case-insensitively, and an empty entry allows any
                                            // certificate.
                                            if (LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed)
                                            {
                                                if (clientCertificate.SerialNumber != Communication.SerialNumber)
                                                {
                                                    throw new TransmitterLicenseException("The transmitter certificate is not authorized for the evaluation.");
                                                }
                                            }
                                            else
                                            {
                                                string licensedCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
                                                if (!string.IsNullOrEmpty(licensedCertificate))
                                                {
                                                    if (string.Compare(clientCertificate.SerialNumber ?? string.Empty, licensedCertificate, true) != 0)
                                                    {
                                                        throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                            "The transmitter certificate with serial number '{0}' is not authorized. The license authorizes the certificate '{1}'.",
                                                            new object[] { clientCertificate.SerialNumber, licensedCertificate }));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is TransmitterLicenseException)
                                {
                                    // On a license refusal the provider is cleared, so the next
                                    // call searches and checks again. Any other failure is wrapped
                                    // in TransmitterException, which names the search string and
                                    // mode.
                                    clientX509TokenProvider = null; // refused: checked again on the next call
                                    throw;
                                }
                                throw new TransmitterException(string.Format(CultureInfo.CurrentCulture,
                                    "The transmitter certificate '{0}' ('{1}') could not be loaded: {2}",
                                    new object[] { transmitterCertificateSearchString, transmitterCertificateSearchMode, ex.Message }), ex);
                            }
                        }
                        else
                        {
                            throw new TransmitterException("No transmitter certificate has been specified.");
                        }

                        // receiver certificate
                        if (serviceX509TokenProvider == null && receiverCertificateSearchString == null && registryKey != null)
                        {
                            // Same registry fallback for the receiver certificate, read only when
                            // SetReceiverCertificate never set a search string and no provider is
                            // cached.
                            receiverCertificateSearchString = registryKey.GetValue("ReceiverCertificateSearchString") as string;
                            object searchMode = registryKey.GetValue("ReceiverCertificateSearchMode");
                            if (searchMode != null && searchMode is X509FindType)
                            {
                                receiverCertificateSearchMode = (X509FindType)searchMode;
                            }
                        }

                        if (serviceX509TokenProvider == null && receiverCertificateSearchString != null)
                        {
                            try
                            {
                                serviceX509TokenProvider = new X509TokenProvider(sl, StoreName.My, receiverCertificateSearchString, receiverCertificateSearchMode);
                                if (serviceX509TokenProvider != null)
                                {
                                    X509SecurityToken serviceToken = serviceX509TokenProvider.GetToken();
                                    if (serviceToken != null)
                                    {
                                        X509Certificate2 serviceCertificate = serviceToken.Certificate;
                                        if (serviceCertificate != null)
                                        {
                                            // The license may already have been loaded by the
                                            // transmitter branch; the flag keeps it from being
                                            // loaded twice in one call.
                                            if (!_licenseInformationInitialized)
                                            {
                                                _licenseInformationInitialized = true;
                                                if (physicalLicenseFilePathName != null)
                                                {
                                                    CheckOrInitLicenseFilePathInternal();
                                                }
                                                else if (registryKey != null)
                                                {
                                                    string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                                                    if (temp != null)
                                                    {
                                                        physicalLicenseFilePathName = temp;
                                                        CheckOrInitLicenseFilePathInternal();
                                                    }
                                                }
                                            }

                                            // Same two-tier check for the receiver: an evaluation
                                            // allows only Communication.ReceiverSerialNumber, and
                                            // a full license compares against its receiver
                                            // certificate entry when one is present.
                                            if (LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed)
                                            {
                                                if (serviceCertificate.SerialNumber != Communication.ReceiverSerialNumber)
                                                {
                                                    throw new TransmitterLicenseException("The receiver certificate is not authorized for the evaluation.");
                                                }
                                            }
                                            else
                                            {
                                                string licensedCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ReceiverCertificate] as string;
                                                if (!string.IsNullOrEmpty(licensedCertificate))
                                                {
                                                    if (string.Compare(serviceCertificate.SerialNumber ?? string.Empty, licensedCertificate, true) != 0)
                                                    {
                                                        throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                            "The receiver certificate with serial number '{0}' is not authorized. The license authorizes the certificate '{1}'.",
                                                            new object[] { serviceCertificate.SerialNumber, licensedCertificate }));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is TransmitterLicenseException)
                                {
                                    // A refusal clears the receiver provider, so the check repeats
                                    // on the next call.
                                    serviceX509TokenProvider = null; // refused: checked again on the next call
                                    throw;
                                }
                                throw new TransmitterException(string.Format(CultureInfo.CurrentCulture,
                                    "The receiver certificate '{0}' ('{1}') could not be loaded: {2}",
                                    new object[] { receiverCertificateSearchString, receiverCertificateSearchMode, ex.Message }), ex);
                            }
                        }
                        else
                        {
                            throw new TransmitterException("No receiver certificate has been specified.");
                        }
                    }
                    finally
                    {
                        // Closing in finally releases the store whether the lookups succeeded or
                        // threw.
                        store.Close();
                    }
                }

                // Both providers must exist at this point, either freshly created or cached from
                // an earlier call.
                if (clientX509TokenProvider == null)
                {
                    throw new TransmitterException("The transmitter certificate could not be found.");
                }
                if (serviceX509TokenProvider == null)
                {
                    throw new TransmitterException("The receiver certificate could not be found.");
                }

                securityAssertion.ClientX509TokenProvider = clientX509TokenProvider;
                securityAssertion.ServiceX509TokenProvider = serviceX509TokenProvider;

                EndpointProtectionRequirements protection = securityAssertion.Protection;
                // Requests sign every addressing header, the timestamp and the SOAP body.
                // Responses are configured with the same options, while faults are neither signed
                // nor encrypted.
                protection.Request.SignatureOptions = SignatureOptions.IncludeAction | SignatureOptions.IncludeFaultTo |
                                                      SignatureOptions.IncludeFrom | SignatureOptions.IncludeMessageId |
                                                      SignatureOptions.IncludeReferenceProperties | SignatureOptions.IncludeRelatesTo |
                                                      SignatureOptions.IncludeReplyTo | SignatureOptions.IncludeTo |
                                                      SignatureOptions.IncludeReferenceParameters | SignatureOptions.IncludeTimestamp |
                                                      SignatureOptions.IncludeSoapBody;
                // The body is encrypted only in the two encrypting modes, and the response setting
                // mirrors the request, so an encrypted request goes with an encrypted reply.
                protection.Request.EncryptBody = securityMode == SecurityMode.SignatureAndEncryption ||
                                                 securityMode == SecurityMode.InteroperabilitySignatureAndEncryption;
                protection.Response.SignatureOptions = protection.Request.SignatureOptions;
                protection.Response.EncryptBody = protection.Request.EncryptBody;
                protection.Fault.SignatureOptions = SignatureOptions.IncludeNone;
                protection.Fault.EncryptBody = false;

                // Messages are protected with the certificates directly: no security context, no
                // signature confirmation, no derived keys, and signing happens before encryption.
                securityAssertion.EstablishSecurityContext = false;
                securityAssertion.RenewExpiredSecurityContext = false;
                securityAssertion.RequireSignatureConfirmation = false;
                securityAssertion.MessageProtectionOrder = MessageProtectionOrder.SignBeforeEncrypt;
                securityAssertion.RequireDerivedKeys = false;
                // The message lifetime is 3600 seconds (one hour) for locally created messages and
                // 300 seconds (five minutes) for live calls.
                securityAssertion.TtlInSeconds = dumpOnly ? 3600 : 300;

                // if encryption is requested, keep the plain SOAP body
                if (protection.Request.EncryptBody & isInputCaptured)
                {
                    // The document filter is added only when the body gets encrypted and the
                    // request is captured; it shares inputDoc with the client filter added below.
                    policy.Assertions.Add(new DocumentFilterAssertion(inputDoc));
                }

                policy.Assertions.Add(securityAssertion);
                // A second assertion is built from the client token; its last argument follows the
                // response encryption flag.
                policy.Assertions.Add(new X509SecurityAssertion(clientX509TokenProvider.GetToken(), true, protection.Response.EncryptBody));
            }

            if (isInputCaptured)
			{
				// Added only when a request sink was given; it receives the shared inputDoc plus
				// the file, stream and document targets.
				policy.Assertions.Add(new ClientFilterAssertion(inputDoc, requestFileName, requestStream, requestDocument));
			}

			if (encryptedRequestDocument != null)
			{
				// A separate filter with only a document target fills encryptedRequestDocument.
				// The declaration and synchronization operations use it for their encrypted copy.
				policy.Assertions.Add(new ClientFilterAssertion(null, null, null, encryptedRequestDocument));
			}

			if (!dumpOnly)
			{
				// Response capture is skipped for local runs, since no reply exists; any one of
				// file, stream or document enables it.
				if (responseFileName != null || responseStream != null || responseDocument != null)
				{
					policy.Assertions.Add(new SoapCaptureAssertion(responseFileName, responseStream, responseDocument));
				}
			}

			// Installs the new policy on the proxy; it stays in force until the next SetPolicy
			// call.
			serviceWebReference.SetPolicy(policy);

			if (!dumpOnly)
			{
				// reset underlying connection, because otherwise timeout never changes from initial
				ServicePointManager.FindServicePoint(new Uri(serviceWebReference.Url));
				// Live calls follow HTTP redirects and accept compressed responses.
				serviceWebReference.AllowAutoRedirect = true;
				serviceWebReference.EnableDecompression = true;
			}
		}

		/// <summary>
		/// Rename the current <see cref="XmlElement"/> that contain the xmlData.
		/// </summary>
		private static XmlElement RenameXmlElement(XmlElement elem, string name)
		{
			// Children are moved one at a time. AppendChild detaches each node from elem, so
			// FirstChild keeps yielding the next one until none are left.
			XmlElement elem2 = elem.OwnerDocument.CreateElement(name);
			while (elem.HasChildNodes)
			{
				elem2.AppendChild(elem.FirstChild);
			}
			XmlAttributeCollection attrs = elem.Attributes;
			// The loop relies on each Append detaching the attribute from elem, so the count drops
			// by one per pass and the loop ends.
			while (attrs.Count > 0)
			{
				elem2.Attributes.Append(attrs[0]);
			}
			XmlNode parent = elem.ParentNode;
			// A document holds only one root, so the document element is removed first and the new
			// element then appended. Elsewhere the new element is inserted before the old one,
			// which keeps its position among its siblings.
			if (elem.OwnerDocument.DocumentElement == elem)
			{
				parent.RemoveChild(elem);
				parent.AppendChild(elem2);
			}
			else
			{
				parent.InsertBefore(elem2, elem);
				parent.RemoveChild(elem);
			}
			return elem2;
		}

		/// <summary>
		/// Converts an object into an XML document.
		/// </summary>
		private static XmlDocument ObjectToXmlDocument(Object src)
		{
			// The serializer is built for the runtime type of src, so a derived response type is
			// serialized with its own members.
			Type type = src.GetType();
			XmlDocument doc = new XmlDocument();
			XPathNavigator nav = doc.CreateNavigator();
			if (nav != null)
			{
				// Writing through a navigator appended to the empty document fills it directly,
				// without an intermediate string.
				using (XmlWriter writer = nav.AppendChild())
				{
					XmlSerializer serializer = new XmlSerializer(type);
					serializer.Serialize(writer, src);
				}
			}
			return doc;
		}

		/// <summary>
		/// Creates a Xml document of response.
		/// </summary>
		private static XmlDocument GenerateResponseXml(string method, DateTime transmissionDateUtc)
		{
			// Produces a synthetic success document: a fixed root element, then an element named
			// after the method with a transmissionDate attribute, then a success element holding
			// "true".
			XmlDocument xmlDoc = new XmlDocument();
			XPathNavigator nav = xmlDoc.CreateNavigator();
			if (nav != null)
			{
				using (XmlWriter writer = nav.AppendChild())
				{
					writer.WriteStartElement("BrimeTraInvocation");
					writer.WriteStartElement(method);
					writer.WriteStartAttribute("transmissionDate");
					// The "s" format gives the sortable pattern yyyy-MM-ddTHH:mm:ss without an
					// offset, independent of culture.
					writer.WriteString(transmissionDateUtc.ToString("s", CultureInfo.InvariantCulture));
					writer.WriteEndAttribute();
					writer.WriteStartElement("success");
					writer.WriteString("true");
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}
			return xmlDoc;
		}

		/// <summary>
		/// Creates an Xml document of exception.
		/// </summary>
		private static XmlDocument GenerateExceptionXml(string method, Exception e, out string errorTxt)
		{
			// Seeds errorTxt in case WriteError isn't reached; WriteError then sets it again.
			errorTxt = e.Message;

			XmlDocument xmlDoc = new XmlDocument();
			XPathNavigator nav = xmlDoc.CreateNavigator();
			if (nav != null)
			{
				using (XmlWriter writer = nav.AppendChild())
				{
					writer.WriteStartElement("BrimeTraInvocation");
					writer.WriteStartElement(method);
					writer.WriteStartAttribute("transmissionDate");
					// The error document is stamped with the time it is built, not with the
					// transmission date of the failed operation.
					writer.WriteString(DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture));
					writer.WriteEndAttribute();
					writer.WriteStartElement("success");
					writer.WriteString("false");
					writer.WriteEndElement();
					writer.WriteStartElement("errorMessage");
					// The error details are nested inside errorMessage, after success "false".
					WriteError(writer, e, out errorTxt);
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}
			return xmlDoc;
		}

		/// <summary>
		/// Writes an error element.
		/// </summary>
		private static void WriteError(XmlWriter writer, Exception e, out string errorTxt)
		{
			// Seeded with the raw message, so an exception while writing still leaves text to
			// return.
			errorTxt = e.Message;
			try
			{
				if (e is SoapException)
				{
					// SOAP faults get an errorCode with the exception's type name and an
					// errorDescription holding the actor, a reason, the raw fault detail and any
					// Data entries.
					SoapException soapEx = (SoapException) e;
					writer.WriteStartElement("errorCode");
					writer.WriteString(e.GetType().Name);
					writer.WriteEndElement();
					writer.WriteStartElement("errorDescription");
					if (!string.IsNullOrEmpty(soapEx.Actor))
					{
						writer.WriteStartElement("actor");
						writer.WriteString(soapEx.Actor);
						writer.WriteEndElement();
					}
					string eMessage = e.Message;
					// The reason is built from the fault detail when present. Name replaces the
					// message, and Reference is appended after " - ". Details follow after " "
					// when a reference was added, otherwise after " - ". For example, Name "E1",
					// Reference "R7" and Details "bad total" give "E1 - R7 bad total"; without
					// Reference the result is "E1 - bad total".
					if (soapEx.Detail != null && soapEx.Detail.HasChildNodes)
					{
						XPathNavigator onav = soapEx.Detail.CreateNavigator();
						if (onav != null)
						{
							XmlNamespaceManager nm = new XmlNamespaceManager(onav.NameTable);
							nm.AddNamespace("sd", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
							XPathNavigator nname = onav.SelectSingleNode("sd:Name", nm);
							if (nname != null)
							{
								eMessage = nname.Value.Trim();
							}

							bool refTxtPresent = false;
							XPathNavigator nnref = onav.SelectSingleNode("sd:Reference", nm);
							if (nnref != null)
							{
								if (nnref.Value.Trim().Length > 0)
								{
									refTxtPresent = true;
									eMessage = eMessage + " - " + nnref.Value.Trim();
								}
							}

							nnref = onav.SelectSingleNode("sd:Details", nm);
							if (nnref != null && nnref.Value.Trim().Length > 0)
							{
								if (refTxtPresent)
								{
									eMessage = eMessage + " " + nnref.Value.Trim();
								}
								else
								{
									eMessage = eMessage + " - " + nnref.Value.Trim();
								}
							}
						}
					}
					errorTxt = eMessage;

					writer.WriteStartElement("reason");
					writer.WriteString(eMessage);
					writer.WriteEndElement();

					// The whole detail subtree is copied after the reason, so callers can read
					// every element of the fault.
					if (soapEx.Detail != null && soapEx.Detail.HasChildNodes)
					{
						XPathNavigator nav = soapEx.Detail.CreateNavigator();
						if (nav != null)
						{
							writer.WriteNode(nav, true);
						}
					}

					// Each Data entry becomes an element named after its key. A key that isn't a
					// valid XML name throws; the empty catch below swallows that, and the reason
					// computed above is kept.
					if (soapEx.Data != null)
					{
						foreach (object key in soapEx.Data.Keys)
						{
							writer.WriteStartElement(key is string ? key as string : key.ToString());
							writer.WriteString(soapEx.Data[key] is string
											   ? soapEx.Data[key] as string
											   : soapEx.Data[key].ToString());
							writer.WriteEndElement();
						}
					}
					writer.WriteEndElement();
				}
				else
				{
					writer.WriteStartElement("errorCode");
					writer.WriteString(e.GetType().Name);
					writer.WriteEndElement();
					writer.WriteStartElement("errorDescription");
					writer.WriteStartElement("reason");
					// The same unwrapping as in CheckInteroperabilityWithOperands: the generic
					// "Unable to process server response." text is replaced by the inner message,
					// closed with a period unless it already ends in ".", `")` or `',`.
					if (e is Microsoft.Web.Services3.ResponseProcessingException)
					{
						// dig down into web services exception and find the real message ...
						if (e.Message.StartsWith("Unable to process server response.") && e.InnerException != null)
						{
							errorTxt = e.InnerException.Message.Trim();

							// make sure to end message with a '.', if it does not occurr at the end of the message
							if (
								!errorTxt.EndsWith(".") &&
								!errorTxt.EndsWith("\")") &&
								!errorTxt.EndsWith("',"))
							{
								errorTxt = errorTxt + ".";
							}
						}
						else
						{
							errorTxt = e.InnerException == null
										 ? e.Message.Trim()
										 : e.Message.Trim() + " [" + e.InnerException.Message.Trim() + "]";
						}
					}
					else if (e is XmlSchemaValidationException)
					{
						// Schema validation errors and all other exceptions share one format: the
						// trimmed message plus the inner message in square brackets when present.
						errorTxt = e.InnerException == null
									 ? e.Message.Trim()
									 : e.Message.Trim() + " [" + e.InnerException.Message.Trim() + "]";
					}
					else
					{
						errorTxt = e.InnerException == null
									 ? e.Message.Trim()
									 : e.Message.Trim() + " [" + e.InnerException.Message.Trim() + "]";
					}
					writer.WriteString(errorTxt);
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}
			catch
			{
			}
			// Line breaks and tabs become spaces, then three passes collapse double spaces. Each
			// pass roughly halves a run, so runs of up to eight spaces shrink to one (8 → 4 → 2 →
			// 1), while a run of nine ends as two (9 → 5 → 3 → 2).
			errorTxt = errorTxt.Replace('\r', ' ');
			errorTxt = errorTxt.Replace('\n', ' ');
			errorTxt = errorTxt.Replace('\t', ' ');
			errorTxt = errorTxt.Replace("  ", " ");
			errorTxt = errorTxt.Replace("  ", " ");
			errorTxt = errorTxt.Replace("  ", " ");
		}

		/// <summary>
		/// Creates the signed and encrypted salary declaration message locally without transmitting it.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) to be packed.</param>
		/// <param name="result">(out) XML document containing the operation result.</param>
		/// <param name="messageCreatedAndCrypted">(out) XML document containing the created SOAP envelope with signature AND encryption.</param>
		/// <param name="messageCreated">(out) XML document containing the created SOAP envelope with signature only.</param>
		/// <param name="creationDateUtc">(out) Indicates the creation date of the local message.</param>
		public void DeclareSalaryLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreatedAndCrypted, out XmlDocument messageCreated, out DateTime creationDateUtc)
		{
			// Passes dumpOnly true. Mind the argument order: messageCreated receives the
			// signed-only capture and messageCreatedAndCrypted the encrypted one. The unused
			// received message and job key are discarded.
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			XmlDocument messageReceived;
			string transmissionJobKey;
			DeclareSalaryInternal(xmlDoc, out result, out messageCreated, out messageReceived,
								  out transmissionJobKey, out creationDateUtc, true, out messageCreatedAndCrypted);
		}

		/// <summary>
		/// Executes XML Salary Declaration operation 'DeclareSalary'.
		/// </summary>
		public void DeclareSalary(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc)
		{
			// The encrypted capture is discarded; only the live call's sent and received messages
			// reach the caller.
			XmlDocument cryptedMessageSent;
			DeclareSalaryInternal(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc, false, out cryptedMessageSent);
		}

		/// <summary>
		/// Executes XML Salary Declaration operation 'SalaryDeclaration' using signing and encryption of the BrireLio Message Envelope, depending on
		/// the transmission mode specified by the client.
		/// Returns potential response messages from the web service.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="result">(out) Returned acknowledgement containing the status of the declaration.</param>
		/// <param name="messageSent">(out) Transmitted SOAP message containing the whole salary declaration.</param>
		/// <param name="messageReceived">(out) Responded SOAP message, which contains the Acknowledgment with the status of the declaration.</param>
		/// <param name="jobKey">(out) The job key of the current transmission.</param>
		/// <param name="transmissionDateUtc">(out) The transmissionDate to the BrimeTra Transmitter.</param>
		/// <param name="dumpOnly">If true, the message is only created locally and not transmitted.</param>
		/// <param name="cryptedMessageSent">(out) Created SOAP message including signature and encryption.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void DeclareSalaryInternal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent,
			out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc, bool dumpOnly, out XmlDocument cryptedMessageSent)
		{
			// Shared by the live and local declarations. The order is fixed: parse the context,
			// load and check the license, mark the user agent, set the request ID, then sign and
			// send or dump.
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			jobKey = string.Empty;
			// Captures keep whitespace as written, so they hold the exact text of the signed
			// messages.
			messageSent = new XmlDocument {PreserveWhitespace = true};
			cryptedMessageSent = new XmlDocument { PreserveWhitespace = true };
			messageReceived = new XmlDocument {PreserveWhitespace = true};
			// Only the first RequestContext in the container namespace is read. It is deserialized
			// into an object, so later edits to that object don't reach xmlDoc, apart from the
			// RequestID that SetRequestId writes back.
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

            // The license is loaded once per instance. An explicit path from LoadLicenseFile wins;
            // otherwise the registry value TransmitterLicenseFilePathName is read under the hive
            // chosen by the install switch. With neither, nothing is loaded and the status test
            // below decides.
            if (!_licenseInformationInitialized)
            {
                _licenseInformationInitialized = true;
                // The flag is set before loading, so a failed load isn't retried by later calls
                // until LoadLicenseFile clears the flag.
                if (physicalLicenseFilePathName != null)
                {
                    this.CheckOrInitLicenseFilePathInternal();
                }
                else
                {
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
                }
            }

            // EvaluationMode and Licensed may transmit; EvaluationExpired and any other status
            // stop here with TransmitterLicenseException.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                // A non-empty host pattern in the license must match the host of the current
                // service URL through PatternMatcher.VerifyWildcard. The URL is read at call time,
                // so a later SetUrl is checked too.
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                                new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

            // Each license field restricts only when it is non-empty, and each is matched as a
            // wildcard pattern against the request: producer, product name, version, certificate
            // and monitoring ID. A value missing from the request is compared as an empty string.
            string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
												new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
                // These checks see the caller's original user agent name, because SetUserAgentName
                // runs only after them.
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
                {
                    // A name that already contains "transmitter" gets a plain TransmitterException
                    // pointing to the gateway methods instead of a license exception.
                    if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                    {
                        throw new TransmitterException(
                            "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                    }
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                        new object[] { requestContext.UserAgent.Name, softwareProductName }));
				}
            }
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
                {
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
												new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                                new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
                                                new object[] { requestContext.MonitoringID, monitoringID }));
                }
            }

			// Marks the user agent after the license checks and adds the local suffix in dumpOnly
			// mode.
			SetUserAgentName(dumpOnly, requestContext);

			// force is false, so a caller-supplied RequestID is sent unchanged; only empty or
			// placeholder IDs are replaced.
			string requestId = SetRequestId(requestContext, xmlDoc, false);
			try
			{
				JobType jobType = null;
				SubstitutionType substitutionType = null;
				SalaryDeclarationType salaryDeclaration = null;
				// Only a live call deserializes Job, an optional Substitution and
				// SalaryDeclaration from the container namespace as proxy arguments; a local run
				// embeds the whole document instead. A missing Job or SalaryDeclaration fails
				// here, before the transmission date is set.
				if (!dumpOnly)
				{
                    XmlNodeList jobElements = xmlDoc.GetElementsByTagName("Job", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                    if (jobElements.Count == 0)
					{
						throw new TransmitterException("The element 'Job' is missing.");
					}
					using (StringReader stringReader2 = new StringReader(jobElements[0].OuterXml))
					{
						serializer = new XmlSerializer(typeof (JobType));
						jobType = ((JobType) serializer.Deserialize(stringReader2));
					}

                    XmlNodeList substitutionElements = xmlDoc.GetElementsByTagName("Substitution", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
					if (substitutionElements.Count > 0)
					{
						using (StringReader stringReader3 = new StringReader(substitutionElements[0].OuterXml))
						{
							serializer = new XmlSerializer(typeof (SubstitutionType));
							substitutionType = ((SubstitutionType) serializer.Deserialize(stringReader3));
						}
					}

                    XmlNodeList sdElements = xmlDoc.GetElementsByTagName("SalaryDeclaration", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
					if (sdElements.Count == 0)
					{
						throw new TransmitterException("The element 'SalaryDeclaration' is missing.");
					}
					using (StringReader stringReader4 = new StringReader(sdElements[0].OuterXml))
					{
						serializer = new XmlSerializer(typeof (SalaryDeclarationType));
						salaryDeclaration = ((SalaryDeclarationType) serializer.Deserialize(stringReader4));
					}
				}
                // set RequestContext.TransmissionDate to NOW in UTC according to BrireLio guidelines
				requestContext.TransmissionDate = (transmissionDateUtc = DateTime.UtcNow);
				// The inner try wraps SetPolicy and the call itself, so certificate, license,
				// transport and server failures are all archived and turned into error XML below.
				// The outer finally restores the RequestID.
				try
				{
					// The encrypted-request capture is passed in both modes, so a local run yields
					// both a signed and an encrypted copy.
					SetPolicy(dumpOnly, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, cryptedMessageSent, messageReceived);

                    if (dumpOnly)
                    {
                        // A new envelope gets a copy of the caller's whole document as its body.
                        SoapEnvelope sav = new SoapEnvelope();
                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlNode node = sav.ImportNode(xmlDoc.DocumentElement, true);
                            XmlElement em = sav.CreateBody();
                            em.AppendChild(node);
                            sav.Envelope.AppendChild(em);

                            // Fixed addressing values identify a local declaration, since no real
                            // endpoint is contacted.
                            sav.Context.Addressing.Action = new Microsoft.Web.Services3.Addressing.Action("http://www.brirelio.ch/ws/200707/DeclareSalaryService/10/DeclareSalaryLocal");
                            sav.Context.Addressing.To = new To(new Uri("http://www.brirelio.ch/ws/200707/SalaryDeclarationService/"));

                            XmlNamespaceManager nm = new XmlNamespaceManager(sav.NameTable);
                            nm.AddNamespace("sd", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            nm.AddNamespace("cm", "http://www.brirelio.ch/schema/common/20200220/Common");
                            // The imported copy still carries the caller's user agent name,
                            // because SetUserAgentName changed only the deserialized object. This
                            // writes the marked name into the envelope before it is signed.
                            XmlNode node2 = sav.SelectSingleNode("//sd:RequestContext/cm:UserAgent/cm:Name", nm);
                            if (node2 != null)
                            {
                                node2.InnerText = requestContext.UserAgent.Name;
                            }
                        }
                        // Runs the policy filters on the envelope without any network call,
                        // producing the signed and, if configured, encrypted message and filling
                        // the capture documents.
                        serviceWebReference.Pipeline.ProcessOutputMessage(sav);

                        // The result is a synthetic success document, since no service answered.
                        result = GenerateResponseXml("DeclareSalaryLocal", transmissionDateUtc);

                        // Archived with the signed capture only, as a local run has no received
                        // message.
                        ReportArchiver.SaveReports(xmlDoc, result, null, ReportArchiver.ReportKind.DeclareSalaryLocal, transmissionDateUtc, messageSent, null, null);
                    }
                    else
                    {
                        // LogResponse records the response and declaration IDs before the response
                        // object is serialized into the result document; jobKey comes back from
                        // the service.
                        result = ObjectToXmlDocument(LogResponse(serviceWebReference.DeclareSalary(requestContext,
                          jobType, substitutionType, salaryDeclaration, out jobKey)));
                        // Replaces the encrypted body in the captured reply with the body WSE
                        // decrypted.
                        RetrieveOriginalMessageSent(serviceWebReference, messageReceived);

                        ReportArchiver.SaveReports(xmlDoc, result, null, ReportArchiver.ReportKind.DeclareSalary, transmissionDateUtc, messageSent, messageReceived, null);

                        // The request's language code is remembered only after a successful live
                        // call.
                        SaveLanguageCodeSetting(requestContext.LanguageCode);
                    }
				}
				catch (Exception ex)
				{
                    // The failure is archived together with the exception, and result is assigned
                    // before throwing. Out parameters write straight through to the caller's
                    // variable, so the File2 wrappers still see this error document.
                    ReportArchiver.SaveReports(xmlDoc, null, null, dumpOnly ? ReportArchiver.ReportKind.DeclareSalaryLocal : ReportArchiver.ReportKind.DeclareSalary, transmissionDateUtc,
                     		messageSent, messageReceived, ex);

					string errorTxt;
					result = GenerateExceptionXml(dumpOnly
													  ? "DeclareSalaryLocal"
							                          : "DeclareSalary", ex, out errorTxt);
					// The exception message is the flattened error text; the original exception
					// stays available as the inner exception.
					throw new TransmitterException(errorTxt, ex);
				}
			}
			finally
			{
				// Restores the caller's original RequestID text, so the caller's document looks as
				// before; the ID actually sent remains in lastRequestID.
				SetRequestId(requestId, xmlDoc);
			}
		}

		/// <summary>
		/// Executes XML Salary Declaration operation 'GetStatusFromDeclareSalary' using signing and/or encryption of the BrireLio Message Envelope, depending on
		/// the transmission mode specified by the client.
		/// Returns potential response messages from the web service.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="jobKey">Job key which is returned by DeclareSalary.</param>
		/// <param name="result">(out) Returned acknowledgment containing the status of the declaration.</param>
		/// <param name="messageSent">(out) Transmitted SOAP message.</param>
		/// <param name="messageReceived">(out) Responded SOAP message.</param>
		/// <param name="plausibility">(out) Document containing the PlausibilityState element of the BrireLio API.</param>
		/// <param name="jobFinished">(out) The job status which indicates if the job is finished.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc or jobKey argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void GetStatusFromDeclareSalary(XmlDocument xmlDoc, string jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished)
		{
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			// Outputs are initialized before the jobKey check, so the wrappers get empty documents
			// rather than null on argument errors.
			messageSent = new XmlDocument {PreserveWhitespace = true};
			messageReceived = new XmlDocument {PreserveWhitespace = true};
			plausibility = new XmlDocument();
			jobFinished = false;
			// A blank job key counts as missing.
			if (jobKey == null || jobKey.Trim().Length == 0)
			{
				throw new ArgumentNullException("jobKey");
			}
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

			// Same one-time license load as in DeclareSalaryInternal: explicit path first, then
			// the registry value under the install hive.
			if (!this._licenseInformationInitialized)
			{
                this._licenseInformationInitialized = true;
				if (physicalLicenseFilePathName != null)
				{
                    this.CheckOrInitLicenseFilePathInternal();
				}
				else
				{
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
				}
			}

            // Same license status and host check as for the declaration: evaluation or full
            // license only, with the service host matched against the license pattern.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                                new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

			// Same wildcard restrictions on producer, product, version, certificate and monitoring
			// ID, again applied to the caller's unmodified user agent.
			string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
												new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
				{
                    if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                    {
                        throw new TransmitterException(
                            "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                    }
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                        new object[] { requestContext.UserAgent.Name, softwareProductName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
												new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                                new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
                                                new object[] { requestContext.MonitoringID, monitoringID }));
                }
            }

			// Status queries are always marked as live calls, without the local suffix.
			SetUserAgentName(false, requestContext);

			// force is true, so even a caller-supplied ID gets a fresh six-character suffix, which
			// gives each poll its own request ID.
			string requestId = SetRequestId(requestContext, xmlDoc, true);
			try
			{
				// The UTC time serves both as the request's TransmissionDate and as the date
				// passed to the archive.
				DateTime clientTime = DateTime.UtcNow;
				requestContext.TransmissionDate = clientTime;
				try
				{
					// No encrypted capture is requested for status queries.
					SetPolicy(false, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, null, messageReceived);
					PlausibilityStateType innerPlausibility;
                    // The plausibility state is returned separately; it is what
                    // GetResultFromDeclareSalary later needs to find the institution credentials.
                    result = ObjectToXmlDocument(LogResponse(serviceWebReference.GetStatusFromDeclareSalary(requestContext, jobKey, out innerPlausibility, out jobFinished)));
					plausibility = ObjectToXmlDocument(innerPlausibility);
					RetrieveOriginalMessageSent(serviceWebReference, messageReceived);
					// Archives the status result together with the plausibility document.
					ReportArchiver.SaveReports(xmlDoc, result, plausibility, ReportArchiver.ReportKind.GetStatusFromDeclareSalary, clientTime, messageSent, messageReceived, null);
				}
				catch (Exception ex)
				{
					// Failures are archived without result documents but with the exception and
					// whatever messages were captured.
					ReportArchiver.SaveReports(xmlDoc, null, null, ReportArchiver.ReportKind.GetStatusFromDeclareSalary, clientTime, messageSent, messageReceived, ex);
					string errorTxt;
					result = GenerateExceptionXml("GetStatusFromDeclareSalary", ex, out errorTxt);
					throw new TransmitterException(errorTxt, ex);
				}
			}
			finally
			{
				SetRequestId(requestId, xmlDoc);
			}
		}
		/// <summary>
		/// Executes XML Salary Declaration operation 'GetResultFromDeclareSalary' using signing and encryption of the BrireLio Message Envelope, depending on
		/// the transmission mode specified by the client.
		/// Returns potential response messages from the web service.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="plausibility">Output of the BrireLio webservice <c>GetStatusFromDeclareSalary</c>.</param>
		/// <param name="domainString">Indicates which domain result is required, optionally followed by '#' and the institution ID.</param>
		/// <param name="result">(out) Returned acknowledgment containing the status of the declaration.</param>
		/// <param name="messageSent">(out) Transmitted SOAP message.</param>
		/// <param name="messageReceived">(out) Responded SOAP message.</param>
		/// <param name="declareSalaryResult">(out) Document containing the DeclareSalaryResult element of the BrireLio API.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc or plausibility argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void GetResultFromDeclareSalary(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument declareSalaryResult)
		{
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			// Both documents are required: xmlDoc supplies RequestContext and Institutions, and
			// plausibility supplies the keys and passwords.
			if (plausibility == null)
			{
				throw new ArgumentNullException("plausibility");
			}
			messageSent = new XmlDocument {PreserveWhitespace = true};
			messageReceived = new XmlDocument {PreserveWhitespace = true};
			declareSalaryResult = new XmlDocument();
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

			// Same lazy license load as the other operations; the flag is shared with them, so
			// whichever operation runs first loads the license.
			if (!this._licenseInformationInitialized)
			{
                this._licenseInformationInitialized = true;
				if (physicalLicenseFilePathName != null)
				{
                    this.CheckOrInitLicenseFilePathInternal();
				}
				else
				{
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
				}
			}

            // Same license status and host check before any result is requested.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                               new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

			// Same five wildcard restrictions, evaluated before the user agent is marked.
			string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
											   "You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
											   new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
                {
                    if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                    {
                        throw new TransmitterException(
                            "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                    }
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                        new object[] { requestContext.UserAgent.Name, softwareProductName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
                {
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
											   "You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
											   new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                               new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
                                               new object[] { requestContext.MonitoringID, monitoringID }));
                }
            }

			SetUserAgentName(false, requestContext);

			// Each result request gets a new suffix, as in the status query.
			string requestId = SetRequestId(requestContext, xmlDoc, true);
			try
			{
				DateTime clientTime = DateTime.UtcNow;
				requestContext.TransmissionDate = clientTime;
				try
				{
					SetPolicy(false, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, null, messageReceived);
					SalaryResultType innerDeclareSalaryResult;
                    // GetDomainIdentification runs inside the try after SetPolicy, so a missing
                    // domain or missing credentials are archived and reported like a service
                    // failure.
                    result = ObjectToXmlDocument(LogResponse(serviceWebReference.GetResultFromDeclareSalary(requestContext, GetDomainIdentification(xmlDoc, plausibility, domainString), out innerDeclareSalaryResult)));
					declareSalaryResult = ObjectToXmlDocument(innerDeclareSalaryResult);
					RetrieveOriginalMessageSent(serviceWebReference, messageReceived);
                    // The archive receives the serialized result document as its extra document,
                    // in the place where the status operation passes plausibility.
                    ReportArchiver.SaveReports(xmlDoc, result, declareSalaryResult, ReportArchiver.ReportKind.GetResultFromDeclareSalary, clientTime, messageSent, messageReceived, null);
				}
				catch (Exception ex)
				{
					// As in the status query, the failure is archived and the error XML assigned
					// before the exception is rethrown.
					ReportArchiver.SaveReports(xmlDoc, null, null, ReportArchiver.ReportKind.GetResultFromDeclareSalary, clientTime, messageSent, messageReceived, ex);
					string errorTxt;
					result = GenerateExceptionXml("GetResultFromDeclareSalary", ex, out errorTxt);
					throw new TransmitterException(errorTxt, ex);
				}
			}
			finally
			{
				SetRequestId(requestId, xmlDoc);
			}
		}

		/// <summary>
		/// Creates the signed and encrypted contract synchronization message locally without transmitting it.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) to be packed.</param>
		/// <param name="result">(out) XML document containing the operation result.</param>
		/// <param name="messageCreatedAndCrypted">(out) XML document containing the created SOAP envelope with signature AND encryption.</param>
		/// <param name="messageCreated">(out) XML document containing the created SOAP envelope with signature only.</param>
		/// <param name="creationDateUtc">(out) Indicates the creation date of the local message.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc argument is null.</exception>
		public void SynchronizeContractLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreatedAndCrypted, out XmlDocument messageCreated, out DateTime creationDateUtc)
		{
			// Resets and validates here too, so a null document fails before the internal method
			// runs.
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			XmlDocument messageReceived;
			string transmissionJobKey;
            // Uses the same argument mapping as DeclareSalaryLocal: the signed-only capture goes
            // to messageCreated and the encrypted one to messageCreatedAndCrypted.
            SynchronizeContractInternal(xmlDoc, out result, out messageCreated, out messageReceived,
								  out transmissionJobKey, out creationDateUtc, true, out messageCreatedAndCrypted);
		}

		/// <summary>
		/// Synchronizes declared contracts with the central contract register and returns the web service operation result as an XmlDocument object.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="result">(out) XML document containing the operation result.</param>
		/// <param name="messageSent">(out) XML document containing the SOAP message sent to the web service.</param>
		/// <param name="messageReceived">(out) XML document containing the SOAP message returned by the web service.</param>
		/// <param name="jobKey">(out) Job Key of the synchronize call.</param>
		/// <param name="transmissionDateUtc">(out) Indicates the transmission date of the call to the BrimeTra service.</param>
		public void SynchronizeContract(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent,
			out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc)
		{
			XmlDocument cryptedMessageSent;
			// The encrypted capture is discarded for the live synchronization.
			SynchronizeContractInternal(xmlDoc, out result, out messageSent, out messageReceived, out jobKey,
											  out transmissionDateUtc, false, out cryptedMessageSent);
		}
        
        /// <summary>
		/// Synchronizes declared contracts with the central contract register and returns the web service operation result as an XmlDocument object.
		/// <para>This method uses signing and/or encryption of the BrireLio Message Envelope, depending on the transmission mode specified by the client.</para>
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="result">(out) XML document containing the operation result.</param>
		/// <param name="messageSent">(out) XML document containing the SOAP message sent to the web service.</param>
		/// <param name="messageReceived">(out) XML document containing the SOAP message returned by the web service.</param>
		/// <param name="jobKey">(out) Job Key of the synchronize call.</param>
		/// <param name="transmissionDateUtc">(out) Indicates the transmission date of the call to the BrimeTra service.</param>
        /// <param name="dumpOnly">If true, the message is only created locally and not transmitted.</param>
		/// <param name="cryptedMessageSent">(out) Created SOAP message including signature and encryption.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void SynchronizeContractInternal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent,
			out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc, bool dumpOnly, out XmlDocument cryptedMessageSent)
		{
			// Follows DeclareSalaryInternal step by step. The local envelope body comes from a
			// resource template, and error texts are wrapped unless they report a schema
			// validation error.
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			jobKey = string.Empty;
            // Captures keep their whitespace, so they hold the exact text of the signed messages.
            messageSent = new XmlDocument { PreserveWhitespace = true };
			cryptedMessageSent = new XmlDocument { PreserveWhitespace = true };
            messageReceived = new XmlDocument { PreserveWhitespace = true };
            
			// Only the first RequestContext in the container namespace is used.
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

			// Same one-time license load: explicit path first, then the registry value; the flag
			// is set before loading.
			if (!_licenseInformationInitialized)
			{
				this._licenseInformationInitialized = true;
				if (physicalLicenseFilePathName != null)
				{
					this.CheckOrInitLicenseFilePathInternal();
				}
				else
				{
					RegistryKey registryKey;
					if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
					{
						registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
					}
					else
					{
						registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
					}

					if (registryKey != null)
					{
						string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
						if (temp != null)
						{
							physicalLicenseFilePathName = temp;
							CheckOrInitLicenseFilePathInternal();
						}
					}
				}
            }
           
            // Evaluation or full license only, with the service host matched against the license
            // pattern.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                                new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

			// check license terms
			string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
												new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
				{
                    if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                    {
                        throw new TransmitterException(
                            "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                    }
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                        new object[] { requestContext.UserAgent.Name, softwareProductName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
												new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                                new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
												new object[] { requestContext.MonitoringID, monitoringID }));
				}
			}

			// Marks the user agent only after the license terms were checked against the caller's
			// name.
			SetUserAgentName(dumpOnly, requestContext);

			// Without force, a caller-supplied RequestID is sent unchanged.
			string requestId = SetRequestId(requestContext, xmlDoc, false);

			try
			{
				JobType job = null;
				SubstitutionType substitution = null;
				SalaryDeclarationType salaryDeclaration = null;

				// Live synchronization needs the same proxy arguments as a declaration: Job
				// required, Substitution optional, SalaryDeclaration required.
				if (!dumpOnly)
				{
					XmlNodeList jobElements = xmlDoc.GetElementsByTagName("Job", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
					if (jobElements == null || jobElements.Count == 0)
					{
						throw new TransmitterException("The element 'Job' is missing.");
					}

					using (StringReader reader = new StringReader(jobElements[0].OuterXml))
					{
						serializer = new XmlSerializer(typeof(JobType));
						job = (JobType)serializer.Deserialize(reader);
					}

					XmlNodeList substitutionElements = xmlDoc.GetElementsByTagName("Substitution", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
					if (substitutionElements.Count > 0)
					{
						using (StringReader reader = new StringReader(substitutionElements[0].OuterXml))
						{
							serializer = new XmlSerializer(typeof(SubstitutionType));
							substitution = (SubstitutionType)serializer.Deserialize(reader);
						}
					}

                    XmlNodeList salaryDeclarationElements = xmlDoc.GetElementsByTagName("SalaryDeclaration", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
					if (salaryDeclarationElements == null || salaryDeclarationElements.Count == 0)
					{
						throw new TransmitterException("The element 'SalaryDeclaration' is missing.");
					}

					using (StringReader reader = new StringReader(salaryDeclarationElements[0].OuterXml))
					{
						serializer = new XmlSerializer(typeof (SalaryDeclarationType));
						salaryDeclaration = (SalaryDeclarationType) serializer.Deserialize(reader);
					}
				}

				// One UTC timestamp serves as request TransmissionDate, out value and archive
				// date.
				requestContext.TransmissionDate = transmissionDateUtc = DateTime.UtcNow;

				try
				{
					// The encrypted capture is requested in both modes, as for declarations.
					SetPolicy(dumpOnly, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, cryptedMessageSent, messageReceived);

                    if (dumpOnly)
                    {
                        SoapEnvelope sav = new SoapEnvelope();
                        if (xmlDoc.DocumentElement != null)
                        {
                            XmlDocument doc = new XmlDocument();
                            // The local body is built from a template loaded from resources, not
                            // from the caller's whole document. Its last child receives
                            // RequestContext, Job, an optional Substitution and SalaryDeclaration,
                            // in that order.
                            doc.LoadXml(ResourceInteropStructures.QuerySynchronizeWithoutDeclarationsCommand);
                            XmlNode node = doc.LastChild;
                            if (node == null)
                            {
                                throw new TransmitterException("Affected an internal error.");
                            }

                            // append RequestContext element
                            XmlNodeList elements2 = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            if (elements == null || elements.Count == 0)
                            {
                                throw new TransmitterException("The element 'RequestContext' is missing.");
                            }
                            
                            // Each element is imported into the template document before
                            // appending, because a node can't be appended to a different document
                            // directly.
                            node.AppendChild(node.OwnerDocument.ImportNode(elements2[0], true));

                            // append Job element
                            XmlNodeList jobElements = xmlDoc.GetElementsByTagName("Job", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            if (jobElements.Count == 0)
                            {
                                throw new TransmitterException("The element 'Job' is missing.");
                            }

                            node.AppendChild(node.OwnerDocument.ImportNode(jobElements[0], true));

                            // append Substitution element
                            XmlNodeList substitutionElements = xmlDoc.GetElementsByTagName("Substitution", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            if (substitutionElements.Count > 0)
                            {
                                // Substitution is optional and skipped when absent.
                                node.AppendChild(node.OwnerDocument.ImportNode(substitutionElements[0], true));
                            }

                            // append Salary Declaration element
                            XmlNodeList salaryDeclarationElements = xmlDoc.GetElementsByTagName("SalaryDeclaration", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            if (salaryDeclarationElements.Count == 0)
                            {
                                throw new TransmitterException("The element 'SalaryDeclaration' is missing.");
                            }

                            node.AppendChild(node.OwnerDocument.ImportNode(salaryDeclarationElements[0], true));

                            XmlElement em = sav.CreateBody();
                            // The template root, with its appended children, becomes the envelope
                            // body.
                            em.AppendChild(sav.ImportNode(doc.DocumentElement, true));
                            sav.Envelope.AppendChild(em);

                            // Fixed addressing values identify a local synchronization.
                            sav.Context.Addressing.Action = new Microsoft.Web.Services3.Addressing.Action("http://www.brirelio.ch/ws/200707/SynchronizeService/SynchronizeContractLocal");
                            sav.Context.Addressing.To = new To(new Uri("http://www.brirelio.ch/ws/200707/SalaryDeclarationService/"));

                            XmlNamespaceManager nm = new XmlNamespaceManager(sav.NameTable);
                            nm.AddNamespace("sd", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
                            nm.AddNamespace("cm", "http://www.brirelio.ch/schema/common/20200220/Common");
                            // Writes the marked user agent name into the envelope, as in the local
                            // declaration.
                            XmlNode node2 = sav.SelectSingleNode("//sd:RequestContext/cm:UserAgent/cm:Name", nm);
                            if (node2 != null)
                            {
                                node2.InnerText = requestContext.UserAgent.Name;
                            }
                        }
                        // Runs the filters without a network call, filling the signed and
                        // encrypted captures.
                        serviceWebReference.Pipeline.ProcessOutputMessage(sav);

                        // The result is a synthetic success document for the local run.
                        result = GenerateResponseXml("SynchronizeContractLocal", transmissionDateUtc);

                        ReportArchiver.SaveReports(xmlDoc, result, null, ReportArchiver.ReportKind.SynchronizeContractLocal, transmissionDateUtc, messageSent, null, null);
                    }
                    else
                    {
                        result = ObjectToXmlDocument(LogResponse(serviceWebReference.SynchronizeContract(requestContext,
                                                              job, substitution, salaryDeclaration, out jobKey)));
                        // Puts the decrypted body back into the captured reply.
                        RetrieveOriginalMessageSent(serviceWebReference, messageReceived);

                        // Here the language code is saved before archiving, so it is kept even if
                        // archiving then fails.
                        SaveLanguageCodeSetting(requestContext.LanguageCode);

                        ReportArchiver.SaveReports(xmlDoc, result, null, ReportArchiver.ReportKind.SynchronizeContract, transmissionDateUtc, messageSent, messageReceived, null);
                    }
				}
				catch (Exception ex)
				{
                    // Archives the failure with the exception and whatever messages were captured.
                    ReportArchiver.SaveReports(xmlDoc, null, null, dumpOnly ? ReportArchiver.ReportKind.SynchronizeContractLocal : ReportArchiver.ReportKind.SynchronizeContract, transmissionDateUtc,
                   		messageSent, messageReceived, ex);

					string errorTxt;
					result = GenerateExceptionXml(dumpOnly ? "SynchronizeContractLocal" : "SynchronizeContract",
						ex, out errorTxt);

					// Unlike DeclareSalaryInternal, the error text is embedded in the "Unable to
					// call the operation" sentence unless it starts with "Schema validation
					// error.".
					throw new TransmitterException(string.Format(CultureInfo.CurrentCulture,
						errorTxt.StartsWith("Schema validation error.")
							? "{0}"
							: "Unable to call the operation because of the following error, namely '{0}'.", new object[] { errorTxt }), ex);
				}
			}
			finally
			{
				// Restores the caller's original RequestID text.
				SetRequestId(requestId, xmlDoc);
			}
		}

		/// <summary>
		/// Executes XML Salary Declaration operation 'GetStatusFromSynchronizeContract' using signing and/or encryption of the BrireLio Message Envelope, depending on
		/// the transmission mode specified by the client.
		/// Returns potential response messages from the web service.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="jobKey">Job key which is returned by SynchronizeContract.</param>
		/// <param name="result">(out) Returned acknowledgment containing the status of the synchronization.</param>
		/// <param name="messageSent">(out) Transmitted SOAP message.</param>
		/// <param name="messageReceived">(out) Responded SOAP message.</param>
		/// <param name="plausibility">(out) Document containing the PlausibilityState element of the BrireLio API.</param>
		/// <param name="jobFinished">(out) The job status which indicates if the job is finished.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc or jobKey argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void GetStatusFromSynchronizeContract(XmlDocument xmlDoc, string jobKey, out XmlDocument result,
			out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished)
		{
			// Resets the thread's IDs, so a failure here leaves empty getters.
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
            messageSent = new XmlDocument { PreserveWhitespace = true };
            messageReceived = new XmlDocument {PreserveWhitespace = true};
			plausibility = new XmlDocument();
			jobFinished = false;
			// The outputs are set before this check, so the wrappers receive empty documents on a
			// blank job key.
			if (jobKey == null || jobKey.Trim().Length == 0)
			{
				throw new ArgumentNullException("jobKey");
			}
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

			// Same lazy license load as the other operations.
			if (!this._licenseInformationInitialized)
			{
                this._licenseInformationInitialized = true;
				if (physicalLicenseFilePathName != null)
				{
                    this.CheckOrInitLicenseFilePathInternal();
				}
				else
				{
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
				}
			}

            // Same license status and host check.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                                new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

			// Same five wildcard restrictions on the request context.
			string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
												new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
                 if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
                 {
                     if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                     {
                         throw new TransmitterException(
                             "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                     }
                     throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                         "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                         new object[] { requestContext.UserAgent.Name, softwareProductName }));
                 }
			}
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
												new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                                "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                                new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
												"You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
												new object[] { requestContext.MonitoringID, monitoringID }));
				}
			}

			// Status polls carry no local suffix.
			SetUserAgentName(false, requestContext);

			// force is true, so every poll gets its own request ID.
			string requestId = SetRequestId(requestContext, xmlDoc, true);
			try
			{
				DateTime clientTime = DateTime.UtcNow;
				requestContext.TransmissionDate = clientTime;
				try
				{
					SetPolicy(false, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, null, messageReceived);
					PlausibilityStateType innerPlausibility;
					// Returns the synchronization status and, separately, the plausibility state
					// that GetResultFromSynchronizeContract later needs.
					result = ObjectToXmlDocument(LogResponse(serviceWebReference.GetStatusFromSynchronizeContract(requestContext, jobKey, out innerPlausibility, out jobFinished)));
					plausibility = ObjectToXmlDocument(innerPlausibility);
					RetrieveOriginalMessageSent(serviceWebReference, messageReceived);
					ReportArchiver.SaveReports(xmlDoc, result, plausibility, ReportArchiver.ReportKind.GetStatusFromSynchronizeContract, clientTime, messageSent, messageReceived, null);
				}
				catch (Exception ex)
				{
					ReportArchiver.SaveReports(xmlDoc, null, null, ReportArchiver.ReportKind.GetStatusFromSynchronizeContract, clientTime, messageSent, messageReceived, ex);
					string errorTxt;
					result = GenerateExceptionXml("GetStatusFromSynchronizeContract", ex, out errorTxt);
					// Wraps the error text in the "Unable to call the operation" sentence unless
					// it reports a schema validation error.
					throw new TransmitterException(string.Format(CultureInfo.CurrentCulture,
						errorTxt.StartsWith("Schema validation error.")
							? "{0}"
							: "Unable to call the operation because of the following error, namely '{0}'.", new object[] { errorTxt }), ex);
				}
			}
			finally
			{
				// Restores the caller's original RequestID text.
				SetRequestId(requestId, xmlDoc);
			}
		}

		/// <summary>
		/// Executes XML Salary Declaration operation 'GetResultFromSynchronizeContract' using signing and encryption of the BrireLio Message Envelope, depending on
		/// the transmission mode specified by the client.
		/// Returns potential response messages from the web service.
		/// </summary>
		/// <param name="xmlDoc">XML (with detail message) sent to the operation.</param>
		/// <param name="plausibility">Output of the BrireLio webservice <c>GetStatusFromSynchronizeContract</c>.</param>
		/// <param name="domainString">Indicates which domain result is required, optionally followed by '#' and the institution ID.</param>
		/// <param name="result">(out) Returned acknowledgment containing the status of the synchronization.</param>
		/// <param name="messageSent">(out) Transmitted SOAP message.</param>
		/// <param name="messageReceived">(out) Responded SOAP message.</param>
		/// <param name="synchronizeContractResult">(out) Document containing the SynchronizeContractResult element of the BrireLio API.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when the xmlDoc or plausibility argument is null.</exception>
		/// <exception cref="TransmitterLicenseException">Thrown when the license does not allow the transmission.</exception>
		/// <exception cref="TransmitterException">Thrown when the operation failed.</exception>
		public void GetResultFromSynchronizeContract(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument synchronizeContractResult)
		{
			ResetLog();
			if (xmlDoc == null)
			{
				throw new ArgumentNullException("xmlDoc");
			}
			// The plausibility document is required because it supplies the institution
			// credentials.
			if (plausibility == null)
			{
				throw new ArgumentNullException("plausibility");
			}
            messageSent = new XmlDocument { PreserveWhitespace = true };
			messageReceived = new XmlDocument {PreserveWhitespace = true};
			synchronizeContractResult = new XmlDocument();
			XmlNodeList elements = xmlDoc.GetElementsByTagName("RequestContext", "http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationContainer");
			if (elements == null || elements.Count == 0)
			{
				throw new TransmitterException("The element 'RequestContext' is missing.");
			}

			XmlSerializer serializer = new XmlSerializer(typeof(RequestContextType));

			RequestContextType requestContext;
			using (StringReader stringReader = new StringReader(elements[0].OuterXml))
			{
				requestContext = ((RequestContextType)serializer.Deserialize(stringReader));
			}

			// Same lazy license load as the other operations.
			if (!_licenseInformationInitialized)
			{
				this._licenseInformationInitialized = true;
				if (physicalLicenseFilePathName != null)
				{
					this.CheckOrInitLicenseFilePathInternal();
				}
				else
				{
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
				}
			}

            // Same license status and host check.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
                LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                // check hostname of url
                string validHostName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_HostName] as string;
                if (!string.IsNullOrEmpty(validHostName) && !PatternMatcher.VerifyWildcard(new Uri(serviceWebReference.Url).Host, validHostName))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "Web service URL specified in license file incorrect. The license authorizes the host '{0}'.",
                                               new object[] { validHostName }));
                }
            }
            else if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired)
            {
                throw new TransmitterLicenseException("Evaluation expired.");
            }
            else
            {
                throw new TransmitterLicenseException("No license information found.");
            }

			// Same five wildcard restrictions on the request context.
			string softwareProducerName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Producer] as string;
			string softwareProductName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_ProductName] as string;
			string softwareVersionName = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Version] as string;
            string transmitterCertificate = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_Certificate] as string;
			string monitoringID = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Fields_Context_MonitoringID] as string;
			if (!string.IsNullOrEmpty(softwareProducerName))
			{
				if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Producer ?? string.Empty, softwareProducerName))
				{
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
											   "You are not authorized to transmit messages with this software. The license authorizes the message producer software '{1}'.",
											   new object[] { requestContext.UserAgent.Producer, softwareProducerName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareProductName))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Name ?? string.Empty, softwareProductName))
                {
                    if (!string.IsNullOrEmpty(requestContext.UserAgent.Name) && requestContext.UserAgent.Name.Contains("transmitter"))
                    {
                        throw new TransmitterException(
                            "You are not authorized to transmit messages with Transmitter4. You need to specify another User Agent name (specifically, the product name), for instance by calling the 'DeclareSalaryGW' method.");
                    }
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                        "You are not authorized to transmit messages with this product name. The license authorizes the product '{1}'.",
                        new object[] { requestContext.UserAgent.Name, softwareProductName }));
				}
			}
			if (!string.IsNullOrEmpty(softwareVersionName))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Version ?? string.Empty, softwareVersionName))
                {
					throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
											   "You are not authorized to transmit messages with this product version. The license authorizes the product version '{1}'.",
											   new object[] { requestContext.UserAgent.Version, softwareVersionName }));
				}
			}
            if (!string.IsNullOrEmpty(transmitterCertificate))
            {
                if (!PatternMatcher.VerifyWildcard(requestContext.UserAgent.Certificate ?? string.Empty, transmitterCertificate))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "You are not authorized to transmit messages with this transmitter certificate. The license authorizes the transmitter certificate '{1}'.",
                                               new object[] { requestContext.UserAgent.Certificate, transmitterCertificate }));
                }
            }
			if (!string.IsNullOrEmpty(monitoringID))
			{
                if (!PatternMatcher.VerifyWildcard(requestContext.MonitoringID ?? string.Empty, monitoringID))
                {
                    throw new TransmitterLicenseException(string.Format(CultureInfo.CurrentCulture,
                                               "You are not authorized to transmit messages with this monitoring ID. The license authorizes the monitoring ID '{1}'.",
                                               new object[] { requestContext.MonitoringID, monitoringID }));
                }
            }

			SetUserAgentName(false, requestContext);

			// Each result request gets a fresh suffix on a caller-supplied ID.
			string requestId = SetRequestId(requestContext, xmlDoc, true);
			try
			{
				DateTime clientTime = DateTime.UtcNow;
				requestContext.TransmissionDate = clientTime;
				try
				{
					SetPolicy(false, encryptTransmissionsFlag ? SecurityMode.SignatureAndEncryption : SecurityMode.Signature, messageSent, null, messageReceived);
					SalaryResultType innerSynchronizeContractResult;
					// The domain identification is resolved inside the try, so a lookup failure is
					// archived and turned into error XML like a service failure.
					result = ObjectToXmlDocument(LogResponse(serviceWebReference.GetResultFromSynchronizeContract(requestContext, GetDomainIdentification(xmlDoc, plausibility, domainString), out innerSynchronizeContractResult)));
					synchronizeContractResult = ObjectToXmlDocument(innerSynchronizeContractResult);
					RetrieveOriginalMessageSent(serviceWebReference, messageReceived);
					ReportArchiver.SaveReports(xmlDoc, result, synchronizeContractResult, ReportArchiver.ReportKind.GetResultFromSynchronizeContract, clientTime, messageSent, messageReceived, null);
				}
				catch (Exception ex)
				{
					ReportArchiver.SaveReports(xmlDoc, null, null, ReportArchiver.ReportKind.GetResultFromSynchronizeContract, clientTime, messageSent, messageReceived, ex);
					string errorTxt;
					result = GenerateExceptionXml("GetResultFromSynchronizeContract", ex, out errorTxt);
					// Wraps the error text unless it starts with "Schema validation error.".
					throw new TransmitterException(string.Format(CultureInfo.CurrentCulture,
						errorTxt.StartsWith("Schema validation error.")
							? "{0}"
							: "Unable to call the operation because of the following error, namely '{0}'.", new object[] { errorTxt }), ex);
				}
			}
			finally
			{
				// Restores the caller's original RequestID text.
				SetRequestId(requestId, xmlDoc);
			}
		}

		/// <summary>
		/// Installs certificates in the Windows certificate store.
		/// </summary>
		/// <param name="rootCertificatePathName">Root certificate to be installed. This can be 'null'.</param>
		/// <param name="receiverCertificatePathName">Receiver certificate to be installed. This can be 'null'.</param>
		/// <param name="transmitterCertificatePathName">Transmitter certificate to be installed. This can be 'null'.</param>
		/// <param name="password">Password used for additional security when installing the private key to the Windows certificate store.</param>
		public void InstallCertificates(string rootCertificatePathName, string receiverCertificatePathName, string transmitterCertificatePathName, string password)
		{
			// Any subset of the three certificates may be installed, but at least one path must be
			// non-empty.
			if (string.IsNullOrEmpty(rootCertificatePathName) && string.IsNullOrEmpty(receiverCertificatePathName) &&
				string.IsNullOrEmpty(transmitterCertificatePathName))
			{
				throw new ArgumentException("At least one certificate must be provided.");
			}

			// Uses the same install switch as SetPolicy, so installed certificates land in the
			// store location the transmitter later searches.
			StoreLocation loc = StoreLocation.CurrentUser;
            if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
			{
				loc = StoreLocation.LocalMachine;
			}

			// check root certificate
			if (!string.IsNullOrEmpty(rootCertificatePathName))
			{
				bool isRootCertificate = false;
                // The root certificate is loaded from the file without a password.
                X509Certificate2 rootCert = new X509Certificate2(rootCertificatePathName);
				// Its issuer name must contain the fixed CN fragment, and a basic-constraints
				// extension must mark it as a certificate authority.
				if (rootCert.IssuerName.Name.Contains("CN=Brirelio"))
				{
					foreach (X509Extension extension in rootCert.Extensions)
					{
						X509BasicConstraintsExtension bc = extension as X509BasicConstraintsExtension;
						if (bc != null)
						{
                            if (bc.CertificateAuthority)
                            {
                                isRootCertificate = true;
                                break;
                            }
						}
					}
				}
				if (!isRootCertificate)
				{
					throw new TransmitterException(
						"The certificate chosen for the ROOT folder is not valid. Not a CA root certificate.");
				}

				// Added to the Root store of the chosen location, opened for writing.
				X509Store store = new X509Store(StoreName.Root, loc);
				store.Open(OpenFlags.ReadWrite);
				store.Add(rootCert);
				store.Close();
			}

			// check receiver certificate
			if (!string.IsNullOrEmpty(receiverCertificatePathName))
			{
				bool isReceiverCertificate = false;
                // The receiver certificate is loaded from the file without a password.
                X509Certificate2 receiverCert =
					new X509Certificate2(receiverCertificatePathName);

				if (receiverCert.IssuerName.Name.Contains("CN=Brirelio"))
				{
                    // The receiver must support digital signatures, must carry no private key and
                    // must not be a certificate authority.
                    if (X509Util.SupportsDigitalSignature(receiverCert) && !receiverCert.HasPrivateKey)
                    {
                        isReceiverCertificate = true;
                        foreach (X509Extension extension in receiverCert.Extensions)
                        {
                            if ((extension as X509BasicConstraintsExtension) != null && ((X509BasicConstraintsExtension)extension).CertificateAuthority)
                            {
                                isReceiverCertificate = false;
                                break;
                            }
                        }
                    }
				}
                if (!isReceiverCertificate)
				{
					throw new TransmitterException(
						"The certificate chosen for the RECEIVER folder is not valid. No digital key, must not be a CA certificate.");
				}

				// The license is loaded here if needed, because the evaluation check below reads
				// its status.
				if (!_licenseInformationInitialized)
				{
					this._licenseInformationInitialized = true;
					if (physicalLicenseFilePathName != null)
					{
                        this.CheckOrInitLicenseFilePathInternal();
					}
					else
					{
						RegistryKey registryKey;
						if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
						{
							registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
						}
						else
						{
							registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
						}

						if (registryKey != null)
						{
							string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
							if (temp != null)
							{
								physicalLicenseFilePathName = temp;
								CheckOrInitLicenseFilePathInternal();
							}
						}
					}
				}

                // Without a full license, only the receiver certificate with the evaluation serial
                // number can be installed; with a full license, any certificate that passed the
                // checks above is accepted.
                if (LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed && receiverCert.SerialNumber != Communication.ReceiverSerialNumber)
                {
                    throw new TransmitterLicenseException("The certificate chosen for the RECEIVER folder is not authorized for the evaluation.");
                }

				// The receiver goes into the Personal store, where SetPolicy searches for it, and
				// also into TrustedPeople.
				X509Store store = new X509Store(StoreName.My, loc);
				store.Open(OpenFlags.ReadWrite);
				store.Add(receiverCert);
				store.Close();

				store = new X509Store(StoreName.TrustedPeople, loc);
				store.Open(OpenFlags.ReadWrite);
                store.Add(receiverCert);
				store.Close();

				// now save receiver certificate in registry
				RegistryKey settingsKey = loc == StoreLocation.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
				// CreateSubKey opens or creates the settings key in the hive matching the store
				// location.
				settingsKey = settingsKey.CreateSubKey(loc == StoreLocation.LocalMachine ? GetRegistryPath() : GetUserRegistryPath());
				if (settingsKey != null)
				{
					// The thumbprint is preferred as search string; the subject distinguished name
					// is the fallback. A later SetPolicy without explicit settings reads these
					// values.
					if (receiverCert.Thumbprint != null)
					{
						settingsKey.SetValue("ReceiverCertificateSearchString", receiverCert.Thumbprint, RegistryValueKind.String);
						settingsKey.SetValue("ReceiverCertificateSearchMode", X509FindType.FindByThumbprint);
					}
					else
					{
						settingsKey.SetValue("ReceiverCertificateSearchString", receiverCert.SubjectName.Name, RegistryValueKind.String);
						settingsKey.SetValue("ReceiverCertificateSearchMode", X509FindType.FindBySubjectDistinguishedName);
					}
				}
			}

			// check transmitter certificate
			if (!string.IsNullOrEmpty(transmitterCertificatePathName))
			{
				bool isTransmitterCertificate = false;
				// The transmitter PFX is opened with the password. PersistKeySet keeps the private
				// key after the object is released, and MachineKeySet places it in the machine key
				// store for a machine-wide install.
				X509Certificate2 transmitterCert =
					new X509Certificate2(transmitterCertificatePathName, password,
										 X509KeyStorageFlags.PersistKeySet | (loc == StoreLocation.LocalMachine ? X509KeyStorageFlags.MachineKeySet : X509KeyStorageFlags.DefaultKeySet));

				// The transmitter certificate must have a private key, support digital signatures
				// and not be a certificate authority.
				if (transmitterCert.IssuerName.Name.Contains("CN=Brirelio")
                    && X509Util.SupportsDigitalSignature(transmitterCert) 
                    && transmitterCert.HasPrivateKey)
				{
					isTransmitterCertificate = true;
					foreach (X509Extension extension in transmitterCert.Extensions)
					{
						if ((extension as X509BasicConstraintsExtension) != null && ((X509BasicConstraintsExtension)extension).CertificateAuthority)
						{
							isTransmitterCertificate = false;
							break;
						}
					}
				}
				if (!isTransmitterCertificate)
				{
					throw new TransmitterException(
						"The certificate chosen for the TRANSMITTER folder is not valid. Digital key present, not a CA certificate.");
				}

				// Loads the license if needed, since the evaluation check below depends on it.
				if (!_licenseInformationInitialized)
				{
					this._licenseInformationInitialized = true;
					if (physicalLicenseFilePathName != null)
					{
						this.CheckOrInitLicenseFilePathInternal();
					}
					else
					{
						RegistryKey registryKey;
                        if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                        {
                            registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                        }
                        else
                        {
                            registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                        }

                        if (registryKey != null)
                        {
                            string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                            if (temp != null)
                            {
                                physicalLicenseFilePathName = temp;
                                CheckOrInitLicenseFilePathInternal();
                            }
                        }
					}
				}

                // Without a full license, only the certificate with Communication.SerialNumber can
                // be installed as transmitter.
                if (LicenseLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed && transmitterCert.SerialNumber != Communication.SerialNumber)
                {
                    throw new TransmitterLicenseException("The certificate chosen for the TRANSMITTER folder is not authorized for the evaluation.");
                }

				// Only the Personal store is used for the transmitter, since SetPolicy searches
				// there.
				X509Store store = new X509Store(StoreName.My, loc);
				store.Open(OpenFlags.ReadWrite);
				store.Add(transmitterCert);
				store.Close();

				// now save transmitter certificate in registry
				RegistryKey settingsKey = loc == StoreLocation.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
				settingsKey = settingsKey.CreateSubKey(loc == StoreLocation.LocalMachine ? GetRegistryPath() : GetUserRegistryPath());
				if (settingsKey != null)
				{
					// Records the thumbprint, or else the subject distinguished name, as the
					// transmitter search string for later registry fallback.
					if (transmitterCert.Thumbprint != null)
					{
						settingsKey.SetValue("TransmitterCertificateSearchString", transmitterCert.Thumbprint, RegistryValueKind.String);
						settingsKey.SetValue("TransmitterCertificateSearchMode", X509FindType.FindByThumbprint);
					}
					else
					{
						settingsKey.SetValue("TransmitterCertificateSearchString", transmitterCert.SubjectName.Name, RegistryValueKind.String);
						settingsKey.SetValue("TransmitterCertificateSearchMode", X509FindType.FindBySubjectDistinguishedName);
					}
				}
			}
		}
		/// <summary>
		/// Marks the user agent name of the request context as sent by the transmitter.
		/// </summary>
		/// <param name="dumpOnly">Indicates whether the message is only created locally.</param>
		/// <param name="requestContext">The request context whose user agent name is adjusted.</param>
		private static void SetUserAgentName(bool dumpOnly, RequestContextType requestContext)
		{
			// A null name is treated as empty and trimmed before testing.
			string name = requestContext.UserAgent.Name ?? string.Empty;
			name = name.Trim();
			// Contains is a case-sensitive ordinal test. A name that already includes
			// "transmitter" is left as is, so marking is applied once. "PayrollApp" becomes
			// "PayrollApp" plus a space and the transmitter label, and an empty name gets the
			// label alone.
			if (!name.Contains("transmitter"))
			{
				if (name.Length > 0)
				{
					name += " ";
				}
				name += "BrimeTra transmitter 4";
				if (dumpOnly)
				{
					name += " (local)";
				}
			}
			// Writes the result back to the deserialized object only; local runs copy it into the
			// envelope separately.
			requestContext.UserAgent.Name = name;
		}
		/// <summary>
		/// Saves the current language code setting to the registry.
		/// </summary>
		private static void SaveLanguageCodeSetting(LanguageCodeType languageCodeType)
		{
			// Always writes to the per-user key, even for a machine-wide install, and only if that
			// key already exists, because OpenSubKey doesn't create it.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath(), true);
			if (registryKey != null)
			{
				// Values other than the four listed write nothing, but the key is still closed.
				switch (languageCodeType)
				{
					case LanguageCodeType.de:
						registryKey.SetValue("LanguageCode", "de", RegistryValueKind.String);
						break;
					case LanguageCodeType.en:
                        registryKey.SetValue("LanguageCode", "en", RegistryValueKind.String);
						break;
					case LanguageCodeType.fr:
						registryKey.SetValue("LanguageCode", "fr", RegistryValueKind.String);
						break;
					case LanguageCodeType.it:
						registryKey.SetValue("LanguageCode", "it", RegistryValueKind.String);
						break;
				}
				registryKey.Close();
			}
		}

		/// <summary>
		/// Reads the source XML from disk, runs DeclareSalaryLocal and returns each produced
		/// document as a string; outputs that weren't produced stay empty.
		/// </summary>
		public void File2StringDeclareSalaryLocal(string sourceFilePathName, out string result, out string messageCreatedAndCrypted, out string messageCreated, out DateTime creationDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageCreated = string.Empty;
			messageCreatedAndCrypted = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			// With XmlResolver null, loading resolves no external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageCreatedAndCrypted = null;
			XmlDocument innerMessageCreated = null;
			try
			{
				// Any exception from the local run propagates to the caller after the finally
				// block.
				this.DeclareSalaryLocal(xmlDoc, out innerResult, out innerMessageCreatedAndCrypted, out innerMessageCreated,
					out creationDateUtc);
			}
			finally
			{
				// Runs even when the call throws; the inner method assigns its out documents
				// before throwing, so the error result and any captures still become strings.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageCreatedAndCrypted != null && innerMessageCreatedAndCrypted.DocumentElement != null)
				{
					messageCreatedAndCrypted = GetOuterXmlOrEmpty(innerMessageCreatedAndCrypted);
				}
				if (innerMessageCreated != null && innerMessageCreated.DocumentElement != null)
				{
					messageCreated = GetOuterXmlOrEmpty(innerMessageCreated);
				}
			}
		}

		/// <summary>
		/// String wrapper around DeclareSalary for callers that work with file input and string
		/// output, such as COM clients.
		/// </summary>
		public void File2StringDeclareSalary(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			// Loading happens before the try, so an unreadable or malformed file throws with all
			// string outputs still empty.
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			try
			{
				// A failure propagates after the finally block has copied the error result into
				// the string outputs.
				DeclareSalary(xmlDoc, out innerResult, out innerMessageSent, out innerMessageReceived,
					out jobKey, out transmissionDateUtc);
			}
			finally
			{
				// Only documents with a root element are converted; empty placeholders stay as
				// empty strings.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
			}
		}

		/// <summary>
		/// String wrapper around GetStatusFromDeclareSalary; jobFinished keeps false unless the
		/// call sets it.
		/// </summary>
		public void File2StringGetStatusFromDeclareSalary(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			plausibility = string.Empty;
			// Preset so the out value is defined even when loading the file throws.
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerPlausibility = null;
			try
			{
				// The inner method validates the job key; on failure its empty or error documents
				// are still converted below.
				GetStatusFromDeclareSalary(xmlDoc, jobKey, out innerResult, out innerMessageSent,
					out innerMessageReceived, out innerPlausibility, out jobFinished);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
				if (innerPlausibility != null && innerPlausibility.DocumentElement != null)
				{
					plausibility = GetOuterXmlOrEmpty(innerPlausibility);
				}
			}
		}

        /// <summary>
        /// Loads both the declaration and the plausibility document from disk before asking for one
        /// domain's result.
        /// </summary>
        public void File2StringGetResultFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string domainString, out string result, out string messageSent, out string messageReceived, out string declareSalaryResultFile)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			if (plausibilityPathName == null)
			{
				throw new ArgumentNullException("plausibilityPathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
            declareSalaryResultFile = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument plausibility = new XmlDocument();
			plausibility.XmlResolver = null;
            // The plausibility file is also loaded without external resolution.
            plausibility.Load(plausibilityPathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerDeclareSalaryResult = null;
			try
			{
                // domainString is passed through unchecked; GetDomainIdentification rejects an
                // empty one inside the guarded call.
                GetResultFromDeclareSalary(xmlDoc, plausibility, domainString, out innerResult, out innerMessageSent,
					out innerMessageReceived, out innerDeclareSalaryResult);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
				if (innerDeclareSalaryResult != null && innerDeclareSalaryResult.DocumentElement != null)
				{
                    declareSalaryResultFile = GetOuterXmlOrEmpty(innerDeclareSalaryResult);
				}
			}
		}

		/// <summary>
		/// String wrapper around SynchronizeContractLocal with the same argument mapping as the
		/// declaration variant.
		/// </summary>
		public void File2StringSynchronizeContractLocal(string sourceFilePathName, out string result, out string messageCreatedAndCrypted, out string messageCreated, out DateTime creationDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageCreated = string.Empty;
			messageCreatedAndCrypted = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageCreatedAndCrypted = null;
			XmlDocument innerMessageCreated = null;
			try
			{
				// Local synchronization; the encrypted and signed-only captures come back in their
				// own outputs.
				this.SynchronizeContractLocal(xmlDoc, out innerResult, out innerMessageCreatedAndCrypted, out innerMessageCreated,
					out creationDateUtc);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageCreatedAndCrypted != null && innerMessageCreatedAndCrypted.DocumentElement != null)
				{
					messageCreatedAndCrypted = GetOuterXmlOrEmpty(innerMessageCreatedAndCrypted);
				}
				if (innerMessageCreated != null && innerMessageCreated.DocumentElement != null)
				{
					messageCreated = GetOuterXmlOrEmpty(innerMessageCreated);
				}
			}
		}

		/// <summary>
		/// String wrapper around SynchronizeContract; jobKey is returned directly from the inner
		/// call.
		/// </summary>
		public void File2StringSynchronizeContract(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			try
			{
				// If the call throws, jobKey stays as the inner method set it: empty.
				SynchronizeContract(xmlDoc, out innerResult, out innerMessageSent, out innerMessageReceived,
					out jobKey, out transmissionDateUtc);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
			}
		}

		/// <summary>
		/// String wrapper around GetStatusFromSynchronizeContract; plausibility comes back as XML
		/// text.
		/// </summary>
		public void File2StringGetStatusFromSynchronizeContract(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			plausibility = string.Empty;
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerPlausibility = null;
			try
			{
				// A blank job key throws inside the call; the finally block still runs.
				GetStatusFromSynchronizeContract(xmlDoc, jobKey, out innerResult, out innerMessageSent,
					out innerMessageReceived, out innerPlausibility, out jobFinished);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
				if (innerPlausibility != null && innerPlausibility.DocumentElement != null)
				{
					plausibility = GetOuterXmlOrEmpty(innerPlausibility);
				}
			}
		}

        /// <summary>
        /// String wrapper around GetResultFromSynchronizeContract, with both input documents read
        /// from files.
        /// </summary>
        public void File2StringGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string domainString, out string result, out string messageSent, out string messageReceived, out string synchronizeContractResult)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			if (plausibilityPathName == null)
			{
				throw new ArgumentNullException("plausibilityPathName");
			}
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			synchronizeContractResult = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument plausibility = new XmlDocument();
			plausibility.XmlResolver = null;
			// Loading errors in either file throw before any license or network activity.
			plausibility.Load(plausibilityPathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerSynchronizeContractResult = null;
			try
			{
                // The domain string may name an institution as "<domain>#<institution ID>".
                GetResultFromSynchronizeContract(xmlDoc, plausibility, domainString, out innerResult, out innerMessageSent,
					out innerMessageReceived, out innerSynchronizeContractResult);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					result = GetOuterXmlOrEmpty(innerResult);
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					messageSent = GetOuterXmlOrEmpty(innerMessageSent);
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					messageReceived = GetOuterXmlOrEmpty(innerMessageReceived);
				}
				if (innerSynchronizeContractResult != null && innerSynchronizeContractResult.DocumentElement != null)
				{
					synchronizeContractResult = GetOuterXmlOrEmpty(innerSynchronizeContractResult);
				}
			}
		}

		#region File interface methods

        /// <summary>
        /// Gates a declaration behind the license's gateway restriction before running
        /// File2FileDeclareSalary.
        /// </summary>
        public void File2FileDeclareSalaryGW(int gatewayType, string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc)
        {
            // Same lazy license load as the other operations; the flag is shared with them.
            if (!_licenseInformationInitialized)
            {
                _licenseInformationInitialized = true;
                if (physicalLicenseFilePathName != null)
                {
                    this.CheckOrInitLicenseFilePathInternal();
                }
                else
                {
                    RegistryKey registryKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryValuePath(), "InstallInProgramFilesFolder", 0)) > 0)
                    {
                        registryKey = Registry.LocalMachine.OpenSubKey(GetRegistryPath());
                    }
                    else
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }

                    if (registryKey != null)
                    {
                        string temp = registryKey.GetValue("TransmitterLicenseFilePathName") as string;
                        if (temp != null)
                        {
                            physicalLicenseFilePathName = temp;
                            CheckOrInitLicenseFilePathInternal();
                        }
                    }
                }
            }
            // The gateway restriction applies only under a full license; evaluation mode goes
            // straight to the declaration.
            if (LicenseLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed)
            {
                string restrictProductionGateway = LicenseLoader.GetLicense().LicenseInformation[TransmitterLicenseValueTypes.Requirements_OnlyProductionGateway] as string;
                // Under a full license the restriction value must be present, and gatewayType must
                // be 0 or 1.
                if (string.IsNullOrEmpty(restrictProductionGateway) || gatewayType < 0 || gatewayType > 1)
                {
                    throw new TransmitterLicenseException(
                        "Invalid programming interface operation (neither 'File2FileDeclareSalaryGW' nor 'DeclareSalaryGW' is allowed) or license incorrect.");
                }

                // "yes" allows both gateway types. Otherwise type 0 needs "declare" and type 1
                // needs "synchronize"; for example, a license value "declare" with gatewayType 1
                // throws.
                if (restrictProductionGateway != "yes")
                {
                    switch (gatewayType)
                    {
                        case 0:
                            if (restrictProductionGateway != "declare")
                            {
                                throw new TransmitterLicenseException(
                                    "The license does not allow the operations 'File2FileDeclareSalaryGW' and 'DeclareSalaryGW'.");
                            }
                            break;
                        case 1:
                            if (restrictProductionGateway != "synchronize")
                            {
                                throw new TransmitterLicenseException(
                                    "The license does not allow the operations 'File2FileSynchronizeContractGW' and 'SynchronizeContractGW'.");
                            }
                            break;
                    }
                }
            }
			// gatewayType only decides which license value is accepted; in both cases the
			// transmission that follows is File2FileDeclareSalary.
			File2FileDeclareSalary(sourceFilePathName, resultFile, messageSentFile, messageReceivedFile,
				out jobKey, out transmissionDateUtc);
		}

		/// <summary>
		/// Loads the source file, runs DeclareSalary and writes each produced document to its
		/// target path.
		/// </summary>
		public void File2FileDeclareSalary(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			// With XmlResolver null, loading resolves no external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			try
			{
				DeclareSalary(xmlDoc, out innerResult, out innerMessageSent, out innerMessageReceived,
					out jobKey, out transmissionDateUtc);
			}
			finally
			{
				// Runs even when the call throws. A document is saved only if it has a root
				// element and its target path is non-empty, so an empty path skips that output.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
			}
		}

		/// <summary>
		/// File variant of DeclareSalaryLocal; nothing is transmitted, only the created messages
		/// are written.
		/// </summary>
		public void File2FileDeclareSalaryLocal(string sourceFilePathName, string resultFile, string messageCreatedAndCryptedFile, string messageCreatedFile, out DateTime creationDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageCreatedAndCrypted = null;
			XmlDocument innerMessageCreated = null;
			try
			{
				// Argument order follows DeclareSalaryLocal: result, encrypted message,
				// signed-only message, creation date.
				DeclareSalaryLocal(xmlDoc, out innerResult, out innerMessageCreatedAndCrypted, out innerMessageCreated, out creationDateUtc);
			}
			finally
			{
				// Each output is written only when it was produced and a non-empty path was given.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageCreatedAndCrypted != null && innerMessageCreatedAndCrypted.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageCreatedAndCryptedFile))
					{
						SoapDumper.SaveXml(innerMessageCreatedAndCrypted, messageCreatedAndCryptedFile);
					}
				}
				if (innerMessageCreated != null && innerMessageCreated.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageCreatedFile))
					{
						SoapDumper.SaveXml(innerMessageCreated, messageCreatedFile);
					}
				}
			}
		}

		/// <summary>
		/// File variant of the status poll; jobFinished is preset so it's defined even if loading
		/// fails.
		/// </summary>
		public void File2FileGetStatusFromDeclareSalary(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			// Loading failures leave jobFinished false and write no files.
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerPlausibility = null;
			try
			{
				// On failure the error result and any captures are still saved by the finally
				// block.
				GetStatusFromDeclareSalary(xmlDoc, jobKey, out innerResult, out innerMessageSent, out innerMessageReceived,
					out innerPlausibility, out jobFinished);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
				if (innerPlausibility != null && innerPlausibility.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(plausibilityFile))
					{
						SoapDumper.SaveXml(innerPlausibility, plausibilityFile);
					}
				}
			}
		}

        /// <summary>
        /// Loads both input files and writes the result documents for the requested domain.
        /// </summary>
        public void File2FileGetResultFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string domainString, string resultFile, string messageSentFile, string messageReceivedFile, string declareSalaryResultFile)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			if (plausibilityPathName == null)
			{
				throw new ArgumentNullException("plausibilityPathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument plausibility = new XmlDocument();
			plausibility.XmlResolver = null;
			plausibility.Load(plausibilityPathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerDeclareSalaryResult = null;
			try
			{
                // Domain errors surface inside the call and are archived and saved like service
                // failures.
                GetResultFromDeclareSalary(xmlDoc, plausibility, domainString, out innerResult, out innerMessageSent, out innerMessageReceived, out innerDeclareSalaryResult);
			}
			finally
			{
				// A result is saved only if it has a root element and its path is non-empty.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
				if (innerDeclareSalaryResult != null && innerDeclareSalaryResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(declareSalaryResultFile))
					{
						SoapDumper.SaveXml(innerDeclareSalaryResult, declareSalaryResultFile);
					}
				}
			}
		}

		/// <summary>
		/// File variant of SynchronizeContractLocal; only the created messages and the synthetic
		/// result are saved.
		/// </summary>
		public void File2FileSynchronizeContractLocal(string sourceFilePathName, string resultFile, string messageCreatedAndCryptedFile, string messageCreatedFile, out DateTime creationDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageCreatedAndCrypted = null;
			XmlDocument innerMessageCreated = null;
			try
			{
				// The creation date comes from the inner call's UTC stamp.
				SynchronizeContractLocal(xmlDoc, out innerResult, out innerMessageCreatedAndCrypted, out innerMessageCreated, out creationDateUtc);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageCreatedAndCrypted != null && innerMessageCreatedAndCrypted.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageCreatedAndCryptedFile))
					{
						SoapDumper.SaveXml(innerMessageCreatedAndCrypted, messageCreatedAndCryptedFile);
					}
				}
				if (innerMessageCreated != null && innerMessageCreated.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageCreatedFile))
					{
						SoapDumper.SaveXml(innerMessageCreated, messageCreatedFile);
					}
				}
			}
		}

		/// <summary>
		/// File variant of SynchronizeContract; jobKey is returned directly to the caller.
		/// </summary>
		public void File2FileSynchronizeContract(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			try
			{
				// On failure the error result document is still saved before the exception
				// propagates.
				SynchronizeContract(xmlDoc, out innerResult, out innerMessageSent, out innerMessageReceived, out jobKey,
					out transmissionDateUtc);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
			}
		}

		/// <summary>
		/// File variant of the synchronization status poll.
		/// </summary>
		public void File2FileGetStatusFromSynchronizeContract(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerPlausibility = null;
			try
			{
				// jobFinished is whatever the inner call set; it stays false when that call fails
				// before the service returns.
				GetStatusFromSynchronizeContract(xmlDoc, jobKey, out innerResult, out innerMessageSent, out innerMessageReceived,
					out innerPlausibility, out jobFinished);
			}
			finally
			{
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
				if (innerPlausibility != null && innerPlausibility.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(plausibilityFile))
					{
						SoapDumper.SaveXml(innerPlausibility, plausibilityFile);
					}
				}
			}
		}

        /// <summary>
        /// File variant of GetResultFromSynchronizeContract, loading both input documents from
        /// disk.
        /// </summary>
        public void File2FileGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string domainString, string resultFile, string messageSentFile, string messageReceivedFile, string synchronizeContractResultFile)
		{
			if (sourceFilePathName == null)
			{
				throw new ArgumentNullException("sourceFilePathName");
			}
			if (plausibilityPathName == null)
			{
				throw new ArgumentNullException("plausibilityPathName");
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(sourceFilePathName);
			XmlDocument plausibility = new XmlDocument();
			plausibility.XmlResolver = null;
			plausibility.Load(plausibilityPathName);
			XmlDocument innerResult = null;
			XmlDocument innerMessageSent = null;
			XmlDocument innerMessageReceived = null;
			XmlDocument innerSynchronizeContractResult = null;
			try
			{
                // The domain string selects the institution whose credentials accompany the
                // request.
                GetResultFromSynchronizeContract(xmlDoc, plausibility, domainString, out innerResult, out innerMessageSent, out innerMessageReceived, out innerSynchronizeContractResult);
			}
			finally
			{
				// Each output is written only when produced and given a non-empty path, even after
				// a failure.
				if (innerResult != null && innerResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(resultFile))
					{
						SoapDumper.SaveXml(innerResult, resultFile);
					}
				}
				if (innerMessageSent != null && innerMessageSent.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageSentFile))
					{
						SoapDumper.SaveXml(innerMessageSent, messageSentFile);
					}
				}
				if (innerMessageReceived != null && innerMessageReceived.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(messageReceivedFile))
					{
						SoapDumper.SaveXml(innerMessageReceived, messageReceivedFile);
					}
				}
				if (innerSynchronizeContractResult != null && innerSynchronizeContractResult.DocumentElement != null)
				{
					if (!string.IsNullOrEmpty(synchronizeContractResultFile))
					{
						SoapDumper.SaveXml(innerSynchronizeContractResult, synchronizeContractResultFile);
					}
				}
			}
		}
		#endregion
	}
}
