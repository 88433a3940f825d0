/*
 * Declares the COM-visible contract of a salary-declaration transmitter. It has setup calls for
 * the license, endpoint URL, credentials, proxy, encryption, certificates and schema location, and
 * operations that ping, test interoperability, send salary declarations and synchronize contracts.
 * Each send operation comes in an XmlDocument form, a File2File form and a File2String form. The
 * signatures chain a job: the jobKey returned by a send goes into the matching GetStatusFrom call,
 * whose plausibility document and jobFinished flag feed the GetResultFrom call. Every method is
 * void and hands its data back through out or ref parameters.
 */
using System;
using System.Runtime.InteropServices; 
using System.Security.Cryptography.X509Certificates; 
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Security; 
using Microsoft.Web.Services3.Security.X509;
using Microsoft.Web.Services3.Design;
using BrimeTra;
using BrimeTra.BrireLioSvc;
using BrimeTra.Licensing;

namespace BrimeTra {
  /// <summary>
  /// The fixed GUID is the COM identity that registered clients bind to. This is a dual interface,
  /// reachable through both its vtable and IDispatch, so changing the GUID or reordering its
  /// members breaks existing clients.
  /// </summary>
  [Guid("c7443b80-54b1-46fb-847f-ded8e8caa926")]
  [ComVisible(true)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)] 
  public interface ITransmitter4
  {
    void LoadLicenseFile(string licensePathName);
    void SetUrl(string url);
    void SetCredentials(string userName, string password);
    void SetHttpProxy(string host, int port);
    /// <summary>
    /// Same as SetHttpProxy, but it also supplies a user name and password for the proxy itself,
    /// separate from the service credentials given to SetCredentials.
    /// </summary>
    void SetHttpProxyWithCredentials(string host, int port, string proxyUserName, string proxyPassword);
    void SetEncryption(bool encryptTransmissions);
    /// <summary>
    /// Both certificate setters take a search string whose meaning is chosen by the
    /// Transmitter4.CertificateSearchMode value passed with it. The receiver and transmitter
    /// certificates are set independently.
    /// </summary>
    void SetReceiverCertificate(string certificateSearchString, Transmitter4.CertificateSearchMode certificateSearchMode);
    void SetTransmitterCertificate(string certificateSearchString, Transmitter4.CertificateSearchMode certificateSearchMode);
    void SetSchemasLocation(string schemasPathName);

    void Ping(out DateTime serverTime);
    /// <summary>
    /// Unlike Ping, the server time comes back as a string, and an lcid locale identifier is passed
    /// in alongside it.
    /// </summary>
    void PingString(out string serverTime, int lcid);

    void CheckInteroperability(string monitoringID);
    /// <summary>
    /// Sends two decimal operands and receives an addition result, a subtraction result and the
    /// server time. constString is passed by ref, so the call may replace the caller's value.
    /// </summary>
    void CheckInteroperabilityWithOperands(string monitoringID, decimal firstOperand, decimal secondOperand, out decimal additionResult, out decimal subtractionResult, ref string constString, out DateTime serverTime);
    /// <summary>
    /// String variant of the operand test: operands, results and server time all travel as text,
    /// with an lcid locale identifier passed alongside.
    /// </summary>
    void CheckInteroperabilityWithStringOperands(string monitoringID, string firstOperand, string secondOperand, out string additionResult, out string subtractionResult, ref string constString, out string serverTime, int lcid);

    /// <summary>
    /// messageSent and messageReceived hold the exchanged messages. jobKey is the value that
    /// GetStatusFromDeclareSalary takes, and transmissionDateUtc is a UTC timestamp.
    /// </summary>
    void DeclareSalary(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc);
    /// <summary>
    /// The local variant returns the created message both plain and encrypted, with a creation
    /// time. It returns no jobKey, so it yields nothing to pass to GetStatusFromDeclareSalary.
    /// </summary>
    void DeclareSalaryLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreatedAndCrypted, out XmlDocument messageCreated, out DateTime creationDateUtc);
    /// <summary>
    /// Takes the jobKey from DeclareSalary. It returns the plausibility document that
    /// GetResultFromDeclareSalary takes, plus jobFinished for deciding whether to poll again.
    /// </summary>
    void GetStatusFromDeclareSalary(XmlDocument xmlDoc, String jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished);
    /// <summary>
    /// Takes the plausibility document from the status call and a domainString. It returns the
    /// declaration outcome in declareSalaryResult alongside the exchanged messages.
    /// </summary>
    void GetResultFromDeclareSalary(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument declareSalaryResult);

    /// <summary>
    /// The SynchronizeContract group mirrors the DeclareSalary group parameter for parameter,
    /// including the same jobKey and plausibility chain.
    /// </summary>
    void SynchronizeContract(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc);
    void SynchronizeContractLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreatedAndCrypted, out XmlDocument messageCreated, out DateTime creationDateUtc);
    void GetStatusFromSynchronizeContract(XmlDocument xmlDoc, String jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished);
    void GetResultFromSynchronizeContract(XmlDocument xmlDoc, XmlDocument plausibility, string domainString, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument synchronizeContractResult);

    void CreateRequestId(out string requestId);
    void GetLastRequestId(out string requestId);
    void GetLastResponseId(out string responseId);
    void GetLastDeclarationId(out string declarationId);

    /// <summary>
    /// File2File forms read the source document from sourceFilePathName and take output file paths
    /// where the XmlDocument forms have out documents. jobKey and timestamps still come back as out
    /// values.
    /// </summary>
    void File2FileDeclareSalary(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc);
    void File2FileDeclareSalaryLocal(string sourceFilePathName, string resultFile, string messageCreatedAndCryptedFile, string messageCreatedFile, out DateTime creationDateUtc);
    void File2FileGetStatusFromDeclareSalary(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished);
    /// <summary>
    /// plausibilityPathName is a path here, where GetResultFromDeclareSalary takes a plausibility
    /// XmlDocument.
    /// </summary>
    void File2FileGetResultFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string domainString, string resultFile, string messageSentFile, string messageReceivedFile, string declareSalaryResultFile);

    /// <summary>
    /// File2String forms read the source from a file but return each output document as a string
    /// through out parameters.
    /// </summary>
    void File2StringDeclareSalary(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc);
    void File2StringDeclareSalaryLocal(string sourceFilePathName, out string result, out string messageCreatedAndCrypted, out string messageCreated, out DateTime creationDateUtc);
    void File2StringGetStatusFromDeclareSalary(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished);
    /// <summary>
    /// declareSalaryResultFile is an out string here, returned like the other outputs of this
    /// group.
    /// </summary>
    void File2StringGetResultFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string domainString, out string result, out string messageSent, out string messageReceived, out string declareSalaryResultFile);

    void File2FileSynchronizeContract(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc);
    void File2FileSynchronizeContractLocal(string sourceFilePathName, string resultFile, string messageCreatedAndCryptedFile, string messageCreatedFile, out DateTime creationDateUtc);
    void File2FileGetStatusFromSynchronizeContract(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished);
    void File2FileGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string domainString, string resultFile, string messageSentFile, string messageReceivedFile, string synchronizeContractResultFile);

    void File2StringSynchronizeContract(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc);
    void File2StringSynchronizeContractLocal(string sourceFilePathName, out string result, out string messageCreatedAndCrypted, out string messageCreated, out DateTime creationDateUtc);
    void File2StringGetStatusFromSynchronizeContract(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished);
    void File2StringGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string domainString, out string result, out string messageSent, out string messageReceived, out string synchronizeContractResult);

    /// <summary>
    /// Takes paths to a root, a receiver and a transmitter certificate, with one password passed
    /// for the whole call.
    /// </summary>
    void InstallCertificates(string rootCertificatePathName, string receiverCertificatePathName, string transmitterCertificatePathName, string password);
  }


  /// <summary>
  /// A separate dual interface with its own GUID. Its only method takes the File2FileDeclareSalary
  /// parameters with an int gatewayType added in front.
  /// </summary>
  [Guid("2c9a4b33-b3ad-4a6f-ba18-d9f66cda306a")]
  [ComVisible(true)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface ITransmitter4GW
  {
    void File2FileDeclareSalaryGW(int gatewayType, string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc);
  }
}
