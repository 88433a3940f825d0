/*
 * Declares the members a COM client calls to configure a transmitter, check that the service can
 * be reached, submit salary declarations, follow them up and install certificates. The setters
 * come first and take plain strings, ints and bools. The declaration members then come in three
 * families that differ in how data is passed: XmlDocument objects, file paths for both the source
 * and every output, or a source path with the outputs returned as out strings. The interface is
 * dual and has a fixed Guid, so inserting, removing or reordering members changes the layout that
 * existing COM clients bind to; new members belong at the end.
 */
using System;
using System.Xml;
using BrimeTra.BrireLioSvc;

namespace BrimeTra
{
	/// <summary>
	/// Interface for the Transmitter library, (poorly) designed to be exposed to COM
	/// Documentation can be found in the Programm Guide
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("c7443b80-54b1-46fb-847f-ded8e8caa927")]
	public interface ITransmitter5
	{
		// ****************
		// * Konfiguration
		// ****************

		void LoadLicenseFile(string licensePathName);
		void SetUrl(string url);
		void SetCredentials(string userName, string password);

		/// <summary>
		/// The proxy is set without or with credentials through two separate members rather than
		/// one member with optional arguments; nothing in the signature limits the int port to a
		/// valid range.
		/// </summary>
		void SetHttpProxy(string host, int port);
		void SetHttpProxyWithCredentials(string host, int port, string proxyUserName, string proxyPassword);

		void SetEncryption(bool encryptTransmissions);
		/// <summary>
		/// Receiver and transmitter certificates are found by a search string whose meaning depends
		/// on the CertificateSearchMode type nested in Transmitter5.
		/// </summary>
		void SetReceiverCertificate(string certificateSearchString, Transmitter5.CertificateSearchMode certificateSearchMode);
		void SetTransmitterCertificate(string certificateSearchString, Transmitter5.CertificateSearchMode certificateSearchMode);
		void SetSchemasLocation(string schemasPathName);

		// ****************
		// * Ping
		// ****************

		void Ping(string appVersion, string monitoringID, out DateTime serverTime);
		/// <summary>
		/// Mirrors Ping but returns the server time as a string and takes an extra lcid argument.
		/// </summary>
		void PingString(string appVersion, string monitoringID, out string serverTime, int lcid);

		// ******************************
		// * Interoperability-Services
		// ******************************

		void CheckInteroperability(string appVersion, string monitoringID);

		/// <summary>
		/// Besides appVersion and monitoringID, this sends two Decimal operands and gets back
		/// addition and subtraction results plus the server time; constString is passed by ref, so
		/// the caller's variable can be overwritten on return.
		/// </summary>
		void CheckInteroperabilityWithOperands(
			string appVersion,
			string monitoringID,
			Decimal firstOperand,
			Decimal secondOperand,
			out Decimal additionResult,
			out Decimal subtractionResult,
			ref string constString,
			out DateTime serverTime);

		/// <summary>
		/// Operands, results and server time are all strings here, with lcid added as the last
		/// argument; otherwise the parameter order matches the Decimal variant above.
		/// </summary>
		void CheckInteroperabilityWithStringOperands(
			string appVersion,
			string monitoringID,
			string firstOperand,
			string secondOperand,
			out string additionResult,
			out string subtractionResult,
			ref string constString,
			out string serverTime,
			int lcid);

		// ******************************************************
		// * Declare Salary Services, Online-Variants
		// ******************************************************

		void DeclareSalary(XmlDocument xmlDoc,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out string jobKey,
			out DateTime transmissionDateUtc);

		/// <summary>
		/// The Local variant yields the created message both encrypted and plain, plus a creation
		/// time, and returns no jobKey, so it has nothing to hand on to GetStatusFromDeclareSalary.
		/// </summary>
		void DeclareSalaryLocal(XmlDocument xmlDoc,
			out XmlDocument result,
			out XmlDocument messageCreatedAndCrypted,
			out XmlDocument messageCreated,
			out DateTime creationDateUtc);

		/// <summary>
		/// Takes the jobKey string that DeclareSalary returns as an out parameter. The plausibility
		/// document it hands back has the type that GetResultFromDeclareSalary, GetDialog and
		/// ReplyDialog take as input.
		/// </summary>
		void GetStatusFromDeclareSalary(XmlDocument xmlDoc,
			string jobKey,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out XmlDocument plausibility,
			out bool jobFinished);

		void GetResultFromDeclareSalary(XmlDocument xmlDoc,
			XmlDocument plausibility,
			string domainString,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out XmlDocument declareSalaryResult);

		/// <summary>
		/// GetDialog and both ReplyDialog overloads take the same xmlDoc, plausibility and
		/// domainString inputs as GetResultFromDeclareSalary, and differ in the result document
		/// they return.
		/// </summary>
		void GetDialog(XmlDocument xmlDoc,
			XmlDocument plausibility,
			string domainString,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out XmlDocument getDialogResult);

		/// <summary>
		/// ReplyDialog is overloaded to take the reply messages either as a DialogMessageType array
		/// or as an XmlDocument; COM has no overloading, so type library export gives the second
		/// one a decorated name and COM clients see two separate methods.
		/// </summary>
		void ReplyDialog(XmlDocument xmlDoc,
			XmlDocument plausibility,
			string domainString,
			DialogMessageType[] messages,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out XmlDocument replyDialogResult);

		void ReplyDialog(XmlDocument xmlDoc,
			XmlDocument plausibility,
			string domainString,
			XmlDocument messages,
			out XmlDocument result,
			out XmlDocument messageSent,
			out XmlDocument messageReceived,
			out XmlDocument replyDialogResult);

		// ************************************
		// * Declare Salary Services, File2File
		// ************************************

		void CreateRequestId(out string requestId);

		/// <summary>
		/// The GetLast members take no input, so their values must come from state kept between
		/// calls rather than from any argument.
		/// </summary>
		void GetLastRequestId(out string requestId);

		void GetLastResponseId(out string responseId);

		void GetLastDeclarationId(out string declarationId);

		/// <summary>
		/// File2File members take every output location as an input path, while the File2String
		/// members below return their outputs through out strings; both families read their source
		/// from sourceFilePathName.
		/// </summary>
		void File2FileDeclareSalary(string sourceFilePathName,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			out string jobKey,
			out DateTime transmissionDateUtc);

		void File2FileDeclareSalaryLocal(string sourceFilePathName,
			string resultFile,
			string messageCreatedAndCryptedFile,
			string messageCreatedFile,
			out DateTime creationDateUtc);

		/// <summary>
		/// Here the plausibility output goes to the path plausibilityFile, which can then be passed
		/// as plausibilityPathName to File2FileGetResultFromDeclareSalary, File2FileGetDialog and
		/// File2FileReplyDialog.
		/// </summary>
		void File2FileGetStatusFromDeclareSalary(string sourceFilePathName,
			string jobKey,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			string plausibilityFile,
			out bool jobFinished);

		void File2FileGetResultFromDeclareSalary(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			string declareSalaryResultFile);

		// ***************************************
		// * Declare Salary Services, File2String
		// ***************************************

		void File2StringDeclareSalary(string sourceFilePathName,
			out string result,
			out string messageSent,
			out string messageReceived,
			out string jobKey,
			out DateTime transmissionDateUtc);

		void File2StringDeclareSalaryLocal(string sourceFilePathName,
			out string result,
			out string messageCreatedAndCrypted,
			out string messageCreated,
			out DateTime creationDateUtc);

		/// <summary>
		/// Mirrors the File2File status call, but returns result, messages and plausibility through
		/// out strings; jobFinished is the only output that is not a string.
		/// </summary>
		void File2StringGetStatusFromDeclareSalary(string sourceFilePathName,
			string jobKey,
			out string result,
			out string messageSent,
			out string messageReceived,
			out string plausibility,
			out bool jobFinished);

		void File2StringGetResultFromDeclareSalary(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			out string result,
			out string messageSent,
			out string messageReceived,
			out string declareSalaryResultFile);

		// ***************************************
		// * Contribution-Declaration-Dialog
		// ***************************************

		void File2FileGetDialog(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			string getDialogResultFile);

		/// <summary>
		/// messagesFile names a file that holds the reply messages, the file-based counterpart of
		/// the messages argument of ReplyDialog.
		/// </summary>
		void File2FileReplyDialog(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			string messagesFile,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			string replyDialogResultFile);

		/// <summary>
		/// The File2String dialog members read the source, the plausibility and, for replies, the
		/// messages from paths, and return every other output as an out string.
		/// </summary>
		void File2StringGetDialog(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			out string result,
			out string messageSent,
			out string messageReceived,
			out string getDialogResultFile);

		void File2StringReplyDialog(string sourceFilePathName,
			string plausibilityPathName,
			string domainString,
			string messagesFile,
			out string result,
			out string messageSent,
			out string messageReceived,
			out string getDialogResultFile);

		// ***************************************
		// * Certificates
		// ***************************************

		void InstallCertificates(string rootCertificatePathName,
			string receiverCertificatePathName,
			string transmitterCertificatePathName,
			string password,
			bool perMachineConfiguration);
	}
}
