namespace BrimeTra
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;

    /// <summary>
    /// The Transmitter3 class of <see cref="ITransmitter3"/>: Transmitter4's code, with what the older interface does otherwise.
    /// Its synchronous DeclareSalary and SynchronizeContract declare and then ask for the status; its deferred operations
    /// are Transmitter4's declaring and status operations; contributions are the distributor domain's result.
    /// </summary>
    [ProgId("BrimeTra.Transmitter3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ITransmitter3))]
    [ComVisible(true)]
    [Guid("D21D41BB-3225-4731-8E74-B986886CEA54")]
    public class Transmitter3 : Transmitter4, ITransmitter3
    {
        private const string ContributionsDomain = "Distributor";

        public void Ping()
        {
            DateTime serverTime;
            Ping(out serverTime);
        }

        public void DeclareSalaryLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreated, out DateTime creationDateUtc)
        {
            XmlDocument messageCreatedAndCrypted;
            DeclareSalaryLocal(xmlDoc, out result, out messageCreatedAndCrypted, out messageCreated, out creationDateUtc);
        }

        public void SynchronizeContractLocal(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageCreated, out DateTime creationDateUtc)
        {
            XmlDocument messageCreatedAndCrypted;
            SynchronizeContractLocal(xmlDoc, out result, out messageCreatedAndCrypted, out messageCreated, out creationDateUtc);
        }

        public void DeclareSalary(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            string jobKey;
            XmlDocument statusSent, statusReceived;
            DeclareSalary(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
            GetStatusFromDeclareSalary(xmlDoc, jobKey, out result, out statusSent, out statusReceived, out plausibility, out jobFinished);
        }

        public void SynchronizeContract(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            string jobKey;
            XmlDocument statusSent, statusReceived;
            SynchronizeContract(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
            GetStatusFromSynchronizeContract(xmlDoc, jobKey, out result, out statusSent, out statusReceived, out plausibility, out jobFinished);
        }

        public void DeclareSalaryDeferred(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc)
        {
            DeclareSalary(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
        }

        public void SynchronizeContractDeferred(XmlDocument xmlDoc, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out string jobKey, out DateTime transmissionDateUtc)
        {
            SynchronizeContract(xmlDoc, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
        }

        public void GetStatusFromDeclareSalaryDeferred(XmlDocument xmlDoc, string jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished)
        {
            GetStatusFromDeclareSalary(xmlDoc, jobKey, out result, out messageSent, out messageReceived, out plausibility, out jobFinished);
        }

        public void GetStatusFromSynchronizeContractDeferred(XmlDocument xmlDoc, string jobKey, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument plausibility, out bool jobFinished)
        {
            GetStatusFromSynchronizeContract(xmlDoc, jobKey, out result, out messageSent, out messageReceived, out plausibility, out jobFinished);
        }

        public void GetContributionsFromDeclareSalary(XmlDocument xmlDoc, XmlDocument plausibility, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument contributions)
        {
            GetResultFromDeclareSalary(xmlDoc, plausibility, ContributionsDomain, out result, out messageSent, out messageReceived, out contributions);
        }

        public void GetResultFromSynchronizeContract(XmlDocument xmlDoc, XmlDocument plausibility, out XmlDocument result, out XmlDocument messageSent, out XmlDocument messageReceived, out XmlDocument contributions)
        {
            GetResultFromSynchronizeContract(xmlDoc, plausibility, ContributionsDomain, out result, out messageSent, out messageReceived, out contributions);
        }

        #region File forms

        private static XmlDocument Load(string sourceFilePathName)
        {
            if (sourceFilePathName == null)
            {
                throw new ArgumentNullException("sourceFilePathName");
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(sourceFilePathName);
            return xmlDoc;
        }

        private static void Save(XmlDocument document, string file)
        {
            if (document != null && document.DocumentElement != null && !string.IsNullOrEmpty(file))
            {
                SoapDumper.SaveXml(document, file);
            }
        }

        private static string Text(XmlDocument document)
        {
            return document != null && document.DocumentElement != null ? GetOuterXmlOrEmpty(document) : string.Empty;
        }

        public void File2StringDeclareSalaryLocal(string sourceFilePathName, out string result, out string messageCreated, out DateTime creationDateUtc)
        {
            XmlDocument innerResult = null, innerMessageCreated = null;
            result = messageCreated = string.Empty;
            try { DeclareSalaryLocal(Load(sourceFilePathName), out innerResult, out innerMessageCreated, out creationDateUtc); }
            finally { result = Text(innerResult); messageCreated = Text(innerMessageCreated); }
        }

        public void File2FileDeclareSalaryLocal(string sourceFilePathName, string resultFile, string messageCreatedFile, out DateTime creationDateUtc)
        {
            XmlDocument innerResult = null, innerMessageCreated = null;
            try { DeclareSalaryLocal(Load(sourceFilePathName), out innerResult, out innerMessageCreated, out creationDateUtc); }
            finally { Save(innerResult, resultFile); Save(innerMessageCreated, messageCreatedFile); }
        }

        public void File2StringSynchronizeContractLocal(string sourceFilePathName, out string result, out string messageCreated, out DateTime creationDateUtc)
        {
            XmlDocument innerResult = null, innerMessageCreated = null;
            result = messageCreated = string.Empty;
            try { SynchronizeContractLocal(Load(sourceFilePathName), out innerResult, out innerMessageCreated, out creationDateUtc); }
            finally { result = Text(innerResult); messageCreated = Text(innerMessageCreated); }
        }

        public void File2FileSynchronizeContractLocal(string sourceFilePathName, string resultFile, string messageCreatedFile, out DateTime creationDateUtc)
        {
            XmlDocument innerResult = null, innerMessageCreated = null;
            try { SynchronizeContractLocal(Load(sourceFilePathName), out innerResult, out innerMessageCreated, out creationDateUtc); }
            finally { Save(innerResult, resultFile); Save(innerMessageCreated, messageCreatedFile); }
        }

        public void File2StringDeclareSalary(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            XmlDocument innerResult = null, innerSent = null, innerReceived = null, innerPlausibility = null;
            result = messageSent = messageReceived = plausibility = string.Empty;
            try { DeclareSalary(Load(sourceFilePathName), out innerResult, out innerSent, out innerReceived, out innerPlausibility, out jobFinished, out transmissionDateUtc); }
            finally { result = Text(innerResult); messageSent = Text(innerSent); messageReceived = Text(innerReceived); plausibility = Text(innerPlausibility); }
        }

        public void File2FileDeclareSalary(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            XmlDocument innerResult = null, innerSent = null, innerReceived = null, innerPlausibility = null;
            try { DeclareSalary(Load(sourceFilePathName), out innerResult, out innerSent, out innerReceived, out innerPlausibility, out jobFinished, out transmissionDateUtc); }
            finally { Save(innerResult, resultFile); Save(innerSent, messageSentFile); Save(innerReceived, messageReceivedFile); Save(innerPlausibility, plausibilityFile); }
        }

        public void File2StringSynchronizeContract(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            XmlDocument innerResult = null, innerSent = null, innerReceived = null, innerPlausibility = null;
            result = messageSent = messageReceived = plausibility = string.Empty;
            try { SynchronizeContract(Load(sourceFilePathName), out innerResult, out innerSent, out innerReceived, out innerPlausibility, out jobFinished, out transmissionDateUtc); }
            finally { result = Text(innerResult); messageSent = Text(innerSent); messageReceived = Text(innerReceived); plausibility = Text(innerPlausibility); }
        }

        public void File2FileSynchronizeContract(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished, out DateTime transmissionDateUtc)
        {
            XmlDocument innerResult = null, innerSent = null, innerReceived = null, innerPlausibility = null;
            try { SynchronizeContract(Load(sourceFilePathName), out innerResult, out innerSent, out innerReceived, out innerPlausibility, out jobFinished, out transmissionDateUtc); }
            finally { Save(innerResult, resultFile); Save(innerSent, messageSentFile); Save(innerReceived, messageReceivedFile); Save(innerPlausibility, plausibilityFile); }
        }

        public void File2StringDeclareSalaryDeferred(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc)
        {
            File2StringDeclareSalary(sourceFilePathName, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
        }

        public void File2FileDeclareSalaryDeferred(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc)
        {
            File2FileDeclareSalary(sourceFilePathName, resultFile, messageSentFile, messageReceivedFile, out jobKey, out transmissionDateUtc);
        }

        public void File2StringSynchronizeContractDeferred(string sourceFilePathName, out string result, out string messageSent, out string messageReceived, out string jobKey, out DateTime transmissionDateUtc)
        {
            File2StringSynchronizeContract(sourceFilePathName, out result, out messageSent, out messageReceived, out jobKey, out transmissionDateUtc);
        }

        public void File2FileSynchronizeContractDeferred(string sourceFilePathName, string resultFile, string messageSentFile, string messageReceivedFile, out string jobKey, out DateTime transmissionDateUtc)
        {
            File2FileSynchronizeContract(sourceFilePathName, resultFile, messageSentFile, messageReceivedFile, out jobKey, out transmissionDateUtc);
        }

        public void File2StringGetStatusFromDeclareSalaryDeferred(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished)
        {
            File2StringGetStatusFromDeclareSalary(sourceFilePathName, jobKey, out result, out messageSent, out messageReceived, out plausibility, out jobFinished);
        }

        public void File2FileGetStatusFromDeclareSalaryDeferred(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished)
        {
            File2FileGetStatusFromDeclareSalary(sourceFilePathName, jobKey, resultFile, messageSentFile, messageReceivedFile, plausibilityFile, out jobFinished);
        }

        public void File2StringGetStatusFromSynchronizeContractDeferred(string sourceFilePathName, string jobKey, out string result, out string messageSent, out string messageReceived, out string plausibility, out bool jobFinished)
        {
            File2StringGetStatusFromSynchronizeContract(sourceFilePathName, jobKey, out result, out messageSent, out messageReceived, out plausibility, out jobFinished);
        }

        public void File2FileGetStatusFromSynchronizeContractDeferred(string sourceFilePathName, string jobKey, string resultFile, string messageSentFile, string messageReceivedFile, string plausibilityFile, out bool jobFinished)
        {
            File2FileGetStatusFromSynchronizeContract(sourceFilePathName, jobKey, resultFile, messageSentFile, messageReceivedFile, plausibilityFile, out jobFinished);
        }

        public void File2StringGetContributionsFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, out string result, out string messageSent, out string messageReceived, out string contributions)
        {
            File2StringGetResultFromDeclareSalary(sourceFilePathName, plausibilityPathName, ContributionsDomain, out result, out messageSent, out messageReceived, out contributions);
        }

        public void File2FileGetContributionsFromDeclareSalary(string sourceFilePathName, string plausibilityPathName, string resultFile, string messageSentFile, string messageReceivedFile, string contributionsFile)
        {
            File2FileGetResultFromDeclareSalary(sourceFilePathName, plausibilityPathName, ContributionsDomain, resultFile, messageSentFile, messageReceivedFile, contributionsFile);
        }

        public void File2StringGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, out string result, out string messageSent, out string messageReceived, out string contracts)
        {
            File2StringGetResultFromSynchronizeContract(sourceFilePathName, plausibilityPathName, ContributionsDomain, out result, out messageSent, out messageReceived, out contracts);
        }

        public void File2FileGetResultFromSynchronizeContract(string sourceFilePathName, string plausibilityPathName, string resultFile, string messageSentFile, string messageReceivedFile, string contractsFile)
        {
            File2FileGetResultFromSynchronizeContract(sourceFilePathName, plausibilityPathName, ContributionsDomain, resultFile, messageSentFile, messageReceivedFile, contractsFile);
        }

        #endregion
    }
}
