namespace BrimeTra
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Principal;
	using System.Text;
	using System.Threading;
	using System.Web.Services.Protocols;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using Microsoft.Win32;
	using Microsoft.Web.Services3;
	using Microsoft.Web.Services3.Addressing;
	using Microsoft.Web.Services3.Configuration;
	using Microsoft.Web.Services3.Design;
	using Microsoft.Web.Services3.Security;
	using Microsoft.Web.Services3.Security.Configuration;
	using Microsoft.Web.Services3.Security.Tokens;
	using Microsoft.Web.Services3.Security.X509;

	using BrimeTra.BrireLioSvc;
	using BrimeTra.Licensing;

	// COM clients must use the specific interfaces (<see cref="ITransmitter5"/> and <see cref="ITransmitter5GW"/>)
	// for the use of this transmitter COM class.
	[ComVisible ( true )]
	[ProgId ( "BrimeTra.Transmitter5" )]
	[ClassInterface ( ClassInterfaceType.None )]
	[ComDefaultInterface(typeof(ITransmitter5))]
	[Guid ( "43E8BB70-FBE2-491D-B230-6B6987F7C357" )]
	public partial class Transmitter5 : ITransmitter5, ITransmitter5GW, IDisposable
	{
		private string m_userCertificateSearchString;
		private X509FindType m_userCertificateSearchMode;
		private string m_servicePublicCertificateSearchString;
		private X509FindType m_servicePublicCertificateSearchMode;
		private bool m_encryption;
		private string m_schemasPathName;
		private bool m_licenseFileChecked;
		private string m_licenseFilePathName;
		private readonly bool m_initialized;
		private bool m_disposed;
		private static XmlSchemaSet m_dialogSchemas;
		private X509TokenProvider m_userCertificateProvider;
		private X509TokenProvider m_servicePublicCertificateProvider;
		private readonly object m_lock = new object();
		private readonly SalaryDeclarationService m_salaryDeclarationService = new SalaryDeclarationService();

		public Transmitter5()
		{
		    lock (m_lock)
		    {
		        if (!m_initialized)
		        {
		            m_initialized = true;

		            // set user agent
		            m_salaryDeclarationService.UserAgent = StringDecryptor.GetString(-1958931357);

		            // per-user or per-machine configuration
		            RegistryKey key;
		            bool perMachineConfiguration = false;
		            if (Convert.ToInt32(Registry.GetValue(GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0)) > 0)
		            {
		                perMachineConfiguration = true;
		                key = Registry.LocalMachine.OpenSubKey(GetMachineRegistryPath());
		            }
		            else
		                key = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());

		            // disable security configuration validation
		            string configurationXml = string.Format(StringDecryptor.GetString(-1958931408),
		                perMachineConfiguration ? StringDecryptor.GetString(-1958889185) : StringDecryptor.GetString(-1958889203));
		            SecurityConfiguration securityOptions = WebServicesConfiguration.SecurityConfiguration;
		            if (securityOptions != null)
		            {
		                MethodInfo methodInfo =
		                    securityOptions.GetType().GetMethod(StringDecryptor.GetString(-1958931462),
		                        BindingFlags.NonPublic | BindingFlags.Instance);
		                if (methodInfo != null)
		                {
		                    using (StringReader sr = new StringReader(configurationXml))
		                        methodInfo.Invoke(securityOptions, new object[] {XmlReader.Create(sr), false});
		                }
		            }

		            if (key != null)
		            {
		                string url = key.GetValue(StringDecryptor.GetString(-1958911265)) as string;
		                if (url != null)
		                    SetUrl(url);
		            }

		            if (key != null)
		            {
		                try
		                {
		                    if (key.GetValueKind(StringDecryptor.GetString(-1958931499)) == RegistryValueKind.DWord)
		                    {
		                        int encryptFlag = (int) key.GetValue(StringDecryptor.GetString(-1958931499), 1);
		                        SetEncryption(encryptFlag != 0);
		                    }
		                    else
		                        SetEncryption(true);
		                }
		                catch (IOException)
		                {
		                    SetEncryption(true);
		                }
		            }
		            else
		                SetEncryption(true);

		            ResetLastUserData();
		        }
		    }
		}

		#region Per-thread properties
		[ThreadStatic]
		private static string m_requestId = string.Empty;
		[ThreadStatic]
		private static string m_responseId = string.Empty;
		[ThreadStatic]
		private static string m_declarationId = string.Empty;
		#endregion

		private static object messageLock = new object();

		#region Stateless methods ITransmitter5

		public void Ping ( string appVersion, string monitoringID, out DateTime serverTime )
		{
		    ResetLastUserData();
		    CheckState (SecurityMode.Url);
			serverTime = DateTime.Now;
			UserAgentType userAgent = CreateUserAgent(appVersion);
			m_salaryDeclarationService.Ping ( ref userAgent, ref serverTime, monitoringID );
		}

		public void PingString ( string appVersion, string monitoringID, out string serverTime, int lcid )
		{
			DateTime time;
			Ping ( appVersion, monitoringID, out time );
			CultureInfo culture = ( lcid != 0 ) ? new CultureInfo ( lcid, false ) : CultureInfo.CurrentCulture;
			serverTime = time.ToString ( culture.DateTimeFormat );
		}

		public void CheckInteroperability(string appVersion, string monitoringID)
		{
			if(monitoringID == null || monitoringID.Trim().Length == 0)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958931544));
			}

			decimal operand1 = -9999.90M;
			string constString1 = StringDecryptor.GetString(-1958931531);
			decimal addition1;
			decimal subraction1;
			DateTime serverTime1;
			CheckInteroperabilityWithOperands(appVersion, monitoringID, 999000000000.00M, operand1, out addition1, out subraction1, ref constString1, out serverTime1);

			operand1 = new decimal(100, 0, 0, false, (byte)2);
			constString1 = StringDecryptor.GetString(-1958931531);
			CheckInteroperabilityWithOperands(appVersion, monitoringID, 999000000000.00M, operand1, out subraction1, out addition1, ref constString1, out serverTime1);

			operand1 = new decimal(1, 0, 0, false, (byte)2);
			constString1 = StringDecryptor.GetString(-1958931531);
			CheckInteroperabilityWithOperands(appVersion, monitoringID, 999000000000.00M, operand1, out addition1, out subraction1, ref constString1, out serverTime1);

			operand1 = -999000000000.00M;
			constString1 = StringDecryptor.GetString(-1958931531);
			CheckInteroperabilityWithOperands(appVersion, monitoringID, 999000000000.00M, operand1, out subraction1, out addition1, ref constString1, out serverTime1);
		}

		public void CheckInteroperabilityWithOperands ( string appVersion, string monitoringID, decimal firstOperand, decimal secondOperand,
			out decimal additionResult, out decimal subtractionResult, ref string constString, out DateTime serverTime	)
		{
		    decimal expectedAdditionResult;
		    decimal expectedSubractionResult;
		    UserAgentType userAgent;

            ResetLastUserData();

		    if(monitoringID == null || monitoringID.Trim().Length == 0)
		    {
		        throw new ArgumentNullException(StringDecryptor.GetString(-1958931574));
		    }

            if (constString == null)
            {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958931561));
            }

			DateTime localTime = DateTime.Now;
			serverTime = localTime;
			CheckState ( m_encryption ? SecurityMode.PINGEncryption : SecurityMode.PINGSigning );
			string str = constString;
			try
			{
				userAgent = CreateUserAgent(appVersion);
				bool operandsAccepted;
				if ( !m_salaryDeclarationService.CheckInteroperability(ref userAgent, ref str, firstOperand, secondOperand,
					ref serverTime, monitoringID, out operandsAccepted, out additionResult, out subtractionResult))
				{
					throw new TransmitterException(
						String.Format(CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958931616),
							constString, StringDecryptor.GetString(-1958931531)));
				}
				if (!operandsAccepted)
				{
					throw new TransmitterException(String.Format(CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958931680), firstOperand, 999000000000.00M));
				}
				if (str != StringDecryptor.GetString(-1958931742))
				{
					throw new TransmitterException(String.Format(CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958931717), str, StringDecryptor.GetString(-1958931742)));
				}

			    expectedAdditionResult = Decimal.Round(firstOperand + secondOperand, 2, MidpointRounding.AwayFromZero);
			    if(additionResult != expectedAdditionResult)
			    {
			        throw new TransmitterException(String.Format(CultureInfo.CurrentCulture, 
                        StringDecryptor.GetString(-1958931780), 
                        additionResult, expectedAdditionResult, Math.Abs(additionResult - expectedAdditionResult)));
			    }

			    expectedSubractionResult = Decimal.Round(firstOperand - secondOperand, 2, MidpointRounding.AwayFromZero);
			    if(subtractionResult != expectedSubractionResult)
			    {
			        throw new TransmitterException(String.Format(CultureInfo.CurrentCulture, 
                        StringDecryptor.GetString(-1958931889), 
                        subtractionResult, expectedSubractionResult, Math.Abs(subtractionResult - expectedSubractionResult)));
			    }

				TimeSpan timeDifference = (localTime - serverTime);
				if ( Math.Abs(timeDifference.TotalHours) >= 1 )
					throw new TransmitterException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958931997),
						timeDifference.TotalHours > 0 ? timeDifference : timeDifference.Negate() ) );
			}
			catch ( Exception e )
			{
				if ( e is ResponseProcessingException )
				{
					string str3;
					if ( e.Message.StartsWith ( StringDecryptor.GetString(-1958877803) ) && ( e.InnerException != null ) )
					{
						str3 = e.InnerException.Message.Trim();
						if ( !str3.EndsWith ( StringDecryptor.GetString(-1958879569) ) && !str3.EndsWith ( StringDecryptor.GetString(-1958932052) ) && !str3.EndsWith ( StringDecryptor.GetString(-1958932044) ) )
							str3 = str3 + StringDecryptor.GetString(-1958879569);
					}
					else
						str3 = ( e.InnerException != null ) ? ( e.Message.Trim() + StringDecryptor.GetString(-1958932036) + e.InnerException.Message.Trim() + StringDecryptor.GetString(-1958879553) ) : e.Message.Trim();
					throw new TransmitterException(String.Format(CultureInfo.CurrentCulture, (str3.StartsWith(StringDecryptor.GetString(-1958929378)))? StringDecryptor.GetString(-1958929463): StringDecryptor.GetString(-1958929421), str3));
				}
				throw;
			}
			constString = str;
		}

		public void CheckInteroperabilityWithStringOperands(string appVersion, string monitoringID, string firstOperand, string secondOperand,
			out string additionResult, out string subtractionResult, ref string constString, out string serverTime, int lcid)
		{
			if(monitoringID == null || monitoringID.Trim().Length == 0)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932089));
			}
			if(firstOperand == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932080));
			}
			if(secondOperand == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932067));
			}
			if(constString == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932122));
			}

			CultureInfo culture = ( lcid != 0 ) ? new CultureInfo ( lcid, false ) : CultureInfo.CurrentCulture;
			IFormatProvider provider = culture.NumberFormat;
			decimal firstOperandDecimal = Decimal.Parse(firstOperand, provider);
			decimal secondOperandDecimal = Decimal.Parse(secondOperand, provider);

			decimal additionResultDecimal;
			decimal subtractionResultDecimal;
			DateTime serverTimeDateTime;
			CheckInteroperabilityWithOperands(appVersion, monitoringID, firstOperandDecimal, secondOperandDecimal, out additionResultDecimal,
				out subtractionResultDecimal, ref constString, out serverTimeDateTime);
			additionResult = additionResultDecimal.ToString(provider);
			subtractionResult = subtractionResultDecimal.ToString(provider);
			serverTime = serverTimeDateTime.ToString(culture.DateTimeFormat);
		}

        #endregion

        #region Internal helpers

        internal static string GetUserRegistryPath()
		{
			return StringDecryptor.GetString(-1958932109);
		}

		internal static string GetMachineRegistryPath()
		{
		    if (IntPtr.Size != 8)
		        return GetUserRegistryPath();
		    return StringDecryptor.GetString(-1958932141);
		}

		internal static string GetRegistryFlagPath()
		{
			return StringDecryptor.GetString(-1958932161) + GetMachineRegistryPath();
		}

        private UserAgentType CreateUserAgent ( string appVersion )
        {
            RegistryKey key;

            if (Convert.ToInt32(Registry.GetValue(GetRegistryFlagPath (), StringDecryptor.GetString(-1958931374), 0)) > 0)
                key = Registry.LocalMachine.OpenSubKey(GetMachineRegistryPath());
            else
                key = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
            string certificate = GetTransmitterCertificate().SerialNumber;
            if (!m_licenseFileChecked)
            {
                m_licenseFileChecked = true;

                if (m_licenseFilePathName != null)
                    LoadLicenseFileInternal();
                else if (key != null)
                {
                    string licenseFilePathName = key.GetValue(StringDecryptor.GetString(-1958932199)) as string;
                    if (licenseFilePathName != null)
                    {
                        m_licenseFilePathName = licenseFilePathName;
                        LoadLicenseFileInternal();
                    }
                }
            }

            string licId = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
            string licName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
            return new UserAgentType
            {
                Producer = licId ?? string.Empty,
                Name = licName ?? string.Empty,

                Version = appVersion ?? string.Empty,
                StandardVersion = 5.0M,
                Certificate = certificate
            };
        }

        #endregion

        #region methods ITransmitter5

        public void LoadLicenseFile(string licenseFilePathName)
		{
			if(licenseFilePathName == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932267));
			}
			else
			{
				if(File.Exists(licenseFilePathName))
				{
					m_licenseFileChecked = false;
					m_licenseFilePathName = licenseFilePathName;
				}
				else
				{
					throw new IOException(String.Format(CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958932258), licenseFilePathName));
				}
			}
		}

		public void SetUrl ( string url )
		{
			if ( url == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958932345) );
			Uri uri = new Uri ( url );
			lock ( m_lock )
				m_salaryDeclarationService.Url = uri.ToString();
		}

        public void SetCredentials(string userName, string password)
        {
            if (userName == null)
                throw new ArgumentNullException(StringDecryptor.GetString(-1958932336));

            if (password == null)
                throw new ArgumentNullException(StringDecryptor.GetString(-1958932323));

            lock (m_lock)
                m_salaryDeclarationService.Credentials = new NetworkCredential(userName, password);
        }

        public void SetHttpProxy(string host, int port)
		{
			if(host == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932378));
			}
			if(port < 1)
			{
				throw new ArgumentException(StringDecryptor.GetString(-1958932365), StringDecryptor.GetString(-1958932387));
			}
			lock ( m_lock )
			{
				m_salaryDeclarationService.Proxy = new WebProxy(host, port);
				m_salaryDeclarationService.UseDefaultCredentials = true;
				m_salaryDeclarationService.Proxy.Credentials = CredentialCache.DefaultCredentials;
			}
		}

		public void SetHttpProxyWithCredentials(string host, int port, string proxyUserName, string proxyPassword)
		{
			if(proxyUserName == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932442));
			}
			if(proxyPassword == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932429));
			}

			this.SetHttpProxy(host, port);

			lock ( m_lock )
			{
				m_salaryDeclarationService.UseDefaultCredentials = false;
				if ( String.IsNullOrEmpty ( proxyUserName ) && String.IsNullOrEmpty ( proxyPassword ) )
					m_salaryDeclarationService.Proxy.Credentials = null;
				else
					m_salaryDeclarationService.Proxy.Credentials = new NetworkCredential ( proxyUserName, proxyPassword );
			}
		}

		public void SetEncryption(bool encryptTransmissionsFlag)
		{
			m_encryption = encryptTransmissionsFlag;
		}

		[ComVisible ( true )]
		[Guid ( "58259328-F1B3-44F6-B365-639A9071CDB8" )]
		public enum CertificateSearchMode : int
		{
			FindByThumbprint = X509FindType.FindByThumbprint,
			FindBySubjectName = X509FindType.FindBySubjectName,
			FindBySubjectDistinguishedName = X509FindType.FindBySubjectDistinguishedName,
			FindByIssuerName = X509FindType.FindByIssuerName,
			FindByIssuerDistinguishedName = X509FindType.FindByIssuerDistinguishedName,
			FindBySerialNumber = X509FindType.FindBySerialNumber,
			FindByTimeValid = X509FindType.FindByTimeValid,
			FindByTimeNotYetValid = X509FindType.FindByTimeNotYetValid,
			FindByTimeExpired = X509FindType.FindByTimeExpired,
			FindByTemplateName = X509FindType.FindByTemplateName,
			FindByApplicationPolicy = X509FindType.FindByApplicationPolicy,
			FindByCertificatePolicy = X509FindType.FindByCertificatePolicy,
			FindByExtension = X509FindType.FindByExtension,
			FindByKeyUsage = X509FindType.FindByKeyUsage,
			FindBySubjectKeyIdentifier = X509FindType.FindBySubjectKeyIdentifier
		};

		public void SetReceiverCertificate(string certificateSearchString, CertificateSearchMode certificateSearchMode)
		{
			if(certificateSearchString == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932420));
			}
			m_servicePublicCertificateSearchString = certificateSearchString;
			m_servicePublicCertificateSearchMode = (X509FindType)certificateSearchMode;
		}

		public void SetTransmitterCertificate(string certificateSearchString, CertificateSearchMode certificateSearchMode)
		{
			if(certificateSearchString == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932471));
			}
			m_userCertificateSearchString = certificateSearchString;
			m_userCertificateSearchMode = (X509FindType)certificateSearchMode;
		}

		public void SetSchemasLocation(string schemasPathName)
		{
			if(schemasPathName == null)
			{
				throw new ArgumentNullException(StringDecryptor.GetString(-1958932462));
			}
			else
			{
				if(Directory.Exists(schemasPathName))
				{
					m_schemasPathName = schemasPathName;
				}
				else
				{
					throw new IOException(String.Format(CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958932449), schemasPathName));
				}
			}
		}

		public void CreateRequestId ( out string requestId )
		{
		    requestId = CreateNewRequestId();
		}

		public void GetLastRequestId ( out string requestId )
		{
			requestId = m_requestId;
		}

		public void GetLastResponseId ( out string responseId )
		{
			responseId = m_responseId;
		}

		public void GetLastDeclarationId ( out string declarationId )
		{
			declarationId = m_declarationId;
		}

        private static string SetRequestContextIdAndFixUp(RequestContextType requestContext, XmlDocument payload, bool force)
        {
            string oldRequestId = (requestContext.RequestID ?? string.Empty).Trim();
            bool bExist = string.IsNullOrEmpty(oldRequestId) || oldRequestId == StringDecryptor.GetString(-1958881543) || oldRequestId == StringDecryptor.GetString(-1958932531);
            if (bExist | force)
            {
                if (bExist)
                    requestContext.RequestID = CreateNewRequestId();
                else
                {
                    requestContext.RequestID += StringDecryptor.GetString(-1958932519);
                    requestContext.RequestID += CreateNewRequestId().Substring(0, 6);
                }

                m_requestId = requestContext.RequestID;

                // Fix-up the request id stored in the payload
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(payload.NameTable ?? new NameTable());
                nsMgr.AddNamespace(StringDecryptor.GetString(-1958930605), StringDecryptor.GetString(-1958930597));
                nsMgr.AddNamespace(StringDecryptor.GetString(-1958930783), StringDecryptor.GetString(-1958930773));
                XmlNode requestIdNode = payload.SelectSingleNode(StringDecryptor.GetString(-1958932575), nsMgr);
                if (requestIdNode != null)
                    requestIdNode.InnerText = requestContext.RequestID;
            }
            else
                m_requestId = oldRequestId;

            return oldRequestId;
		}

        private static string CreateNewRequestId()
        {
            Guid newGuid = Guid.NewGuid();
            string clientTransactionId = newGuid.ToString(StringDecryptor.GetString(-1958932602)).ToLower();
            return clientTransactionId.Substring(16, 13) + clientTransactionId.Substring(0, 4);
        }

        private static void ResetLastUserData()
        {
            m_requestId = string.Empty;
            m_responseId = string.Empty;
            m_declarationId = string.Empty;
        }

        private static void FixUpRequestIdInPayload(string oldestRequestId, XmlDocument payload)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(payload.NameTable ?? new NameTable());
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930605), StringDecryptor.GetString(-1958930597));
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930783), StringDecryptor.GetString(-1958930773));
            XmlNode requestIdNode = payload.SelectSingleNode(StringDecryptor.GetString(-1958932575), nsMgr);
            if (requestIdNode != null)
                requestIdNode.InnerText = oldestRequestId ?? string.Empty;
        }

        private static ResponseContextType StoreLastUserData(ResponseContextType responseContext)
        {
            m_responseId = responseContext.ResponseID;
            m_declarationId = responseContext.DeclarationID;
            return responseContext;
        }

        private void LoadLicenseFileInternal()
        {
            if (File.Exists(m_licenseFilePathName))
            {
                LicenseResourceLoader.WriteResource(m_licenseFilePathName);

                if (LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.EvaluationMode &&
                    LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed)
                {
                    Thread.Sleep(500);

                    throw new TransmitterLicenseException(String.Format(CultureInfo.CurrentCulture,
                        StringDecryptor.GetString(-1958932594), m_licenseFilePathName));
                }
            }
            else
            {
                throw new IOException(String.Format(CultureInfo.CurrentCulture,
                    StringDecryptor.GetString(-1958932623), m_licenseFilePathName));
            }
        }

		private static void FixUpTransmitterAuthenticationPart(SalaryDeclarationService salaryDeclarationService, XmlDocument xmlDoc)
		{
			if(salaryDeclarationService == null || xmlDoc == null)
			{
				return;
			}

            SoapEnvelope responseEnvelope = GetResponseEnvelope(salaryDeclarationService);
            XmlNodeList elements = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958888534), StringDecryptor.GetString(-1958902409));
            XmlNodeList elements2 = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958892518), StringDecryptor.GetString(-1958902409));
            XmlNodeList headerAccess = responseEnvelope.GetElementsByTagName(StringDecryptor.GetString(-1958908906), StringDecryptor.GetString(-1958909103));
            if(elements != null && elements.Count > 0 && elements2 != null && elements2.Count > 0 && headerAccess != null && headerAccess.Count > 0)
            {
                elements[0].ParentNode.RemoveChild(elements[0]);
                elements2[0].ParentNode.ParentNode.LastChild.InnerXml = headerAccess[0].InnerXml;
            }
		}

        /// <summary>
        /// Returns the response envelope.
        /// </summary>
        /// <param name="service">The service.</param>
        /// <returns></returns>
        private static SoapEnvelope GetResponseEnvelope(SalaryDeclarationService service)
        {
            return service?.ResponseSoapContext?.Envelope;
        }

        internal static string ToXmlString(XmlNode replyBody)
		{
			return replyBody?.OuterXml ?? string.Empty;
		}

		public void Dispose()
		{
		    ReleaseResources(true);
		    GC.SuppressFinalize(this);
		}

		internal void ReleaseResources(bool disposing)
		{
			lock(m_lock)
			{
				if(!m_disposed)
				{
					if(disposing)
					{
						if(m_salaryDeclarationService != null)
						{
							m_salaryDeclarationService.Dispose();
						}
					}
				}
				m_disposed = true;
			}
        }

        private static DomainIdentificationType FindDomainIdentificationType(XmlDocument xmlDoc, XmlDocument plausibility, bool monthTotal, string domainString)
        {
            domainString = domainString.Trim();
            if (string.IsNullOrEmpty(domainString))
                throw new TransmitterException(StringDecryptor.GetString(-1958932648));

            XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930605), StringDecryptor.GetString(-1958930597));
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930668), StringDecryptor.GetString(-1958930657));
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930783), StringDecryptor.GetString(-1958930773));
            nsMgr.AddNamespace(StringDecryptor.GetString(-1958930828), StringDecryptor.GetString(-1958929083));

            // statistic domain
            if (string.Compare(domainString, StringDecryptor.GetString(-1958933019), StringComparison.InvariantCultureIgnoreCase) == 0 ||
                domainString.StartsWith(StringDecryptor.GetString(-1958933003), StringComparison.InvariantCultureIgnoreCase))
            {
                string prefix = monthTotal ? StringDecryptor.GetString(-1958929708) : string.Empty;
                string suffix = monthTotal ? StringDecryptor.GetString(-1958933132) : string.Empty;
                XmlNode statisticNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958933052), prefix, suffix), nsMgr);
                if (statisticNode == null)
                    statisticNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958933177), prefix, suffix), nsMgr);
                if (statisticNode == null)
                    statisticNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958933261), prefix, suffix), nsMgr);
                if (statisticNode == null)
                    throw new TransmitterException(StringDecryptor.GetString(-1958933356));

                XmlNode keyNode = statisticNode.SelectSingleNode(StringDecryptor.GetString(-1958933789), nsMgr);
                XmlNode passwordNode = statisticNode.SelectSingleNode(StringDecryptor.GetString(-1958933761), nsMgr);
                if (keyNode == null || passwordNode == null)
                    throw new TransmitterException(StringDecryptor.GetString(-1958933794));
                string key = keyNode.InnerText;
                string password = passwordNode.InnerText;
                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(password))
                    throw new TransmitterException(StringDecryptor.GetString(-1958933959));

                DomainIdentificationType statisticIdentification = new DomainIdentificationType();
                statisticIdentification.Item = new RequestIdentificationBaseType();
                statisticIdentification.ItemElementName = ItemChoiceType11.StatisticIdentification;
                statisticIdentification.Item.Key = key;
                statisticIdentification.Item.Password = password;
                return statisticIdentification;
            }

            // tax domains
            if (string.Compare(domainString, StringDecryptor.GetString(-1958934130), StringComparison.InvariantCultureIgnoreCase) == 0 ||
                domainString.StartsWith(StringDecryptor.GetString(-1958934120), StringComparison.InvariantCultureIgnoreCase) ||
                string.Compare(domainString, StringDecryptor.GetString(-1958934171), StringComparison.InvariantCultureIgnoreCase) == 0 ||
                domainString.StartsWith(StringDecryptor.GetString(-1958934205), StringComparison.InvariantCultureIgnoreCase))
            {
                bool isTaxDomain = domainString.StartsWith(StringDecryptor.GetString(-1958934130), StringComparison.InvariantCultureIgnoreCase);
                XmlNodeList taxNodes = plausibility.GetElementsByTagName(isTaxDomain ? StringDecryptor.GetString(-1958934130) : StringDecryptor.GetString(-1958934171), StringDecryptor.GetString(-1958930773));
                if (taxNodes == null || taxNodes.Count == 0)
                    throw new TransmitterException(StringDecryptor.GetString(-1958934240));

                bool found = false;
                for (int i = 0; i < taxNodes.Count && !found; i++)
                {
                    XmlNode taxNode = taxNodes.Item(i);
                    XmlAttribute cantonAttribute = taxNode.Attributes[StringDecryptor.GetString(-1958934622)];
                    if (cantonAttribute == null)
                        throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958934607), taxNode.Name));
                    string canton = cantonAttribute.InnerText;
                    if (string.IsNullOrEmpty(canton))
                        throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958934710), taxNode.Name));

                    if (domainString.Contains(StringDecryptor.GetString(-1958871077)))
                    {
                        string[] parts = domainString.Split(new char[] { '#' });
                        if (parts.Length != 2)
                            throw new TransmitterException(StringDecryptor.GetString(-1958934754));
                        if (string.Compare(parts[1].Trim(), StringDecryptor.GetString(-1958934960), true) == 0)
                            throw new TransmitterException(StringDecryptor.GetString(-1958934949));
                        if (parts[1].Trim().EndsWith(StringDecryptor.GetString(-1958935222), StringComparison.InvariantCultureIgnoreCase) &&
                            string.Compare(canton, StringDecryptor.GetString(-1958934960), true) == 0)
                        {
                            found = true;
                            canton = parts[1].Trim().Substring(0, 2).ToUpper();
                        }
                        else if (string.Compare(parts[1].Trim(), canton, true) == 0)
                            found = true;
                    }
                    else
                        found = true;

                    if (found)
                    {
                        XmlNode identificationNode = taxNode.SelectSingleNode(StringDecryptor.GetString(-1958935212), nsMgr);
                        if (identificationNode == null)
                            identificationNode = taxNode.SelectSingleNode(StringDecryptor.GetString(-1958935234), nsMgr);
                        if (identificationNode == null)
                            identificationNode = taxNode.SelectSingleNode(StringDecryptor.GetString(-1958935324), nsMgr);
                        if (identificationNode == null)
                        {
                            if (taxNode.SelectSingleNode(StringDecryptor.GetString(-1958935357), nsMgr) != null)
                                throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958935338), domainString));
                            throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958935693), domainString));
                        }

                        XmlNode keyNode = identificationNode.SelectSingleNode(StringDecryptor.GetString(-1958933789), nsMgr);
                        XmlNode passwordNode = identificationNode.SelectSingleNode(StringDecryptor.GetString(-1958933761), nsMgr);
                        if (keyNode == null || passwordNode == null)
                            throw new TransmitterException(StringDecryptor.GetString(-1958933794));
                        string key = keyNode.InnerText;
                        string password = passwordNode.InnerText;
                        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(password))
                            throw new TransmitterException(StringDecryptor.GetString(-1958933959));

                        TaxIdentificationType taxIdentification = new TaxIdentificationType { Institution = new TaxCustomerIdentificationConsumerType() };
                        try
                        {
                            taxIdentification.Institution.CantonID = (CantonAddressType)Enum.Parse(typeof(CantonAddressType), canton, true);
                        }
                        catch (Exception)
                        {
                            StringBuilder cantonNames = new StringBuilder(128);
                            foreach (string cantonName in Enum.GetNames(typeof(CantonAddressType)))
                                cantonNames.AppendFormat(StringDecryptor.GetString(-1958936123), cantonNames.Length > 0 ? StringDecryptor.GetString(-1958879580) : string.Empty, cantonName);
                            throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958936112), canton, cantonNames.ToString()));
                        }

                        DomainIdentificationType taxDomainIdentification = new DomainIdentificationType { Item = taxIdentification };
                        taxDomainIdentification.ItemElementName = isTaxDomain ? ItemChoiceType11.TaxIdentification : ItemChoiceType11.TaxSettlementIdentification;
                        taxDomainIdentification.Item.Key = key;
                        taxDomainIdentification.Item.Password = password;
                        return taxDomainIdentification;
                    }
                }
                throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958936219), domainString));
            }

            // institution domains
            int count = 0;
            int index = -1;
            DomainIdentificationType[] identifications = CollectDomainIdentifications(xmlDoc, plausibility, domainString, monthTotal, ref count, ref index, nsMgr);
            if (index < 0 || identifications[index] == null)
                throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958936482), domainString));
            return identifications[index];
        }

        private static DomainIdentificationType[] CollectDomainIdentifications(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, bool monthTotal,
            ref int count, ref int index, XmlNamespaceManager nsMgr)
        {
            index = -1;
            count = 0;
            XmlNodeList institutionLists = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958920593), StringDecryptor.GetString(-1958930657));
            if (institutionLists == null || institutionLists.Count == 0)
                throw new TransmitterException(StringDecryptor.GetString(-1958920640));
            XmlNodeList institutions = institutionLists[0].ChildNodes;
            if (institutions == null || institutions.Count == 0)
                throw new TransmitterException(StringDecryptor.GetString(-1958920700));

            DomainIdentificationType[] identifications = new DomainIdentificationType[institutions.Count];
            for (int i = 0; i < institutions.Count; i++)
            {
                XmlNode institution = institutions.Item(i);
                string name = institution.Name;
                if (name.Contains(StringDecryptor.GetString(-1958928425)))
                {
                    name = name.Substring(name.LastIndexOf(':') + 1).TrimEnd();
                    if (string.IsNullOrEmpty(name))
                        throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958920751), institution.Name));
                }
                XmlAttribute idAttribute = institution.Attributes[StringDecryptor.GetString(-1958920817)];
                if (idAttribute == null)
                    throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958920861), name));
                string institutionId = idAttribute.InnerText;
                if (string.IsNullOrEmpty(institutionId))
                    throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958920897), name));

                if (string.Compare(domainString, name, StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    domainString.StartsWith(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (domainString.Contains(StringDecryptor.GetString(-1958871077)))
                    {
                        string[] parts = domainString.Split(new char[] { '#' });
                        if (parts.Length != 2)
                            throw new TransmitterException(StringDecryptor.GetString(-1958921000));
                        if (string.Compare(parts[0].Trim(), name, true) == 0 &&
                            (string.Compare(StringDecryptor.GetString(-1958871077) + parts[1].Trim(), institutionId, true) == 0 ||
                             string.Compare(parts[1].Trim(), institutionId, true) == 0))
                        {
                            if (index == -1)
                                index = count;
                            else
                                throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958921328),
                                    StringDecryptor.GetString(-1958921394), name, StringDecryptor.GetString(-1958871077), institutionId));
                        }
                    }
                    else if (index == -1 && string.Compare(domainString, name, true) == 0)
                        index = count;

                    string prefix = monthTotal ? StringDecryptor.GetString(-1958929708) : string.Empty;
                    string suffix = monthTotal ? StringDecryptor.GetString(-1958933132) : string.Empty;
                    XmlNode identificationNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958921434), prefix, suffix, name, institutionId), nsMgr);
                    if (identificationNode == null)
                        identificationNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958921557), prefix, suffix, name, institutionId), nsMgr);
                    if (identificationNode == null)
                        identificationNode = plausibility.SelectSingleNode(string.Format(StringDecryptor.GetString(-1958921688), prefix, suffix, name, institutionId), nsMgr);

                    if (identificationNode != null)
                    {
                        XmlNode keyNode = identificationNode.SelectSingleNode(StringDecryptor.GetString(-1958933789), nsMgr);
                        XmlNode passwordNode = identificationNode.SelectSingleNode(StringDecryptor.GetString(-1958933761), nsMgr);
                        if (keyNode == null || passwordNode == null)
                            throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958921762), name, institutionId));
                        string key = keyNode.InnerText;
                        string password = passwordNode.InnerText;
                        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(password))
                            throw new TransmitterException(string.Format(StringDecryptor.GetString(-1958921969), name, institutionId));

                        if (identifications[count] == null)
                            identifications[count] = new DomainIdentificationType();

                        if (name == StringDecryptor.GetString(-1958922118))
                        {
                            AHVAVSIdentificationType ahvIdentification = new AHVAVSIdentificationType { Institution = new AHVAVSCustomerIdentificationConsumerType() };
                            XmlNode valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922283), nsMgr);
                            ahvIdentification.Institution.AKCCBranchNumber = valueNode != null ? valueNode.InnerXml : null;
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922319), nsMgr);
                            ahvIdentification.Institution.AKCCCustomerNumber = valueNode != null ? valueNode.InnerXml : null;
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922353), nsMgr);
                            ahvIdentification.Institution.AKCCSubNumber = valueNode != null ? valueNode.InnerXml : null;
                            identifications[count].Item = ahvIdentification;
                            identifications[count].ItemElementName = ItemChoiceType11.AHVAVSIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922168))
                        {
                            BVGLPPIdentificationType bvgIdentification = new BVGLPPIdentificationType { Institution = CreateMultiConsumerIdentification(institution, nsMgr) };
                            identifications[count].Item = bvgIdentification;
                            identifications[count].ItemElementName = ItemChoiceType11.BVGLPPIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922154))
                        {
                            FAKCAFIdentificationType fakIdentification = new FAKCAFIdentificationType { Institution = new FAKCAFCustomerIdentificationConsumerType() };
                            XmlNode valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922394), nsMgr);
                            fakIdentification.Institution.FAKCAFBranchNumber = valueNode != null ? valueNode.InnerXml : null;
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922428), nsMgr);
                            fakIdentification.Institution.FAKCAFCustomerNumber = valueNode != null ? valueNode.InnerXml : null;
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922460), nsMgr);
                            fakIdentification.Institution.FAKCAFSubNumber = valueNode != null ? valueNode.InnerXml : null;
                            identifications[count].Item = fakIdentification;
                            identifications[count].ItemElementName = ItemChoiceType11.FAKCAFIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922204))
                        {
                            KTGAMCIdentificationType ktgIdentification = new KTGAMCIdentificationType { Institution = CreateMultiConsumerIdentification(institution, nsMgr) };
                            identifications[count].Item = ktgIdentification;
                            identifications[count].ItemElementName = ItemChoiceType11.KTGAMCIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922240) || name == StringDecryptor.GetString(-1958922222))
                        {
                            TaxAtSourceIdentificationType taxAtSourceIdentification = new TaxAtSourceIdentificationType { Institution = new TaxAtSourceCustomerIdentificationConsumerType() };
                            XmlNode valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922495), nsMgr);
                            if (valueNode != null)
                                taxAtSourceIdentification.Institution.CantonID = (CantonAddressType)Enum.Parse(typeof(CantonAddressType), valueNode.InnerXml, true);
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922477), nsMgr);
                            taxAtSourceIdentification.Institution.CustomerIdentity = valueNode != null ? valueNode.InnerXml : null;
                            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922515), nsMgr);
                            taxAtSourceIdentification.Institution.PayrollUnit = valueNode != null ? valueNode.InnerXml : null;
                            identifications[count].Item = taxAtSourceIdentification;
                            identifications[count].ItemElementName = name == StringDecryptor.GetString(-1958922240)
                                ? ItemChoiceType11.TaxAtSourceIdentification
                                : ItemChoiceType11.TaxCrossborderIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922190) || name == StringDecryptor.GetString(-1958922263))
                        {
                            UVGLAAIdentificationType uvgIdentification = new UVGLAAIdentificationType { Institution = CreateMultiConsumerIdentification(institution, nsMgr) };
                            identifications[count].Item = uvgIdentification;
                            identifications[count].ItemElementName = name == StringDecryptor.GetString(-1958922190)
                                ? ItemChoiceType11.UVGLAAIdentification
                                : ItemChoiceType11.UVGLAAExtendedIdentification;
                        }
                        else if (name == StringDecryptor.GetString(-1958922299))
                        {
                            UVGZLAACIdentificationType uvgzIdentification = new UVGZLAACIdentificationType { Institution = CreateMultiConsumerIdentification(institution, nsMgr) };
                            identifications[count].Item = uvgzIdentification;
                            identifications[count].ItemElementName = ItemChoiceType11.UVGZLAACIdentification;
                        }

                        if (identifications[count].Item != null)
                        {
                            identifications[count].Item.Key = key;
                            identifications[count].Item.Password = password;
                        }
                        count = count + 1;
                    }
                    else if (index == count)
                        index = -1;
                }
            }
            return identifications;
        }

        private static BaseCustomerIdentificationMultiConsumerType CreateMultiConsumerIdentification(XmlNode institution, XmlNamespaceManager nsMgr)
        {
            BaseCustomerIdentificationMultiConsumerType identification = new BaseCustomerIdentificationMultiConsumerType();
            XmlNode valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922560), nsMgr);
            identification.InsuranceID = valueNode != null ? valueNode.InnerXml : null;
            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922537), nsMgr);
            identification.InsuranceCompanyName = valueNode != null ? valueNode.InnerXml : null;
            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922477), nsMgr);
            identification.CustomerIdentity = valueNode != null ? valueNode.InnerXml : null;
            valueNode = institution.SelectSingleNode(StringDecryptor.GetString(-1958922571), nsMgr);
            identification.ContractIdentity = valueNode != null ? valueNode.InnerXml : null;
            return identification;
        }

        /// <summary>
        /// Sets the transmitter indicator in the user agent name.
        /// </summary>
        /// <param name="dumpOnly">If set to <c>true</c> the message is only created locally.</param>
        /// <param name="header">The header.</param>
        private static void SetEncryptionMarkerInUsername(bool dumpOnly, RequestContextType header)
        {
            string data = header.UserAgent.Name ?? string.Empty;
            data = data.Trim();
            if (!data.Contains(StringDecryptor.GetString(-1958922609)))
            {
                if (data.Length > 0)
                    data += StringDecryptor.GetString(-1958922654);
                data += StringDecryptor.GetString(-1958922644);
                if (dumpOnly)
                    data += StringDecryptor.GetString(-1958922686);
            }
            header.UserAgent.Name = data;
        }

        private static void RememberLanguage(LanguageCodeType language)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath(), true);
            if (key != null)
            {
                switch (language)
                {
                    case LanguageCodeType.de:
                        key.SetValue(StringDecryptor.GetString(-1958922673), StringDecryptor.GetString(-1958922712), RegistryValueKind.String);
                        break;
                    case LanguageCodeType.en:
                        key.SetValue(StringDecryptor.GetString(-1958922673), StringDecryptor.GetString(-1958909736), RegistryValueKind.String);
                        break;
                    case LanguageCodeType.fr:
                        key.SetValue(StringDecryptor.GetString(-1958922673), StringDecryptor.GetString(-1958922701), RegistryValueKind.String);
                        break;
                    case LanguageCodeType.it:
                        key.SetValue(StringDecryptor.GetString(-1958922673), StringDecryptor.GetString(-1958922694), RegistryValueKind.String);
                        break;
                }
                key.Close();
            }
        }

		private static DialogMessagesType LoadDialogMessage ( string fileName )
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			DialogMessagesType dialog = ConvertDialogMessage(document);
			return dialog;
		}

        [XmlRoot ( "DialogMessages", Namespace = "http://brimetra.ch/v5/BrimeTra" )]
        public class DialogMessagesType
        {
            [XmlElement ( "DialogMessage", Namespace = "http://www.brirelio.ch/schema/common/20200220/Common" )]
            public DialogMessageType[] DialogMessages;
        }

		private static DialogMessagesType ConvertDialogMessage ( XmlDocument document )
		{
			if ( m_dialogSchemas == null )
			{
				lock ( messageLock )
				{
					if ( m_dialogSchemas == null )
					{
						m_dialogSchemas = new XmlSchemaSet();
						string[] names = new string[] { StringDecryptor.GetString(-1958922747), StringDecryptor.GetString(-1958922732) };
						Assembly asm = Assembly.GetExecutingAssembly();
						foreach ( string name in names )
						{
							Stream s = asm.GetManifestResourceStream ( StringDecryptor.GetString(-1958922769) + name );
							if ( s != null )
								m_dialogSchemas.Add ( XmlSchema.Read ( XmlReader.Create ( new StreamReader ( s ) ), null ) );
						}
						if ( m_dialogSchemas.Count > 0 )
							m_dialogSchemas.Compile();
					}
				}
			}
			XmlReaderSettings xrs = new XmlReaderSettings();
			xrs.Schemas = m_dialogSchemas;
			xrs.ValidationType = ValidationType.Schema;
			using ( XmlNodeReader xnr = new XmlNodeReader ( document ) )
			using ( XmlReader xr = XmlReader.Create ( xnr, xrs ) )
				while ( xr.Read() ) ;
			XmlSerializer xs = new XmlSerializer ( typeof ( DialogMessagesType ) );

			DialogMessagesType dialog;
		    using (StringReader sr = new StringReader(document.OuterXml))
		        dialog = (DialogMessagesType) xs.Deserialize(sr);
            if(dialog == null)
            {
                throw new TransmitterException(StringDecryptor.GetString(-1958922807));
            }
            if(dialog.DialogMessages == null)
            {
                throw new TransmitterException(StringDecryptor.GetString(-1958922912));
            }
			return dialog;
		}

		#endregion

		#region methods ITransmitter5GW

		public void DeclareSalaryLocal(XmlDocument xmlDoc, out XmlDocument result,
			out XmlDocument messageCreatedAndCrypted, out XmlDocument messageCreated, out DateTime creationDateUtc)
		{
            ResetLastUserData ();
			if ( xmlDoc == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958922984));
			}
			XmlDocument messageSent;
			string jobKey;
			DeclareSalaryInternal ( xmlDoc, out result, out messageCreated, out messageSent, out jobKey, out creationDateUtc, true, out messageCreatedAndCrypted );
		}

		public void DeclareSalary ( XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent,
			out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc )
		{
			XmlDocument messageCreatedAndCrypted;
			DeclareSalaryInternal ( xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc, false, out messageCreatedAndCrypted );
		}

		public void DeclareSalaryInternal ( XmlDocument xmlDoc, out XmlDocument result,
			out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc,
			bool dumpOnly, out XmlDocument cryptedMessageSent )
		{
            RequestContextType requestContext;
            ResetLastUserData ();
			if ( xmlDoc == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958923035));
			}

			jobKey = string.Empty;

			// initialize output
			messageSent = new XmlDocument {PreserveWhitespace = true};
		    cryptedMessageSent = new XmlDocument {PreserveWhitespace = true};
			messageReceived = new XmlDocument {PreserveWhitespace = true};

            // Work with the header data
            XmlNodeList statusElements = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958923026), StringDecryptor.GetString(-1958930773));
            if (statusElements == null || statusElements.Count == 0)
            {
                throw new TransmitterException(StringDecryptor.GetString(-1958923067));
            }
            XmlSerializer esSerializer = new XmlSerializer(typeof(RequestContextType));
            using (TextReader fsReader = new StringReader(statusElements[0].OuterXml))
            {
                requestContext = (RequestContextType)esSerializer.Deserialize(fsReader);
            }

			// Check the license information (per-user or per-machine configuration)
			if ( !m_licenseFileChecked )
			{
				m_licenseFileChecked = true;
				if( m_licenseFilePathName != null )
				{
					LoadLicenseFileInternal ();
				}
				else
				{
					RegistryKey licenseKey;
					if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
					{
						licenseKey = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
					}
					else
					{
						licenseKey = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
					}
					if ( licenseKey != null)
					{
						string licenseFilePathName = licenseKey.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
						if ( licenseFilePathName != null )
						{
							m_licenseFilePathName = licenseFilePathName;
							LoadLicenseFileInternal ();
						}
					}
				}
			}
			if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
				LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
			{
			    string testUrl = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923125)] as string;
				if ( !string.IsNullOrEmpty ( testUrl ) && !ValueMatcher.IsMatch ( new Uri ( this.m_salaryDeclarationService.Url ).Host, testUrl ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923116), testUrl ) );
			}
			else
			{
				if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired )
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923231) );
				}
				else
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923278) );
				}
			}

            string testProducer = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
            string testName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
            string testVersion = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923422)] as string;
            string testCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
            string testMonitoringID = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923434)] as string;
			if ( !string.IsNullOrEmpty ( testProducer ) )
			{
				if ( !ValueMatcher.IsMatch ( requestContext.UserAgent.Producer ?? string.Empty, testProducer ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923477), requestContext.UserAgent.Producer, testProducer ) );
			}
			if ( !string.IsNullOrEmpty ( testName ) )
			{
				if ( !ValueMatcher.IsMatch ( requestContext.UserAgent.Name ?? string.Empty, testName ) )
				{
					if ( !string.IsNullOrEmpty ( requestContext.UserAgent.Name ) &&
						requestContext.UserAgent.Name.Contains ( StringDecryptor.GetString(-1958922609) ) )
					{
						throw new TransmitterException ( StringDecryptor.GetString(-1958923536) );
					}
					else
					{
						throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
							StringDecryptor.GetString(-1958923733), requestContext.UserAgent.Name, testName ) );
					}
				}
			}
			if ( !string.IsNullOrEmpty ( testVersion ) )
			{
				if ( !ValueMatcher.IsMatch ( requestContext.UserAgent.Version ?? string.Empty, testVersion ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923796), requestContext.UserAgent.Version, testVersion ) );
			}
			if ( !string.IsNullOrEmpty ( testCertificate ) )
			{
				if ( !ValueMatcher.IsMatch ( requestContext.UserAgent.Certificate ?? string.Empty, testCertificate ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923849), requestContext.UserAgent.Certificate, testCertificate ) );
			}
			if ( !string.IsNullOrEmpty ( testMonitoringID ) )
			{
				if ( !ValueMatcher.IsMatch ( requestContext.MonitoringID ?? string.Empty, testMonitoringID ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923967), requestContext.MonitoringID, testMonitoringID ) );

			}

			// Set outgoing user agent name adjustments
			SetEncryptionMarkerInUsername(dumpOnly, requestContext);

			// Set outgoing document fix-up and restore information
			string oldestRequestId = SetRequestContextIdAndFixUp ( requestContext, xmlDoc, false );
			bool isMonthTotalMode = false;
			try
			{
				JobType job = null;
				SubstitutionType statChecking = null;
				SalaryDeclarationType substitution = null;
				JobDeclareMonthTotalType jobMonthTotal = null;
				MonthTotalDeclarationType substitutionMonthTotal = null;

				// Get salary data
				XmlNodeList salaryNodes = xmlDoc.GetElementsByTagName ( StringDecryptor.GetString(-1958924032), StringDecryptor.GetString(-1958930773) );
				if ( salaryNodes.Count == 0 )
				{
					salaryNodes = xmlDoc.GetElementsByTagName ( StringDecryptor.GetString(-1958924022), StringDecryptor.GetString(-1958930773) );
					if ( salaryNodes.Count == 0 )
						throw new TransmitterException(StringDecryptor.GetString(-1958924002));
					isMonthTotalMode = true;
				}
				XmlSerializer xs;
				if ( !dumpOnly )
				{
					using ( StringReader sr = new StringReader ( salaryNodes[0].OuterXml ) )
					{
						if ( isMonthTotalMode )
						{
							xs = new XmlSerializer ( typeof ( JobDeclareMonthTotalType ) );
							jobMonthTotal = (JobDeclareMonthTotalType) xs.Deserialize ( sr );
						}
						else
						{
							xs = new XmlSerializer ( typeof ( JobType ) );
							job = (JobType) xs.Deserialize ( sr );
						}
					}

					// Get statistic data
					XmlNodeList statCheckingNodes = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958924119), StringDecryptor.GetString(-1958930773));

					if ( statCheckingNodes.Count > 0 )
					{
						using ( StringReader sr = new StringReader ( statCheckingNodes[0].OuterXml ) )
						{
							xs =
								new XmlSerializer ( typeof ( SubstitutionType ) );
							statChecking =
								(SubstitutionType) xs.Deserialize ( sr );
						}
					}

					// Get declaration data
					if ( isMonthTotalMode )
					{
						XmlNodeList substitutionNodes = xmlDoc.GetElementsByTagName ( StringDecryptor.GetString(-1958924102), StringDecryptor.GetString(-1958930773) );
						if ( substitutionNodes.Count == 0 )
						{
							throw new TransmitterException ( StringDecryptor.GetString(-1958924138) );
						}
						using ( StringReader sr = new StringReader ( substitutionNodes[0].OuterXml ) )
						{
							xs =
								new XmlSerializer ( typeof ( MonthTotalDeclarationType ) );
							substitutionMonthTotal =
								(MonthTotalDeclarationType) xs.Deserialize ( sr );
						}
					}
					else
					{
						XmlNodeList substitutionNodes = xmlDoc.GetElementsByTagName ( StringDecryptor.GetString(-1958924251), StringDecryptor.GetString(-1958930773) );
						if ( substitutionNodes.Count == 0 )
						{
							throw new TransmitterException ( StringDecryptor.GetString(-1958924227) );
						}
						using ( StringReader sr = new StringReader ( substitutionNodes[0].OuterXml ) )
						{
							xs =
								new XmlSerializer ( typeof ( SalaryDeclarationType ) );
							substitution =
								(SalaryDeclarationType) xs.Deserialize ( sr );
						}
					}
				}

				// Set transmission date
				requestContext.TransmissionDate = transmissionDateUtc = DateTime.UtcNow;

				try
				{
					CheckState ( dumpOnly, m_encryption ? SecurityMode.Encryption : SecurityMode.Signing, messageSent, cryptedMessageSent, messageReceived );
					if ( dumpOnly )
					{
						SoapEnvelope message = new SoapEnvelope();
						if ( xmlDoc.DocumentElement != null )
						{
							XmlNode xnclonedCont = message.ImportNode( xmlDoc.DocumentElement, true );
							XmlElement body;
							body = message.CreateBody();
							body.AppendChild(xnclonedCont);
							message.Envelope.AppendChild ( body );
						    if (isMonthTotalMode)
						        message.Context.Addressing.Action =
						            (Microsoft.Web.Services3.Addressing.Action) StringDecryptor.GetString(-1958924348);
						    else
						        message.Context.Addressing.Action =
						            (Microsoft.Web.Services3.Addressing.Action) StringDecryptor.GetString(-1958924368);

                            message.Context.Addressing.To = new To(new Uri(StringDecryptor.GetString(-1958924392)));

                            XmlNamespaceManager nsMgr = new XmlNamespaceManager(message.NameTable);
						    nsMgr.AddNamespace(StringDecryptor.GetString(-1958930605), StringDecryptor.GetString(-1958930597));
						    nsMgr.AddNamespace(StringDecryptor.GetString(-1958930783), StringDecryptor.GetString(-1958930773));
						    XmlNode node = message.SelectSingleNode(StringDecryptor.GetString(-1958924430), nsMgr);
                            if (node != null)
                                node.InnerText = requestContext.UserAgent.Name;
                        }
						m_salaryDeclarationService.Pipeline.ProcessOutputMessage(message);
						if ( isMonthTotalMode )
						{
							result = CreateStateResult (StringDecryptor.GetString(-1958924512), transmissionDateUtc);
							ReportWriter.SaveReports (xmlDoc, result, null, ReportWriter.ReportKind.DeclareMonthTotalLocal, transmissionDateUtc, messageSent, null, null);
						}
						else
						{
							result = CreateStateResult(StringDecryptor.GetString(-1958924481), transmissionDateUtc);
							ReportWriter.SaveReports(xmlDoc, result, null, ReportWriter.ReportKind.DeclareSalaryLocal, transmissionDateUtc, messageSent, null, null);
						}
					}
					else
					{
						if ( isMonthTotalMode )
							result = ConvertObjectToXmlResult( StoreLastUserData( m_salaryDeclarationService.DeclareMonthTotal( requestContext, jobMonthTotal, statChecking, substitutionMonthTotal, out jobKey )));
						else
							result = ConvertObjectToXmlResult( StoreLastUserData ( m_salaryDeclarationService.DeclareSalary( requestContext, job, statChecking, substitution, out jobKey )));

						FixUpTransmitterAuthenticationPart ( m_salaryDeclarationService, messageReceived );
						ReportWriter.SaveReports(xmlDoc, result, null, isMonthTotalMode ? ReportWriter.ReportKind.DeclareMonthTotal : ReportWriter.ReportKind.DeclareSalary,
							transmissionDateUtc, messageSent, messageReceived, null);
						RememberLanguage ( requestContext.LanguageCode );
					}
				}
				catch ( Exception e )
				{
					ReportWriter.SaveReports(xmlDoc, null, null, dumpOnly ? ReportWriter.ReportKind.DeclareSalaryLocal : ReportWriter.ReportKind.DeclareSalary,
						transmissionDateUtc, messageSent, messageReceived, e);
					string exceptionDescriptionTextForUser;
					result = ConvertExceptionToXmlResult(dumpOnly ? StringDecryptor.GetString(-1958924481) : StringDecryptor.GetString(-1958929602), e, out exceptionDescriptionTextForUser);
					throw new TransmitterException(exceptionDescriptionTextForUser, e);
				}
			}
			finally
			{
				FixUpRequestIdInPayload ( oldestRequestId, xmlDoc );
			}
		}
        
		#endregion

		#region methods ITransmitter5GW end of cycle functions
		public void GetStatusFromDeclareSalary ( XmlDocument xmlDoc, string jobKey,
			out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished )
		{
			RequestContextType esData;
            ResetLastUserData ();
			if ( xmlDoc == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958924522));
			}
			messageSent = new XmlDocument {PreserveWhitespace = true};
		    messageReceived = new XmlDocument {PreserveWhitespace = true};
			plausibility = new XmlDocument();
			jobFinished = false;
			if ( jobKey == null || jobKey.Trim().Length == 0 )
			{
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958924573) );
			}
			XmlNodeList statusIdentifiers = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958923026), StringDecryptor.GetString(-1958930773));
			if ( statusIdentifiers == null || statusIdentifiers.Count == 0 )
			{
				throw new TransmitterException(StringDecryptor.GetString(-1958923067));
			}
			XmlSerializer esSerializer = new XmlSerializer ( typeof ( RequestContextType ) );
			using ( StringReader sr = new StringReader ( statusIdentifiers[0].OuterXml ) )
				esData = (RequestContextType) esSerializer.Deserialize ( sr );

			// Per-user or per-machine configuration
			if ( !m_licenseFileChecked )
			{
				m_licenseFileChecked = true;
				if ( m_licenseFilePathName != null )
					LoadLicenseFileInternal ();
				else
				{
					RegistryKey key;
					if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
						key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
					else
						key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
					if ( key != null )
					{
						string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
						if ( licenseFilePathName != null )
						{
							m_licenseFilePathName = licenseFilePathName;
							LoadLicenseFileInternal();
						}
					}
				}
			}
			if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
				LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
			{
			    string testUrl = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923125)] as string;
				if ( !string.IsNullOrEmpty ( testUrl ) && !ValueMatcher.IsMatch ( new Uri ( m_salaryDeclarationService.Url ).Host, testUrl ) )
				{
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923116), testUrl ) );
				}
			}
			else
			{
				if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired )
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923231) );
				}
				else
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923278) );
				}
			}
		    string testProducer = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
		    string testName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
		    string testVersion = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923422)] as string;
		    string testCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
		    string testMonitoringID = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923434)] as string;
		    if ( !string.IsNullOrEmpty ( testProducer ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Producer ?? string.Empty, testProducer ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923477), esData.UserAgent.Producer, testProducer ) );
			}
			if ( !string.IsNullOrEmpty ( testName ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Name ?? string.Empty, testName ) )
				{
					if ( !string.IsNullOrEmpty ( esData.UserAgent.Name ) &&
						esData.UserAgent.Name.Contains ( StringDecryptor.GetString(-1958922609) ) )
					{
						throw new TransmitterException ( StringDecryptor.GetString(-1958923536) );
					}
					else
					{
						throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
							StringDecryptor.GetString(-1958923733), esData.UserAgent.Name, testName ) );
					}
				}
			}
			if ( !string.IsNullOrEmpty ( testVersion ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Version ?? string.Empty, testVersion ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923796), esData.UserAgent.Version,	testVersion ) );
			}
			if ( !string.IsNullOrEmpty ( testCertificate ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Certificate ?? string.Empty, testCertificate ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923849), esData.UserAgent.Certificate, testCertificate ) );
			}
			if ( !string.IsNullOrEmpty( testMonitoringID ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.MonitoringID ?? string.Empty, testMonitoringID ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923967), esData.MonitoringID, testMonitoringID ) );

			}

			// Set outgoing user agent name adjustments
			SetEncryptionMarkerInUsername(false, esData);

			// Set outgoing document fix-up and restore information
			string oldestRequestId = SetRequestContextIdAndFixUp ( esData, xmlDoc, true );
			try
			{
			    bool isMonthTotalMode = false;
			    if (xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958924032), StringDecryptor.GetString(-1958930773)).Count == 0)
			    {
			        if(xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958924022), StringDecryptor.GetString(-1958930773)).Count == 0) 
						throw new TransmitterException(StringDecryptor.GetString(-1958924002));
			        isMonthTotalMode = true;
			    }

			    DateTime outgoingTransmissionTime = DateTime.UtcNow;
				esData.TransmissionDate = outgoingTransmissionTime;

				try
				{
					CheckState ( false, m_encryption ? SecurityMode.Encryption : SecurityMode.Signing, messageSent, null, messageReceived );

					if ( isMonthTotalMode )
					{
					    DeclareMonthTotalPlausibilityStateType status;
						result = ConvertObjectToXmlResult( StoreLastUserData( m_salaryDeclarationService.GetStatusFromDeclareMonthTotal( esData, jobKey, out status, out jobFinished )));
						plausibility = ConvertObjectToXmlResult( status );
					}
					else
					{
					    PlausibilityStateType state;
						result = ConvertObjectToXmlResult( StoreLastUserData( m_salaryDeclarationService.GetStatusFromDeclareSalary( esData, jobKey, out state, out jobFinished )));
						plausibility = ConvertObjectToXmlResult( state );
					}
					FixUpTransmitterAuthenticationPart ( m_salaryDeclarationService, messageReceived );
					ReportWriter.SaveReports(xmlDoc, result, plausibility,
						isMonthTotalMode ? ReportWriter.ReportKind.GetStatusFromDeclareMonthTotal : ReportWriter.ReportKind.GetStatusFromDeclareSalary,
						outgoingTransmissionTime, messageSent, messageReceived, null);
				}
				catch ( Exception e )
				{
					ReportWriter.SaveReports(xmlDoc, null, null,
						isMonthTotalMode ? ReportWriter.ReportKind.GetStatusFromDeclareMonthTotal : ReportWriter.ReportKind.GetStatusFromDeclareSalary,
						outgoingTransmissionTime, messageSent, messageReceived, e);
				    string exceptionDescriptionTextForUser;
				    result = ConvertExceptionToXmlResult( StringDecryptor.GetString(-1958929646), e, out exceptionDescriptionTextForUser);
					throw new TransmitterException (exceptionDescriptionTextForUser, e);
				}
			}
			finally
			{
				FixUpRequestIdInPayload ( oldestRequestId, xmlDoc );
			}
		}

		public void GetResultFromDeclareSalary ( XmlDocument xmlDoc, XmlDocument plausibility,
			string domainString, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument declareSalaryResult )
		{
			RequestContextType esData;
            ResetLastUserData ();
			if ( xmlDoc == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958924564));
			}
			if ( plausibility == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958924551));
			}
			messageSent = new XmlDocument {PreserveWhitespace = true};
		    messageReceived = new XmlDocument {PreserveWhitespace = true};
			declareSalaryResult = new XmlDocument();
			XmlNodeList loginCheck = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958923026), StringDecryptor.GetString(-1958930773));
			if ( loginCheck == null || loginCheck.Count == 0 )
			{
				throw new TransmitterException(StringDecryptor.GetString(-1958923067));
			}
			XmlSerializer esSerializer = new XmlSerializer ( typeof ( RequestContextType ) );
			using ( StringReader sr = new StringReader ( loginCheck[0].OuterXml ) )
				esData = (RequestContextType) esSerializer.Deserialize ( sr );

			// Per-user or per-machine configuration
			if ( !m_licenseFileChecked )
			{
				m_licenseFileChecked = true;
				if ( m_licenseFilePathName != null )
					LoadLicenseFileInternal ();
				else
				{
					RegistryKey key;
					if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
						key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
					else
						key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
					if ( key != null )
					{
						string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
						if ( licenseFilePathName != null )
						{
							m_licenseFilePathName = licenseFilePathName;
							LoadLicenseFileInternal ();
						}
					}
				}
			}
			if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
				LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
			{
			    string testUrl = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923125)] as string;
				if ( !string.IsNullOrEmpty ( testUrl ) && !ValueMatcher.IsMatch ( new Uri ( this.m_salaryDeclarationService.Url ).Host, testUrl ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923116), testUrl  ) );
			}
			else
			{
				if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired )
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923231) );
				}
				else
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923278) );
				}
			}
		    string testProducer = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
		    string testName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
		    string testVersion = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923422)] as string;
		    string testCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
		    string testMonitoringID = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923434)] as string;
			if ( !string.IsNullOrEmpty ( testProducer ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Producer ?? string.Empty, testProducer ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923477), esData.UserAgent.Producer, testProducer ) );
			}
			if ( !string.IsNullOrEmpty ( testName ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Name ?? string.Empty, testName ) )
				{
					if ( !string.IsNullOrEmpty ( esData.UserAgent.Name ) && esData.UserAgent.Name.Contains ( StringDecryptor.GetString(-1958922609) ) )
					{
						throw new TransmitterException ( StringDecryptor.GetString(-1958923536) );
					}
					else
					{
						throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
							StringDecryptor.GetString(-1958923733), esData.UserAgent.Name, testName ) );
					}
				}
			}
			if ( !string.IsNullOrEmpty ( testVersion ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Version ?? string.Empty, testVersion ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923796), esData.UserAgent.Version, testVersion ) );
			}
			if ( !string.IsNullOrEmpty ( testCertificate ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Certificate ?? string.Empty, testCertificate ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923849), esData.UserAgent.Certificate, testCertificate ) );
			}
			if ( !string.IsNullOrEmpty ( testMonitoringID ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.MonitoringID ?? string.Empty, testMonitoringID ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923967), esData.MonitoringID, testMonitoringID ) );

			}

			// Set outgoing user agent name adjustments
			SetEncryptionMarkerInUsername(false, esData);

			// Set outgoing document fix-up and restore information
			string oldestRequestId = SetRequestContextIdAndFixUp ( esData, xmlDoc, true );
			try
			{
			    bool isMonthTotalMode = false;
			    if (xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958924032), StringDecryptor.GetString(-1958930773)).Count == 0)
			    {
			        if (xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958924022), StringDecryptor.GetString(-1958930773)).Count == 0)
						throw new TransmitterException(StringDecryptor.GetString(-1958924002));
			        isMonthTotalMode = true;
			    }

			    DateTime outgoingTransmissionTime = DateTime.UtcNow;
				esData.TransmissionDate = outgoingTransmissionTime;

				try
				{
					CheckState ( false, m_encryption ? SecurityMode.Encryption : SecurityMode.Signing, messageSent, null, messageReceived );

					if ( isMonthTotalMode )
					{
						DeclareMonthTotalDomainIdentificationType declareMonthTotalDomainIdentificationType = new DeclareMonthTotalDomainIdentificationType {Item = FindDomainIdentificationType(xmlDoc, plausibility, true, domainString).Item};
					    DeclareMonthTotalSalaryResultType state;
						result = ConvertObjectToXmlResult( StoreLastUserData ( m_salaryDeclarationService.GetResultFromDeclareMonthTotal( esData, declareMonthTotalDomainIdentificationType, out state )));
						declareSalaryResult = ConvertObjectToXmlResult( state );
					}
					else
					{
					    SalaryResultType state;
						result = ConvertObjectToXmlResult( StoreLastUserData ( m_salaryDeclarationService.GetResultFromDeclareSalary( esData, FindDomainIdentificationType(xmlDoc, plausibility, false, domainString), out state )));
						declareSalaryResult = ConvertObjectToXmlResult( state );
					}
					FixUpTransmitterAuthenticationPart ( m_salaryDeclarationService, messageReceived );
					ReportWriter.SaveReports(xmlDoc, result, declareSalaryResult,
						isMonthTotalMode ? ReportWriter.ReportKind.GetResultFromDeclareMonthTotal : ReportWriter.ReportKind.GetResultFromDeclareSalary,
						outgoingTransmissionTime, messageSent, messageReceived, null);
				}
				catch ( Exception e )
				{
					ReportWriter.SaveReports(xmlDoc, null, null, ReportWriter.ReportKind.GetResultFromDeclareSalary, outgoingTransmissionTime, messageSent, messageReceived, e);
				    string exceptionDescriptionTextForUser;
				    result = ConvertExceptionToXmlResult( StringDecryptor.GetString(-1958929675), e, out exceptionDescriptionTextForUser);
					throw new TransmitterException(exceptionDescriptionTextForUser, e);
				}
			}
			finally
			{
				FixUpRequestIdInPayload ( oldestRequestId, xmlDoc );
			}
		}

		public void GetDialog( XmlDocument xmlDoc, XmlDocument plausibility, string domainString, out XmlDocument result,
			out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument getDialogResult )
		{
			RequestContextType esData;
            ResetLastUserData ();
			if ( xmlDoc == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958924606));
			}
			if ( plausibility == null )
			{
				throw new ArgumentNullException (StringDecryptor.GetString(-1958924593));
			}
			messageSent = new XmlDocument {PreserveWhitespace = true};
			messageReceived = new XmlDocument {PreserveWhitespace = true};
			getDialogResult = new XmlDocument();
			XmlNodeList loginCheck = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958923026), StringDecryptor.GetString(-1958930773));
			if ( loginCheck == null || loginCheck.Count == 0 )
			{
				throw new TransmitterException(StringDecryptor.GetString(-1958923067));
			}

			using ( StringReader sr = new StringReader ( loginCheck[0].OuterXml ) )
				esData = (RequestContextType)new XmlSerializer ( typeof ( RequestContextType ) ).Deserialize ( sr );

			// Per-user or per-machine configuration
			if ( !m_licenseFileChecked )
			{
				m_licenseFileChecked = true;
				if ( m_licenseFilePathName != null )
					LoadLicenseFileInternal ();
				else
				{
					RegistryKey key;
					if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
						key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
					else
						key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
					if ( key != null )
					{
						string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
						if ( licenseFilePathName != null )
						{
							m_licenseFilePathName = licenseFilePathName;
							LoadLicenseFileInternal ();
						}
					}
				}
			}
			if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
				LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
			{
			    string testUrl = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923125)] as string;
				if ( !string.IsNullOrEmpty ( testUrl ) && !ValueMatcher.IsMatch ( new Uri ( this.m_salaryDeclarationService.Url ).Host, testUrl ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923116), testUrl  ) );
			}
			else
			{
				if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired )
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923231) );
				}
				else
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923278) );
				}
			}
		    string testProducer = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
		    string testName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
		    string testVersion = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923422)] as string;
		    string testCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
		    string testMonitoringID = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923434)] as string;
			if ( !string.IsNullOrEmpty ( testProducer ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Producer ?? string.Empty, testProducer ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958923477), esData.UserAgent.Producer, testProducer ) );
			}
			if ( !string.IsNullOrEmpty ( testName ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Name ?? string.Empty, testName ) )
				{
					if ( !string.IsNullOrEmpty ( esData.UserAgent.Name ) && esData.UserAgent.Name.Contains ( StringDecryptor.GetString(-1958922609) ) )
					{
						throw new TransmitterException ( StringDecryptor.GetString(-1958923536) );
					}
					else
					{
						throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958923733), esData.UserAgent.Name, testName ) );
					}
				}
			}
			if ( !string.IsNullOrEmpty ( testVersion ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Version ?? string.Empty, testVersion ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958923796), esData.UserAgent.Version, testVersion ) );
			}
			if ( !string.IsNullOrEmpty ( testCertificate ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Certificate ?? string.Empty, testCertificate ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958923849), esData.UserAgent.Certificate, testCertificate ) );
			}
			if ( !string.IsNullOrEmpty ( testMonitoringID ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.MonitoringID ?? string.Empty, testMonitoringID ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture, StringDecryptor.GetString(-1958923967), esData.MonitoringID, testMonitoringID ) );

			}

			// Set outgoing user agent name adjustments
			SetEncryptionMarkerInUsername(false, esData);

			// Set outgoing document fix-up and restore information
			string oldestRequestId = SetRequestContextIdAndFixUp ( esData, xmlDoc, true );
			try
			{
				DateTime outgoingTransmissionTime = DateTime.UtcNow;
				esData.TransmissionDate = outgoingTransmissionTime;

				try
				{
					CheckState ( false, m_encryption ? SecurityMode.Encryption : SecurityMode.Signing, messageSent, null, messageReceived );

				    DialogType state;
					result = ConvertObjectToXmlResult( StoreLastUserData ( m_salaryDeclarationService.GetDialog( esData, FindDomainIdentificationType(xmlDoc, plausibility, false, domainString), out state )));
					getDialogResult = ConvertObjectToXmlResult( state );
					FixUpTransmitterAuthenticationPart ( m_salaryDeclarationService, messageReceived );
					ReportWriter.SaveReports(xmlDoc, result, getDialogResult, ReportWriter.ReportKind.GetDialog, outgoingTransmissionTime, messageSent, messageReceived, null);
				}
				catch ( Exception e )
				{
					ReportWriter.SaveReports(xmlDoc, null, null, ReportWriter.ReportKind.GetDialog, outgoingTransmissionTime, messageSent, messageReceived, e);
				    string exceptionDescriptionTextForUser;
				    result = ConvertExceptionToXmlResult( StringDecryptor.GetString(-1958929802), e, out exceptionDescriptionTextForUser);
					throw new TransmitterException(String.Format(CultureInfo.CurrentCulture, (exceptionDescriptionTextForUser.StartsWith(StringDecryptor.GetString(-1958929378)))? StringDecryptor.GetString(-1958929463): StringDecryptor.GetString(-1958929421), exceptionDescriptionTextForUser), e);
				}
			}
			finally
			{
				FixUpRequestIdInPayload ( oldestRequestId, xmlDoc );
			}
		}

        public void ReplyDialog ( XmlDocument xmlDoc, XmlDocument plausibility, string domainString, DialogMessageType[] messages, out XmlDocument result,
            out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument replyDialogResult )
        {
            RequestContextType esData;
            ResetLastUserData ();
            if ( xmlDoc == null )
            {
                throw new ArgumentNullException (StringDecryptor.GetString(-1958924584));
            }
            if ( plausibility == null )
            {
                throw new ArgumentNullException (StringDecryptor.GetString(-1958924635));
            }
            messageSent = new XmlDocument {PreserveWhitespace = true};
            messageReceived = new XmlDocument {PreserveWhitespace = true};
            replyDialogResult = new XmlDocument();
			XmlNodeList loginCheck = xmlDoc.GetElementsByTagName(StringDecryptor.GetString(-1958923026), StringDecryptor.GetString(-1958930773));
			if ( loginCheck == null || loginCheck.Count == 0 )
			{
				throw new TransmitterException(StringDecryptor.GetString(-1958923067));
			}
			using ( StringReader sr = new StringReader ( loginCheck[0].OuterXml ) )
				esData = (RequestContextType) new XmlSerializer( typeof( RequestContextType ) ).Deserialize ( sr );

			// Per-user or per-machine configuration
			if ( !m_licenseFileChecked )
			{
				m_licenseFileChecked = true;
				if ( m_licenseFilePathName != null )
					LoadLicenseFileInternal ();
				else
				{
					RegistryKey key;
					if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
						key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
					else
						key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
					if ( key != null )
					{
						string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
						if ( licenseFilePathName != null )
						{
							m_licenseFilePathName = licenseFilePathName;
							LoadLicenseFileInternal ();
						}
					}
				}
			}
			if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationMode ||
				LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
			{
			    string testUrl = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923125)] as string;
				if ( !string.IsNullOrEmpty ( testUrl ) && !ValueMatcher.IsMatch ( new Uri ( this.m_salaryDeclarationService.Url ).Host, testUrl ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923116), testUrl  ) );
			}
			else
			{
				if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.EvaluationExpired )
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923231) );
				}
				else
				{
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958923278) );
				}
			}
		    string testProducer = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932249)] as string;
		    string testName = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958932226)] as string;
		    string testVersion = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923422)] as string;
		    string testCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
		    string testMonitoringID = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923434)] as string;
			if ( !string.IsNullOrEmpty ( testProducer ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Producer ?? string.Empty, testProducer ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923477), esData.UserAgent.Producer, testProducer ) );
			}
			if ( !string.IsNullOrEmpty ( testName ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Name ?? string.Empty, testName ) )
				{
					if ( !string.IsNullOrEmpty ( esData.UserAgent.Name ) && esData.UserAgent.Name.Contains ( StringDecryptor.GetString(-1958922609) ) )
					{
						throw new TransmitterException ( StringDecryptor.GetString(-1958923536) );
					}
					else
					{
						throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
							StringDecryptor.GetString(-1958923733), esData.UserAgent.Name, testName ) );
					}
				}
			}
			if ( !string.IsNullOrEmpty ( testVersion ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Version ?? string.Empty, testVersion ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923796), esData.UserAgent.Version, testVersion ) );
			}
			if ( !string.IsNullOrEmpty ( testCertificate ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.UserAgent.Certificate ?? string.Empty, testCertificate ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923849), esData.UserAgent.Certificate, testCertificate ) );
			}
			if ( !string.IsNullOrEmpty ( testMonitoringID ) )
			{
				if ( !ValueMatcher.IsMatch ( esData.MonitoringID ?? string.Empty, testMonitoringID ) )
					throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
						StringDecryptor.GetString(-1958923967), esData.MonitoringID, testMonitoringID ) );

			}

			// Set outgoing user agent name adjustments
			SetEncryptionMarkerInUsername(false, esData);

			// Set outgoing document fix-up and restore information
			string oldestRequestId = SetRequestContextIdAndFixUp ( esData, xmlDoc, true );
			try
			{
				DateTime outgoingTransmissionTime = DateTime.UtcNow;
				esData.TransmissionDate = outgoingTransmissionTime;

				try
				{
					CheckState ( false, m_encryption ? SecurityMode.Encryption : SecurityMode.Signing, messageSent, null, messageReceived );

				    DialogType state;
					result = ConvertObjectToXmlResult( StoreLastUserData ( m_salaryDeclarationService.ReplyDialog( esData, FindDomainIdentificationType(xmlDoc, plausibility, false, domainString), messages, out state )));
					replyDialogResult = ConvertObjectToXmlResult( state );
					FixUpTransmitterAuthenticationPart ( m_salaryDeclarationService, messageReceived );
					ReportWriter.SaveReports(xmlDoc, result, replyDialogResult, ReportWriter.ReportKind.ReplyDialog, outgoingTransmissionTime, messageSent, messageReceived, null);
				}
				catch ( Exception e )
				{
					ReportWriter.SaveReports(xmlDoc, null, null, ReportWriter.ReportKind.ReplyDialog, outgoingTransmissionTime, messageSent, messageReceived, e);
				    string exceptionDescriptionTextForUser;
				    result = ConvertExceptionToXmlResult(StringDecryptor.GetString(-1958929850), e, out exceptionDescriptionTextForUser);
					throw new TransmitterException(String.Format(CultureInfo.CurrentCulture, (exceptionDescriptionTextForUser.StartsWith(StringDecryptor.GetString(-1958929378))) ? StringDecryptor.GetString(-1958929463) : StringDecryptor.GetString(-1958929421), exceptionDescriptionTextForUser), e);
				}
			}
			finally
			{
				FixUpRequestIdInPayload ( oldestRequestId, xmlDoc );
			}
		}

		public void ReplyDialog ( XmlDocument xmlDoc, XmlDocument plausibility, string domainString, XmlDocument messages, out XmlDocument result,
			out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument replyDialogResult )
		{
			ReplyDialog( xmlDoc, plausibility, domainString, ConvertDialogMessage(messages).DialogMessages,
				out result, out messageSent, out messageReceived, out replyDialogResult );
		}

        #endregion

        #region Other helpers

        public void InstallCertificates ( string rootCertificatePathName, string receiverCertificatePathName, string transmitterCertificatePathName,
            string password, bool perMachineConfiguration )
        {
            if ( string.IsNullOrEmpty ( rootCertificatePathName ) &&
                string.IsNullOrEmpty ( receiverCertificatePathName ) &&
                string.IsNullOrEmpty ( transmitterCertificatePathName ) )
                throw new ArgumentException ( StringDecryptor.GetString(-1958924626) );

            StoreLocation sl;
            RegistryKey key;
            if ( perMachineConfiguration )
            {
                sl = StoreLocation.LocalMachine;
                key = Registry.LocalMachine.CreateSubKey(GetMachineRegistryPath());
            }
            else
            {
                sl = StoreLocation.CurrentUser;
                key = Registry.CurrentUser.CreateSubKey(GetUserRegistryPath());
            }

            Registry.SetValue(GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), perMachineConfiguration ? 1 : 0, RegistryValueKind.DWord);

            // Root
            if ( !string.IsNullOrEmpty ( rootCertificatePathName ) )
            {
                bool foundCa = false;
                X509Certificate2 cert = new X509Certificate2 ( rootCertificatePathName );
                if ( cert.IssuerName.Name.Contains( StringDecryptor.GetString(-1958924710) ) )
                {
                    X509BasicConstraintsExtension ext;
                    foreach ( X509Extension extension in cert.Extensions )
                    {
                        ext = extension as X509BasicConstraintsExtension;
                        if ( ext != null && ext.CertificateAuthority )
                        {
                            foundCa = true;
                            break;
                        }
                    }
                }
                if ( !foundCa )
                    throw new TransmitterException ( StringDecryptor.GetString(-1958924755) );
                X509Store store = new X509Store ( StoreName.Root, sl );
                store.Open ( OpenFlags.ReadWrite );
                store.Add ( cert );
                store.Close();
                if ( key != null )
                {
                    if ( cert.Thumbprint != null )
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958924849), cert.Thumbprint, RegistryValueKind.String );
                        key.SetValue( StringDecryptor.GetString(-1958924881), X509FindType.FindByThumbprint );
                    }
                    else
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958924849), cert.SubjectName.Name, RegistryValueKind.String );
                        key.SetValue( StringDecryptor.GetString(-1958924881), X509FindType.FindBySubjectDistinguishedName);
                    }
                }
            }

            // Receiver
            if ( !string.IsNullOrEmpty ( receiverCertificatePathName ) )
            {
                bool noParent = false;
                X509Certificate2 cert = new X509Certificate2 ( receiverCertificatePathName );
                if ( cert.IssuerName.Name.Contains( StringDecryptor.GetString(-1958924710) ) && X509Util.SupportsDigitalSignature(cert) && !cert.HasPrivateKey )
                {
                    noParent = true;
                    X509BasicConstraintsExtension ext;
                    foreach ( X509Extension extension in cert.Extensions )
                    {
                        ext = extension as X509BasicConstraintsExtension;
                        if ( ext != null && ext.CertificateAuthority )
                        {
                            noParent = false;
                            break;
                        }
                    }
                }
                if ( !noParent )
                    throw new TransmitterException ( StringDecryptor.GetString(-1958924915) );

                // acquire per-user or per-machine configuration
                if ( !m_licenseFileChecked )
                {
                    m_licenseFileChecked = true;
                    if ( m_licenseFilePathName != null )
                        LoadLicenseFileInternal ();
                    else if ( key != null )
                    {
                        string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
                        if ( licenseFilePathName != null )
                        {
                            m_licenseFilePathName = licenseFilePathName;
                            LoadLicenseFileInternal ();
                        }
                    }
                }

                if ( LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed
                    && cert.SerialNumber != StringDecryptor.GetString(-1958925010) )
                {
                    throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958924999) );
                }

                X509Store store = new X509Store ( StoreName.TrustedPeople, sl );
                store.Open ( OpenFlags.ReadWrite );
                store.Add ( cert );
                store.Close();
                if ( key != null )
                {
                    if ( cert.Thumbprint != null )
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958925247), cert.Thumbprint, RegistryValueKind.String );
                        key.SetValue ( StringDecryptor.GetString(-1958925273), X509FindType.FindByThumbprint );
                    }
                    else
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958925247), cert.SubjectName.Name, RegistryValueKind.String );
                        key.SetValue ( StringDecryptor.GetString(-1958925273), X509FindType.FindBySubjectDistinguishedName );
                    }
                }
            }

            // Transmitter
            if ( !string.IsNullOrEmpty ( transmitterCertificatePathName ) )
            {
                bool noParent = false;
                X509Certificate2 cert = new X509Certificate2 ( transmitterCertificatePathName, password,
                    ( sl == StoreLocation.CurrentUser )
                        ? X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet
                        : X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet );
                if ( cert.IssuerName.Name.Contains( StringDecryptor.GetString(-1958924710) ) && X509Util.SupportsDigitalSignature(cert) && cert.HasPrivateKey )
                {
                    noParent = true;
                    X509BasicConstraintsExtension ext;
                    foreach ( X509Extension extension in cert.Extensions )
                    {
                        ext = extension as X509BasicConstraintsExtension;
                        if ( ext != null && ext.CertificateAuthority )
                        {
                            noParent = false;
                            break;
                        }
                    }
                }
                if ( !noParent )
                    throw new TransmitterException ( StringDecryptor.GetString(-1958925301) );

                // acquire per-user or per-machine configuration
                if ( !m_licenseFileChecked )
                {
                    m_licenseFileChecked = true;
                    if ( m_licenseFilePathName != null )
                        LoadLicenseFileInternal ();
                    else if ( key != null )
                    {
                        string licenseFilePathName = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
                        if ( licenseFilePathName != null )
                        {
                            m_licenseFilePathName = licenseFilePathName;
                            LoadLicenseFileInternal ();
                        }
                    }
                }

                if ( LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed
                    && cert.SerialNumber != StringDecryptor.GetString(-1958925391))
                {
                    throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958925384) );
                }

                X509Store store = new X509Store ( StoreName.My, sl );
                store.Open ( OpenFlags.ReadWrite );
                store.Add ( cert );
                store.Close();
                if ( key != null )
                {
                    if ( cert.Thumbprint != null )
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958925627), cert.Thumbprint, RegistryValueKind.String );
                        key.SetValue ( StringDecryptor.GetString(-1958925652), X509FindType.FindByThumbprint );
                    }
                    else
                    {
                        key.SetValue ( StringDecryptor.GetString(-1958925627), cert.SubjectName.Name, RegistryValueKind.String );
                        key.SetValue ( StringDecryptor.GetString(-1958925652), X509FindType.FindBySubjectDistinguishedName );
                    }
                }
            }
        }

        private static bool IsAdministrator()
        {
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            if ( id != null )
            {
                WindowsPrincipal principal = new WindowsPrincipal ( id );
                return principal.IsInRole ( WindowsBuiltInRole.Administrator );
            }
            return false;
        }

        #endregion

        #region Transmitter/Receiver Encryption policy helpers

        private void CheckState ( SecurityMode securityMode )
        {
            CheckState(false, securityMode, null, null, null, null, null, null, null);
        }

        private void CheckState ( bool dumpOnly, SecurityMode securityMode, XmlDocument messageSent, XmlDocument cryptedMessageSent, XmlDocument messageReceived )
        {
            CheckState(dumpOnly, securityMode, null, null, messageSent, null, null, messageReceived, cryptedMessageSent);
        }

		private void CheckState ( bool dumpOnly, SecurityMode securityMode, string outputDumpPath, Stream outputDumpStream, XmlDocument outputDocument,
			string inputCapturePath, Stream inputCaptureStream, XmlDocument inputDocument, XmlDocument cryptedOutputDocument )
		{
			RegistryKey key;
			Policy policy = new Policy();
            if (securityMode == SecurityMode.PINGSigning || securityMode == SecurityMode.PINGEncryption)
            {
                policy.Assertions.Add(new ClientOutputAssertion());
            }

		    SecurityOptions securityOptions;
		    EndpointProtectionRequirements protection;
		    StoreLocation storeLocation;
            string schemasPathName = m_schemasPathName;
            if (schemasPathName != null)
            {
                if (!Directory.Exists(schemasPathName))
                {
                    throw new IOException(String.Format(CultureInfo.CurrentCulture,
                        StringDecryptor.GetString(-1958932449), schemasPathName));
                }
                policy.Assertions.Add(new SchemaValidationAssertion(schemasPathName));
            }
            else
            {
                policy.Assertions.Add(new SchemaValidationAssertion());
            }
			bool dumpPolicy = false;
		    XmlDocument filterDocument = null;
			if ( outputDumpPath != null || outputDumpStream != null || outputDocument != null )
			{
				dumpPolicy = true;
				filterDocument = new XmlDocument();
			}
			if ( securityMode == SecurityMode.PINGSigning || securityMode == SecurityMode.PINGEncryption ||
			    securityMode == SecurityMode.Signing || securityMode == SecurityMode.Encryption )
			{
				// fetch user/machine settings
				if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
				{
					storeLocation = StoreLocation.LocalMachine;
					key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
				}
				else
				{
					storeLocation = StoreLocation.CurrentUser;
					key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
				}

				X509SecurityTokenManager tokenManager = (X509SecurityTokenManager)SecurityTokenManager.GetSecurityTokenManagerByTokenType(StringDecryptor.GetString(-1958902583));
				tokenManager.DefaultKeyAlgorithm = BrimeTra.Properties.Settings.GetInstance().DefaultKeyAlgorithm;
				tokenManager.DefaultSessionKeyAlgorithm = BrimeTra.Properties.Settings.GetInstance().DefaultSessionKeyAlgorithm;
				securityOptions = new SecurityOptions ( true );

				// setup client certificate
				if ( m_userCertificateProvider == null )
				{
					X509Store userStore = new X509Store(StoreName.My, storeLocation);
					userStore.Open(OpenFlags.ReadOnly);
					try
					{
						if ( m_userCertificateSearchString == null && key != null )
						{
							m_userCertificateSearchString = key.GetValue ( StringDecryptor.GetString(-1958925627) ) as string;
							object raw = key.GetValue ( StringDecryptor.GetString(-1958925652) );
							if ( raw != null && raw is X509FindType )
							{
                                X509FindType x509FindType = (X509FindType)raw;
                                m_userCertificateSearchMode = x509FindType;
							}
						}
						if ( m_userCertificateSearchString != null )
						{
							try
							{
								m_userCertificateProvider = new X509TokenProvider ( storeLocation, StoreName.My, m_userCertificateSearchString, m_userCertificateSearchMode );
								if ( m_userCertificateProvider != null )
								{
									X509SecurityToken userToken = m_userCertificateProvider.GetToken();
									if ( userToken != null )
									{
										X509Certificate2 cert = userToken.Certificate;
										if ( cert != null )
										{
											if ( !m_licenseFileChecked )
											{
												m_licenseFileChecked = true;
												if ( m_licenseFilePathName != null )
													LoadLicenseFileInternal ();
												else if ( key != null )
												{
                                                    string text = key.GetValue(StringDecryptor.GetString(-1958932199) ) as string;
													if ( text != null )
													{
														m_licenseFilePathName = text;
														LoadLicenseFileInternal ();
													}
												}
											}

											if ( LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed )
											{
												if ( cert.SerialNumber != StringDecryptor.GetString(-1958925391) )
													throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958925675) );
											}
											else
											{
                                                string licensedCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958923398)] as string;
												if ( !string.IsNullOrEmpty ( licensedCertificate ) )
												{
													if ( string.Compare ( cert.SerialNumber ?? string.Empty, licensedCertificate, true ) != 0 )
														throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
															StringDecryptor.GetString(-1958925866), cert.SerialNumber, licensedCertificate ) );
												}
											}
										}
									}
								}
							}
							catch ( Exception e )
							{
								if ( e is TransmitterLicenseException )
								{
									m_userCertificateProvider = null; // refused: checked again on the next call
									throw;
								}
								else
								{
									throw new TransmitterException ( String.Format ( CultureInfo.CurrentCulture,
										StringDecryptor.GetString(-1958925992), m_userCertificateSearchString, m_userCertificateSearchMode, e.Message ), e );
								}
							}
						}
						else
							throw new TransmitterException ( StringDecryptor.GetString(-1958926097) );
					}
					finally
					{
						userStore.Close();
					}
				}
				if ( m_userCertificateProvider == null )
					throw new TransmitterException ( StringDecryptor.GetString(-1958926172) );

				// setup service certificate
				if ( m_servicePublicCertificateProvider == null )
				{
				    X509Store serviceStore = new X509Store(StoreName.My, storeLocation);
					serviceStore.Open(OpenFlags.ReadOnly);
					try
					{
						if ( m_servicePublicCertificateSearchString == null && key != null )
						{
							m_servicePublicCertificateSearchString = key.GetValue ( StringDecryptor.GetString(-1958925247) ) as string;
							object raw = key.GetValue ( StringDecryptor.GetString(-1958925273) );
							if ( raw != null && raw is X509FindType )
							{
                                X509FindType x509FindType = (X509FindType)raw;
                                m_servicePublicCertificateSearchMode = x509FindType;
							}
						}
						if ( m_servicePublicCertificateSearchString != null )
						{
							try
							{
								m_servicePublicCertificateProvider = new X509TokenProvider ( storeLocation, StoreName.TrustedPeople, m_servicePublicCertificateSearchString, m_servicePublicCertificateSearchMode );
								if ( m_servicePublicCertificateProvider != null )
								{
								    X509SecurityToken serviceToken = m_servicePublicCertificateProvider.GetToken();
									if ( serviceToken != null )
									{
										X509Certificate2 cert = serviceToken.Certificate;
										if ( cert != null )
										{
											if ( !m_licenseFileChecked )
											{
												m_licenseFileChecked = true;
												if ( m_licenseFilePathName != null )
													LoadLicenseFileInternal ();
												else if ( key != null )
												{
                                                    string licenseFilePathName  = key.GetValue ( StringDecryptor.GetString(-1958932199) ) as string;
													if ( licenseFilePathName != null )
													{
														m_licenseFilePathName = licenseFilePathName;
														LoadLicenseFileInternal ();
													}
												}
											}

											if ( LicenseResourceLoader.GetLicense().LicenseStatus != LicenseStatus.Licensed )
											{
												if ( cert.SerialNumber != StringDecryptor.GetString(-1958925010) )
													throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958926228) );
											}
											else
											{
                                                string licensedCertificate = LicenseResourceLoader.GetLicense().LicenseInformation[StringDecryptor.GetString(-1958926416)] as string;
												if ( !string.IsNullOrEmpty ( licensedCertificate ) )
												{
													if ( string.Compare ( cert.SerialNumber ?? string.Empty, licensedCertificate, true ) != 0 )
														throw new TransmitterLicenseException ( String.Format ( CultureInfo.CurrentCulture,
															StringDecryptor.GetString(-1958926453), cert.SerialNumber, licensedCertificate ) );
												}
											}
										}
									}
								}
							}
							catch ( Exception e )
							{
								if ( e is TransmitterLicenseException )
								{
									m_servicePublicCertificateProvider = null; // refused: checked again on the next call
									throw;
								}
								else
								{
									throw new TransmitterException ( String.Format ( CultureInfo.CurrentCulture,
										StringDecryptor.GetString(-1958926584), m_servicePublicCertificateSearchString, m_servicePublicCertificateSearchMode, e.Message ), e );
								}
							}
						}
						else
							throw new TransmitterException ( StringDecryptor.GetString(-1958926630) );
					}
					finally
					{
						serviceStore.Close();
					}
				}
				if ( m_servicePublicCertificateProvider == null )
					throw new TransmitterException ( StringDecryptor.GetString(-1958926706) );

				securityOptions.ClientX509TokenProvider = m_userCertificateProvider;
				securityOptions.ServiceX509TokenProvider = m_servicePublicCertificateProvider;

				protection = securityOptions.Protection;
				protection.Request.SignatureOptions = SignatureOptions.IncludeAction | SignatureOptions.IncludeFaultTo |
					SignatureOptions.IncludeFrom | SignatureOptions.IncludeMessageId | SignatureOptions.IncludeReferenceProperties |
					SignatureOptions.IncludeRelatesTo | SignatureOptions.IncludeReplyTo | SignatureOptions.IncludeTo |
					SignatureOptions.IncludeReferenceParameters | SignatureOptions.IncludeTimestamp | SignatureOptions.IncludeSoapBody;
                protection.Request.EncryptBody = (securityMode == SecurityMode.Encryption || securityMode == SecurityMode.PINGEncryption);
				protection.Response.SignatureOptions = protection.Request.SignatureOptions;
				protection.Response.EncryptBody = protection.Request.EncryptBody;
				protection.Fault.SignatureOptions = SignatureOptions.IncludeNone;
				protection.Fault.EncryptBody = false;
				securityOptions.EstablishSecurityContext = false;

                securityOptions.RenewExpiredSecurityContext = false;
                securityOptions.RequireSignatureConfirmation = false;
                securityOptions.MessageProtectionOrder = MessageProtectionOrder.SignBeforeEncrypt;
                securityOptions.RequireDerivedKeys = false;
                if (dumpOnly)
                    securityOptions.TtlInSeconds = 1 * 60 * 60;
                else
                    securityOptions.TtlInSeconds = 300; // 5 min

                if (protection.Request.EncryptBody & dumpPolicy)
                    policy.Assertions.Add(new DocumentFilterAssertion(filterDocument));

                policy.Assertions.Add(securityOptions);
				policy.Assertions.Add ( new X509SecurityAssertion ( m_userCertificateProvider.GetToken(), true, protection.Response.EncryptBody ) );
			}
			if ( dumpPolicy )
				policy.Assertions.Add ( new ClientFilterAssertion ( filterDocument, outputDumpPath, outputDumpStream, outputDocument ) );
			if ( cryptedOutputDocument != null )
				policy.Assertions.Add ( new ClientFilterAssertion ( null, null, null, cryptedOutputDocument ) );

			if ( !dumpOnly )
			{
				if ( inputCapturePath != null || inputCaptureStream != null || inputDocument != null )
                    policy.Assertions.Add(new SoapCaptureAssertion(inputCapturePath, inputCaptureStream, inputDocument));
			}

            m_salaryDeclarationService.SetPolicy(policy);

			if ( !dumpOnly )
			{
				ServicePointManager.FindServicePoint(new Uri ( m_salaryDeclarationService.Url ));
				m_salaryDeclarationService.AllowAutoRedirect = true;
				m_salaryDeclarationService.EnableDecompression = true;
			}
		}

		private X509Certificate2 GetTransmitterCertificate()
		{
			if ( m_userCertificateProvider == null )
			{
                StoreLocation storeLocation;
				RegistryKey key;
				if ( Convert.ToInt32 ( Registry.GetValue ( GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0 ) ) > 0 )
				{
					storeLocation = StoreLocation.LocalMachine;
					key = Registry.LocalMachine.OpenSubKey ( GetMachineRegistryPath() );
				}
				else
				{
					storeLocation = StoreLocation.CurrentUser;
					key = Registry.CurrentUser.OpenSubKey ( GetUserRegistryPath() );
				}

                X509Store certificateStore = new X509Store(StoreName.My, storeLocation);
                certificateStore.Open(OpenFlags.ReadOnly);
				try
				{
					if ( m_userCertificateSearchString == null && key != null )
					{
						m_userCertificateSearchString = key.GetValue ( StringDecryptor.GetString(-1958925627) ) as string;
						object searchModeValue = key.GetValue ( StringDecryptor.GetString(-1958925652) );
						if ( searchModeValue != null && searchModeValue is X509FindType )
						{
                            X509FindType x509FindType = (X509FindType)searchModeValue;
                            m_userCertificateSearchMode = x509FindType;
						}
					}
					if ( m_userCertificateSearchString != null )
					{
						try
						{
							m_userCertificateProvider = new X509TokenProvider ( storeLocation, StoreName.My, m_userCertificateSearchString, m_userCertificateSearchMode );
                        }
						catch ( Exception e )
						{
							throw new TransmitterException ( String.Format ( CultureInfo.CurrentCulture,
                                StringDecryptor.GetString(-1958925992), m_userCertificateSearchString, m_userCertificateSearchMode, e.Message ), e );
						}
					}
					else
						throw new TransmitterException ( StringDecryptor.GetString(-1958926097) );
				}
				finally
				{
					certificateStore.Close();
				}
			}
			if ( m_userCertificateProvider == null )
				throw new TransmitterException ( StringDecryptor.GetString(-1958926172) );

			X509SecurityToken x509SecurityToken = m_userCertificateProvider.GetToken();
			if ( x509SecurityToken == null )
				throw new TransmitterException ( StringDecryptor.GetString(-1958926762) );

			X509Certificate2 cert = x509SecurityToken.Certificate;
			if ( cert == null )
				throw new TransmitterException ( StringDecryptor.GetString(-1958926834) );

			return cert;
		}

        private static XmlElement RenameXmlElement(XmlElement element, string newElementName)
        {
            XmlElement newElement = element.OwnerDocument.CreateElement(newElementName);

            while (element.HasChildNodes)
                newElement.AppendChild(element.FirstChild);

            XmlAttributeCollection attributeCollection = element.Attributes;

            while (attributeCollection.Count > 0)
                newElement.Attributes.Append(attributeCollection[0]);

            XmlNode parent = element.ParentNode;

            if (element.OwnerDocument.DocumentElement == element) // special case
            {
                parent.RemoveChild(element);
                parent.AppendChild(newElement);
            }
            else
            {
                parent.InsertBefore(newElement, element);
                parent.RemoveChild(element);
            }

            return newElement;
        }

        private static XmlDocument ConvertObjectToXmlResult ( object obj )
        {
            Type type = obj.GetType();
            XmlDocument xmlDoc = new XmlDocument();
            XPathNavigator xpathNav = xmlDoc.CreateNavigator();
            if ( xpathNav != null )
            {
                using ( XmlWriter writer = xpathNav.AppendChild() )
                {
                    XmlSerializer serializer = new XmlSerializer ( type );
                    serializer.Serialize ( writer, obj );
                }
            }
            return xmlDoc;
        }

        private static XmlDocument CreateStateResult(string operationName, DateTime submitMoment)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XPathNavigator xpathNav = xmlDoc.CreateNavigator();
            if (xpathNav != null)
            {
                using (XmlWriter xw = xpathNav.AppendChild())
                {
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926905));
                    xw.WriteStartElement(operationName);
                    xw.WriteStartAttribute(StringDecryptor.GetString(-1958926890));
                    xw.WriteString(submitMoment.ToString(StringDecryptor.GetString(-1958926938), CultureInfo.InvariantCulture));
                    xw.WriteEndAttribute();
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926969));
                    xw.WriteString(StringDecryptor.GetString(-1958926958));
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }
            }
            return xmlDoc;

        }

        private static XmlDocument ConvertExceptionToXmlResult(string operationName, Exception exceptionToConvert, out string description)
        {
            description = exceptionToConvert.Message;

            XmlDocument xmlDoc = new XmlDocument();
            XPathNavigator xpathNav = xmlDoc.CreateNavigator();
            if (xpathNav != null)
            {
                using (XmlWriter xw = xpathNav.AppendChild())
                {
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926905));
                    xw.WriteStartElement(operationName);
                    xw.WriteStartAttribute(StringDecryptor.GetString(-1958926890));
                    xw.WriteString(DateTime.UtcNow.ToString(StringDecryptor.GetString(-1958926938), CultureInfo.InvariantCulture));
                    xw.WriteEndAttribute();
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926969));
                    xw.WriteString(StringDecryptor.GetString(-1958927008));
                    xw.WriteEndElement();
                    xw.WriteStartElement(StringDecryptor.GetString(-1958909650));
                    AnalyzeExceptionChain(xw, exceptionToConvert, out description);
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }
            }
            return xmlDoc;

        }

        private static void AnalyzeExceptionChain(XmlWriter xw, Exception exceptionToConvert, out string description)
        {
            description = exceptionToConvert.Message;
            try
            {
                SoapException soapException = exceptionToConvert as SoapException;
                if (soapException != null)
                {
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926994));
                    xw.WriteString(exceptionToConvert.GetType().Name);
                    xw.WriteEndElement();

                    xw.WriteStartElement(StringDecryptor.GetString(-1958927038));
                    if (!string.IsNullOrEmpty(soapException.Actor))
                    {
                        xw.WriteStartElement(StringDecryptor.GetString(-1958927009));
                        xw.WriteString(soapException.Actor);
                        xw.WriteEndElement();
                    }

                    string text = exceptionToConvert.Message;
                    if (soapException.Detail != null)
                    {
                        if (soapException.Detail.HasChildNodes)
                        {
                            XPathNavigator navigator = soapException.Detail.CreateNavigator();
                            if (navigator != null)
                            {
                                XmlNamespaceManager nsMgr = new XmlNamespaceManager(navigator.NameTable);
                                nsMgr.AddNamespace(StringDecryptor.GetString(-1958930605), StringDecryptor.GetString(-1958930597));
                                nsMgr.AddNamespace(StringDecryptor.GetString(-1958930783), StringDecryptor.GetString(-1958930773));

                                XPathNavigator statementNav = navigator.SelectSingleNode(StringDecryptor.GetString(-1958927061), nsMgr);
                                if (statementNav != null)
                                    text = statementNav.Value.Trim();
                                bool extranewline = false;
                                statementNav = navigator.SelectSingleNode(StringDecryptor.GetString(-1958927095), nsMgr);
                                if (statementNav != null && statementNav.Value.Trim().Length > 0)
                                {
                                    extranewline = true;
                                    text = text + StringDecryptor.GetString(-1958927164) + statementNav.Value.Trim() + StringDecryptor.GetString(-1958879553);
                                }
                                statementNav = navigator.SelectSingleNode(StringDecryptor.GetString(-1958927154), nsMgr);
                                if (statementNav != null && statementNav.Value.Trim().Length > 0)
                                {
                                    if (extranewline)
                                        text += StringDecryptor.GetString(-1958894028) + statementNav.Value.Trim();
                                    else
                                    {
                                        extranewline = true;
                                        text += StringDecryptor.GetString(-1958898557) + statementNav.Value.Trim();
                                    }
                                }
                                statementNav = navigator.SelectSingleNode(StringDecryptor.GetString(-1958927218), nsMgr);
                                if (statementNav != null && statementNav.Value.Trim().Length > 0)
                                {
                                    if (extranewline)
                                        text += StringDecryptor.GetString(-1958894028) + statementNav.Value.Trim();
                                    else
                                    {
                                        extranewline = true;
                                        text += StringDecryptor.GetString(-1958898557) + statementNav.Value.Trim();
                                    }
                                }
                            }
                        }
                    }
                    description = text;

                    xw.WriteStartElement(StringDecryptor.GetString(-1958930553));
                    xw.WriteString(text);
                    xw.WriteEndElement();

                    if (soapException.Detail != null && soapException.Detail.HasChildNodes)
                    {
                        XPathNavigator appendNode = soapException.Detail.CreateNavigator();
                        if (appendNode != null)
                            xw.WriteNode(appendNode, true);
                    }
                    if (soapException.Data != null)
                    {
                        foreach (object key in soapException.Data.Keys)
                        {
                            xw.WriteStartElement(key is string ? key as string : key.ToString());
                            xw.WriteString(soapException.Data[key] is string ? soapException.Data[key] as string : soapException.Data[key].ToString());
                            xw.WriteEndElement();
                        }
                    }
                    xw.WriteEndElement();
                }
                else
                {
                    xw.WriteStartElement(StringDecryptor.GetString(-1958926994));
                    xw.WriteString(exceptionToConvert.GetType().Name);
                    xw.WriteEndElement();

                    xw.WriteStartElement(StringDecryptor.GetString(-1958927038));
                    xw.WriteStartElement(StringDecryptor.GetString(-1958930553));
                    if (exceptionToConvert is ResponseProcessingException)
                    {
                        if (exceptionToConvert.Message.StartsWith(StringDecryptor.GetString(-1958877803)) && (exceptionToConvert.InnerException != null))
                        {
                            description = exceptionToConvert.InnerException.Message.Trim();
                            if (!description.EndsWith(StringDecryptor.GetString(-1958879569)) && !description.EndsWith(StringDecryptor.GetString(-1958932052)) && !description.EndsWith(StringDecryptor.GetString(-1958932044)))
                                description = description + StringDecryptor.GetString(-1958879569);
                        }
                        else
                            description = (exceptionToConvert.InnerException != null) ? (exceptionToConvert.Message.Trim() + StringDecryptor.GetString(-1958932036) + exceptionToConvert.InnerException.Message.Trim() + StringDecryptor.GetString(-1958879553)) : exceptionToConvert.Message.Trim();
                    }
                    else if (exceptionToConvert is XmlSchemaValidationException)
                        description = (exceptionToConvert.InnerException != null) ? (exceptionToConvert.Message.Trim() + StringDecryptor.GetString(-1958932036) + exceptionToConvert.InnerException.Message.Trim() + StringDecryptor.GetString(-1958879553)) : exceptionToConvert.Message.Trim();
                    else
                        description = (exceptionToConvert.InnerException != null) ? (exceptionToConvert.Message.Trim() + StringDecryptor.GetString(-1958932036) + exceptionToConvert.InnerException.Message.Trim() + StringDecryptor.GetString(-1958879553)) : exceptionToConvert.Message.Trim();
                    xw.WriteString(description);
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }
            }
            catch
            {
                // ignored
            }
            description = description.Replace('\r', ' ');
            description = description.Replace('\n',' ');
            description = description.Replace ( '\t', ' ' );
            description = description.Replace ( StringDecryptor.GetString(-1958927286), StringDecryptor.GetString(-1958894028) );
            description = description.Replace ( StringDecryptor.GetString(-1958927286), StringDecryptor.GetString(-1958894028) );
            description = description.Replace ( StringDecryptor.GetString(-1958927286), StringDecryptor.GetString(-1958894028) );
        }

        public void File2FileDeclareSalaryGW(int gatewayType,
            string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile,
            out string jobKey, out DateTime transmissionDateUtc)
        {
            if (!m_licenseFileChecked)
            {
                m_licenseFileChecked = true;
                if (m_licenseFilePathName != null)
                {
                    LoadLicenseFileInternal();
                }
                else
                {
                    RegistryKey licenseKey;
                    if (Convert.ToInt32(Registry.GetValue(GetRegistryFlagPath(), StringDecryptor.GetString(-1958931374), 0)) > 0)
                    {
                        licenseKey = Registry.LocalMachine.OpenSubKey(GetMachineRegistryPath());
                    }
                    else
                    {
                        licenseKey = Registry.CurrentUser.OpenSubKey(GetUserRegistryPath());
                    }
                    if (licenseKey != null)
                    {
                        string licenseFilePathName = licenseKey.GetValue(StringDecryptor.GetString(-1958932199)) as string;
                        if (licenseFilePathName != null)
                        {
                            m_licenseFilePathName = licenseFilePathName;
                            LoadLicenseFileInternal();
                        }
                    }
                }
            }
            if ( LicenseResourceLoader.GetLicense().LicenseStatus == LicenseStatus.Licensed )
            {
                string conversationTypeMask = LicenseResourceLoader.GetLicense().LicenseInformation [ StringDecryptor.GetString(-1958927275) ] as string;
                if (string.IsNullOrEmpty(conversationTypeMask) || gatewayType < 0 || gatewayType > 1 )
					throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958927325) );

                if ( conversationTypeMask != StringDecryptor.GetString(-1958927394) )
                {
                    switch ( gatewayType )
                    {
                        case 0:
                            if ( conversationTypeMask != StringDecryptor.GetString(-1958927448) )
                                throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958927432) );
                            break;
                        case 1:
                            if ( conversationTypeMask != StringDecryptor.GetString(-1958927616) )
                                throw new TransmitterLicenseException ( StringDecryptor.GetString(-1958927597) );
                            break;
                    }
                }
            }

            File2FileDeclareSalary(sourceFilePathName,
                    resultFile, messageSentFile, messageReceivedFile, out jobKey, out transmissionDateUtc);

		}

		public void File2FileDeclareSalary(string sourceFilePathName,
			string resultFile, string messageSentFile, string messageReceivedFile,
			out string jobKey, out DateTime transmissionDateUtc)
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927775) );
			else
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load ( sourceFilePathName );
				XmlDocument result = null;
				XmlDocument messageSent = null;
				XmlDocument messageReceived = null;
				try
				{
					DeclareSalary(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
				}
				finally
				{
					if (result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                        XmlDocumentExtensions.SaveToFile (result, resultFile);
					if (messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageSentFile))
                        XmlDocumentExtensions.SaveToFile (messageSent, messageSentFile);
					if (messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageReceivedFile))
                        XmlDocumentExtensions.SaveToFile (messageReceived, messageReceivedFile);
                }
			}
		}

		public void File2FileDeclareSalaryLocal ( string sourceFilePathName,
			string resultFile, string messageCreatedAndCryptedFile, string messageCreatedFile, out DateTime creationDateUtc )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927766));
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument result = null;
			XmlDocument messageSent = null;
			XmlDocument messageReceived = null;
			try
			{
				DeclareSalaryLocal ( xmlDoc, out result, out messageSent, out messageReceived, out creationDateUtc );
			}
			finally
			{
				if ( result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                    XmlDocumentExtensions.SaveToFile (result, resultFile);
				if ( messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageCreatedAndCryptedFile))
                    XmlDocumentExtensions.SaveToFile (messageSent, messageCreatedAndCryptedFile);
				if ( messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageCreatedFile))
                    XmlDocumentExtensions.SaveToFile (messageReceived, messageCreatedFile);
            }
		}

		public void File2FileGetStatusFromDeclareSalary ( string sourceFilePathName , string jobKey,
			string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927753));
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument result = null;
			XmlDocument messageSent = null;
			XmlDocument messageReceived = null;
			XmlDocument plausibility = null;
			try
			{
				GetStatusFromDeclareSalary ( xmlDoc, jobKey, out result, out messageSent, out messageReceived, out plausibility, out jobFinished );
			}
			finally
			{
				if ( result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                    XmlDocumentExtensions.SaveToFile (result, resultFile);
				if ( messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageSentFile))
                    XmlDocumentExtensions.SaveToFile (messageSent, messageSentFile);
				if ( messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageReceivedFile))
                    XmlDocumentExtensions.SaveToFile (messageReceived, messageReceivedFile);
				if ( plausibility != null && plausibility.DocumentElement != null && !string.IsNullOrEmpty (plausibilityFile))
                    XmlDocumentExtensions.SaveToFile (plausibility, plausibilityFile);
            }
		}

		public void File2FileGetResultFromDeclareSalary ( string sourceFilePathName , string plausibilityPathName, string domainString,
			string resultFile, string messageSentFile, string messageReceivedFile, string declareSalaryResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927808));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927795) );
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument result = null;
			XmlDocument messageSent = null;
			XmlDocument messageReceived = null;
			XmlDocument declareSalaryResult = null;
			try
			{
				GetResultFromDeclareSalary ( xmlDoc, plausibility, domainString, out result, out messageSent, out messageReceived, out declareSalaryResult );
			}
			finally
			{
				if ( result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                    XmlDocumentExtensions.SaveToFile (result, resultFile);
				if ( messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageSentFile))
                    XmlDocumentExtensions.SaveToFile (messageSent, messageSentFile);
				if ( messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageReceivedFile))
                    XmlDocumentExtensions.SaveToFile (messageReceived, messageReceivedFile);
				if ( declareSalaryResult != null && declareSalaryResult.DocumentElement != null && !string.IsNullOrEmpty (declareSalaryResultFile))
                    XmlDocumentExtensions.SaveToFile (declareSalaryResult, declareSalaryResultFile);
            }
		}

		public void File2FileGetDialog ( string sourceFilePathName , string plausibilityPathName, string domainString,
			string resultFile, string messageSentFile, string messageReceivedFile, string getDialogResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927786));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927837) );
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument result = null;
			XmlDocument messageSent = null;
			XmlDocument messageReceived = null;
			XmlDocument getDialogResult = null;
			try
			{
				GetDialog ( xmlDoc, plausibility, domainString, out result, out messageSent, out messageReceived, out getDialogResult );
			}
			finally
			{
				if ( result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                    XmlDocumentExtensions.SaveToFile (result, resultFile);
				if ( messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageSentFile))
                    XmlDocumentExtensions.SaveToFile (messageSent, messageSentFile);
				if ( messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageReceivedFile))
                    XmlDocumentExtensions.SaveToFile (messageReceived, messageReceivedFile);
				if ( getDialogResult != null && getDialogResult.DocumentElement != null && !string.IsNullOrEmpty (getDialogResultFile))
                    XmlDocumentExtensions.SaveToFile (getDialogResult, getDialogResultFile);
            }
		}

		public void File2FileReplyDialog ( string sourceFilePathName , string plausibilityPathName, string domainString, string messagesFile,
			string resultFile, string messageSentFile, string messageReceivedFile, string replyDialogResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927828));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927815) );
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument messages = new XmlDocument();
			messages.Load ( messagesFile );
			XmlDocument result = null;
			XmlDocument messageSent = null;
			XmlDocument messageReceived = null;
			XmlDocument replyDialogResult = null;
			try
			{
				ReplyDialog ( xmlDoc, plausibility, domainString, messages, out result, out messageSent, out messageReceived, out replyDialogResult );
			}
			finally
			{
				if ( result != null && result.DocumentElement != null && !string.IsNullOrEmpty (resultFile))
                    XmlDocumentExtensions.SaveToFile (result, resultFile);
				if ( messageSent != null && messageSent.DocumentElement != null && !string.IsNullOrEmpty (messageSentFile))
                    XmlDocumentExtensions.SaveToFile (messageSent, messageSentFile);
				if ( messageReceived != null && messageReceived.DocumentElement != null && !string.IsNullOrEmpty (messageReceivedFile))
                    XmlDocumentExtensions.SaveToFile (messageReceived, messageReceivedFile);
				if ( replyDialogResult != null && replyDialogResult.DocumentElement != null && !string.IsNullOrEmpty (replyDialogResultFile))
                    XmlDocumentExtensions.SaveToFile (replyDialogResult, replyDialogResultFile);
            }
		}

		public void File2StringDeclareSalaryLocal ( string sourceFilePathName,
			out string result, out string messageCreatedAndCrypted, out string messageCreated, out DateTime creationDateUtc )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927870) );
			result = string.Empty;
			messageCreated = string.Empty;
			messageCreatedAndCrypted = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			try
			{
				DeclareSalaryLocal ( xmlDoc, out resultDoc, out messageSentDoc, out messageReceivedDoc, out creationDateUtc );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageCreatedAndCrypted = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageCreated = ToXmlString ( messageReceivedDoc );
			}
		}

		public void File2StringDeclareSalary ( string sourceFilePathName  ,
			out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927857));
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			try
			{
				DeclareSalary ( xmlDoc, out resultDoc, out messageSentDoc, out messageReceivedDoc, out jobKey, out transmissionDateUtc );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageSent = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageReceived = ToXmlString ( messageReceivedDoc );
			}
		}

		public void File2StringGetStatusFromDeclareSalary ( string sourceFilePathName , string jobKey,
			out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927848));
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			plausibility = string.Empty;
			jobFinished = false;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			XmlDocument plausibilityDoc = null;
			try
			{
				GetStatusFromDeclareSalary ( xmlDoc, jobKey, out resultDoc, out messageSentDoc, out messageReceivedDoc, out plausibilityDoc, out jobFinished );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageSent = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageReceived = ToXmlString ( messageReceivedDoc );
				if ( plausibilityDoc != null && plausibilityDoc.DocumentElement != null )
					plausibility = ToXmlString ( plausibilityDoc );
			}
		}

		public void File2StringGetResultFromDeclareSalary ( string sourceFilePathName , string plausibilityPathName, string domainString,
			out string result, out string messageSent, out string messageReceived, out string declareSalaryResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927899));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927890) );
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			declareSalaryResultFile = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			XmlDocument declareSalaryResultDoc = null;
			try
			{
				GetResultFromDeclareSalary ( xmlDoc, plausibility, domainString, out resultDoc, out messageSentDoc, out messageReceivedDoc, out declareSalaryResultDoc );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageSent = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageReceived = ToXmlString ( messageReceivedDoc );
				if ( declareSalaryResultDoc != null && declareSalaryResultDoc.DocumentElement != null )
					declareSalaryResultFile = ToXmlString ( declareSalaryResultDoc );
			}
		}

		public void File2StringGetDialog ( string sourceFilePathName , string plausibilityPathName, string domainString,
			out string result, out string messageSent, out string messageReceived, out string getDialogResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927877));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927932) );
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			getDialogResultFile = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			XmlDocument getDialogResult = null;
			try
			{
				GetDialog ( xmlDoc, plausibility, domainString, out resultDoc, out messageSentDoc, out messageReceivedDoc, out getDialogResult );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageSent = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageReceived = ToXmlString ( messageReceivedDoc );
				if ( getDialogResult != null && getDialogResult.DocumentElement != null )
					getDialogResultFile = ToXmlString ( getDialogResult );
			}
		}

		public void File2StringReplyDialog ( string sourceFilePathName , string plausibilityPathName, string domainString, string messagesFile,
			out string result, out string messageSent, out string messageReceived, out string getDialogResultFile )
		{
			if ( sourceFilePathName == null )
				throw new ArgumentNullException (StringDecryptor.GetString(-1958927919));
			if ( plausibilityPathName == null )
				throw new ArgumentNullException ( StringDecryptor.GetString(-1958927910) );
			result = string.Empty;
			messageSent = string.Empty;
			messageReceived = string.Empty;
			getDialogResultFile = string.Empty;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load ( sourceFilePathName );
			XmlDocument plausibility = new XmlDocument();
			plausibility.Load ( plausibilityPathName );
			XmlDocument messages = new XmlDocument();
			messages.Load ( messagesFile );
			XmlDocument resultDoc = null;
			XmlDocument messageSentDoc = null;
			XmlDocument messageReceivedDoc = null;
			XmlDocument replyDialogResult = null;
			try
			{
				ReplyDialog ( xmlDoc, plausibility, domainString, messages, out resultDoc, out messageSentDoc, out messageReceivedDoc, out replyDialogResult );
			}
			finally
			{
				if ( resultDoc != null && resultDoc.DocumentElement != null )
					result = ToXmlString ( resultDoc );
				if ( messageSentDoc != null && messageSentDoc.DocumentElement != null )
					messageSent = ToXmlString ( messageSentDoc );
				if ( messageReceivedDoc != null && messageReceivedDoc.DocumentElement != null )
					messageReceived = ToXmlString ( messageReceivedDoc );
				if ( replyDialogResult != null && replyDialogResult.DocumentElement != null )
					getDialogResultFile = ToXmlString ( replyDialogResult );
			}
		}

		#endregion
	}
}
