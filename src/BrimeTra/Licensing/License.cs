using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BrimeTra.Licensing
{
    // A license as read from a signed license file. A new license is not checked and allows nothing.
    [Serializable]
    public class License
    {
        [XmlIgnore]
        internal LicenseStatus Status = LicenseStatus.NotChecked;

        [XmlIgnore]
        public LicenseStatus LicenseStatus => Status;

        public LicenseType LicenseType = LicenseType.Evaluation;

        public DateTime ExpirationDateUtc = DateTime.MinValue;

        public LicenseValues LicenseInformation = new LicenseValues();
    }

    // The license's values by name: each child element's name and text.
    public sealed class LicenseValues : Hashtable, IXmlSerializable
    {
        XmlSchema IXmlSerializable.GetSchema() => null;

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader.IsEmptyElement) { reader.Read(); return; }
            reader.ReadStartElement();
            while (reader.MoveToContent() == XmlNodeType.Element)
                this[reader.LocalName] = reader.ReadElementContentAsString();
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            foreach (DictionaryEntry entry in this)
                writer.WriteElementString((string)entry.Key, Convert.ToString(entry.Value));
        }
    }

    // Names of the license values.
    public static class TransmitterLicenseValueTypes
    {
        public const string Fields_Context_Producer = "Fields_Context_Producer";
        public const string Fields_Context_ProductName = "Fields_Context_ProductName";
        public const string Fields_Context_Version = "Fields_Context_Version";
        public const string Fields_Context_HostName = "Fields_Context_HostName";
        public const string Fields_Context_Certificate = "Fields_Context_Certificate";
        public const string Fields_Context_ReceiverCertificate = "Fields_Context_ReceiverCertificate";
        public const string Fields_Context_MonitoringID = "Fields_Context_MonitoringID";
        public const string Requirements_OnlyProductionGateway = "Requirements_OnlyProductionGateway";
    }
}
