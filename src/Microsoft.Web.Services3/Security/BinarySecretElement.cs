namespace Microsoft.Web.Services3.Security
{
	using System.Xml;

	public partial class BinarySecret
	{
		/// <summary>Reads a binary secret element.</summary>
		public BinarySecret(XmlElement element)
		{
			this.LoadXml(element);
		}
	}
}
