/*
 * Declares two COM-visible dual interfaces, each with a fixed GUID: one for a transmitter and one
 * for XSLT conversion. The transmitter's setup members take URL, credential, proxy, encryption,
 * certificate, schema and license settings and return nothing. Its operation members return every
 * result through out or ref parameters rather than return values. Most operations come in three
 * forms: an XmlDocument form, a File2String form that reads a source path and yields strings, and
 * a File2File form that takes one output path per document. Deferred members yield a jobKey
 * string, and the GetStatusFrom members take a jobKey back as input.
 */
namespace BrimeTra
{
    using System;
    using System.Runtime.InteropServices;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Xsl;
    using BrimeTra.Licensing;
    using BrimeTra.BrireLioSvc;

    /// <summary>
    /// The Guid is the interface ID that COM clients bind to, and a dual interface is also called
    /// through vtable slots in declaration order, so changing the Guid or renaming, reordering or
    /// removing members breaks clients already built against it.
    /// </summary>
    [Guid("1868E50F-0111-4106-8733-A3EA40F01E5D"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITransmitter3
    {
        void LoadLicenseFile(string licensePathName);
        void SetUrl(string url);
        void SetCredentials(string userName, string password);
        /// <summary>
        /// Proxy settings with and without credentials use separate names instead of overloads,
        /// because COM interop exposes overloads under decorated names such as SetHttpProxy_2.
        /// </summary>
        void SetHttpProxy(string host, int port);
        void SetHttpProxyWithCredentials(string host, int port, string proxyUserName, string proxyPassword);
        void SetEncryption(bool encryptTransmissions);
        void SetReceiverCertificate(string certificateSearchString, Transmitter3.CertificateSearchMode certificateSearchMode);
        void SetTransmitterCertificate(string certificateSearchString, Transmitter3.CertificateSearchMode certificateSearchMode);
        void SetSchemasLocation(string schemasPathName);
        void Ping();
        void CheckInteroperability(string monitoringID);
        /// <summary>
        /// constString is ref, so it is both input and output, unlike the out results, and a COM
        /// caller must pass an initialized string for it.
        /// </summary>
        void CheckInteroperabilityWithOperands(string monitoringID, decimal firstOperand, decimal secondOperand, out decimal additionResult, out decimal subtractionResult,
                                               ref string constString, out DateTime serverTime);
        /// <summary>
        /// String counterpart of the operand check: operands, results and server time travel as
        /// strings, and the extra int lcid is a Windows locale identifier.
        /// </summary>
        void CheckInteroperabilityWithStringOperands(string monitoringID, string firstOperand, string secondOperand, out string additionResult, out string subtractionResult, ref string constString, out string serverTime, int lcid);
        /// <summary>
        /// The Local form yields messageCreated and creationDateUtc, with no messageSent,
        /// messageReceived, plausibility or jobFinished outputs.
        /// </summary>
        void DeclareSalaryLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreated, out DateTime creationDateUtc);
        /// <summary>
        /// The direct form yields a plausibility document and a jobFinished flag; the DateTime is
        /// named as UTC, so don't treat it as local time.
        /// </summary>
        void DeclareSalary(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished, out DateTime transmissionDateUtc);
        /// <summary>
        /// The deferred form swaps plausibility and jobFinished for a jobKey; the status member
        /// below takes that jobKey with a document and returns the plausibility and jobFinished
        /// outputs instead.
        /// </summary>
        void DeclareSalaryDeferred(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc);
        void GetStatusFromDeclareSalaryDeferred(XmlDocument xmlDoc, string jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished);
        /// <summary>
        /// Contracts repeat the same four shapes as the salary members above (Local, direct,
        /// Deferred and GetStatusFrom) with matching parameter lists.
        /// </summary>
        void SynchronizeContractLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreated, out DateTime creationDateUtc);
        void SynchronizeContract(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished, out DateTime transmissionDateUtc);
        void SynchronizeContractDeferred(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc);
        void GetStatusFromSynchronizeContractDeferred(XmlDocument xmlDoc, string jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished);
        /// <summary>
        /// Takes a plausibility document as input, the same type that the direct and status members
        /// hand out, and adds a contributions output.
        /// </summary>
        void GetContributionsFromDeclareSalary(XmlDocument xmlDoc, XmlDocument plausibility, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument contributions);
        void GetResultFromSynchronizeContract(XmlDocument xmlDoc, XmlDocument plausibility, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument contributions);
        /// <summary>
        /// The id members also return through out strings rather than return values, matching the
        /// rest of the interface.
        /// </summary>
        void CreateRequestId(out string requestId);
        void GetLastRequestId(out string requestId);
        void GetLastResponseId(out string responseId);
        void GetLastDeclarationId(out string declarationId);
        /// <summary>
        /// File-based forms start here: File2String returns each document output as a string, while
        /// File2File takes one output path per document output; bool, DateTime and jobKey results
        /// stay out parameters in both.
        /// </summary>
        void File2StringDeclareSalaryLocal(string sourceFilePathName, out string result, out string messageCreated, out DateTime creationDateUtc);
        void File2FileDeclareSalaryLocal(string sourceFilePathName, string resultFile, string messageCreatedFile, out DateTime creationDateUtc);
        void File2StringDeclareSalary(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished, out DateTime transmissionDateUtc);
        void File2FileDeclareSalary(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished, out DateTime transmissionDateUtc);
        void File2StringDeclareSalaryDeferred(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc);
        void File2FileDeclareSalaryDeferred(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc);
        void File2StringGetStatusFromDeclareSalaryDeferred(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished);
        void File2FileGetStatusFromDeclareSalaryDeferred(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished);
        void File2StringSynchronizeContractLocal(string sourceFilePathName, out string result, out string messageCreated, out DateTime creationDateUtc);
        void File2FileSynchronizeContractLocal(string sourceFilePathName, string resultFile, string messageCreatedFile, out DateTime creationDateUtc);
        void File2StringSynchronizeContract(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished, out DateTime transmissionDateUtc);
        void File2FileSynchronizeContract(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished, out DateTime transmissionDateUtc);
        void File2StringSynchronizeContractDeferred(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc);
        void File2FileSynchronizeContractDeferred(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc);
        void File2StringGetStatusFromSynchronizeContractDeferred(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished);
        void File2FileGetStatusFromSynchronizeContractDeferred(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished);
        /// <summary>
        /// Here the plausibility is passed as a path, where the XmlDocument form takes the document
        /// itself.
        /// </summary>
        void File2StringGetContributionsFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, out string result, out string messageSent, out string messageReceived, out string contributions);
        void File2FileGetContributionsFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string resultFile, string messageSentFile, string messageReceivedFile, string contributionsFile);
        /// <summary>
        /// The last output is named contracts here, while the XmlDocument form of this member names
        /// it contributions.
        /// </summary>
        void File2StringGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, out string result, out string messageSent, out string messageReceived, out string contracts);
        void File2FileGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string resultFile, string messageSentFile, string messageReceivedFile, string contractsFile);
        /// <summary>
        /// A single password parameter serves all three certificate paths.
        /// </summary>
        void InstallCertificates(string rootCertificatePathName, string receiverCertificatePathName, string transmitterCertificatePathName, string password);
    }

    /// <summary>
    /// Has its own Guid, so the same binding rules as ITransmitter3 apply to it separately.
    /// </summary>
    [Guid("79839015-7E9A-4253-9B2D-0FB37685F578"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITransmitterUtilities3
    {
        /// <summary>
        /// The XslCompiledTransform must already hold a loaded stylesheet, because
        /// XslCompiledTransform throws if it is asked to transform before Load.
        /// </summary>
        void Convert(XmlDocument xml, XslCompiledTransform stylesheet, out string output);
        /// <summary>
        /// The file forms take paths for both the XML and the stylesheet; the ToFile form writes to
        /// outputFile instead of returning a string.
        /// </summary>
        void ConvertFromFiles(string xmlFile, string stylesheetFile, out string output);
        void ConvertFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile);
        /// <summary>
        /// ConvertData and its file forms repeat the Convert signatures exactly, so callers can
        /// tell the two families apart only by name.
        /// </summary>
        void ConvertData(XmlDocument xml, XslCompiledTransform stylesheet, out string output);
        void ConvertDataFromFiles(string xmlFile, string stylesheetFile, out string output);
        void ConvertDataFromFilesToFile(string xmlFile, string stylesheetFile, string outputFile);
    }
}
