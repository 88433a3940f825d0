using System.Collections.Generic;
using System.Xml.Serialization;
using BrimeTra.BrireLioSvc;

namespace BrimeTra
{
	public partial class Transmitter4
	{
		private static readonly Dictionary<string, XmlSerializer> requestContextSerializers = new Dictionary<string, XmlSerializer>();

		/// <summary>
		/// Reads a RequestContext element in the namespace it was found in (Transmitter4 looks it up in the 20110831
		/// namespace, the built RequestContextType is of a later schema); one serializer a namespace.
		/// </summary>
		private static XmlSerializer RequestContextSerializer(string namespaceUri)
		{
			lock (requestContextSerializers)
			{
				XmlSerializer serializer;
				if (!requestContextSerializers.TryGetValue(namespaceUri, out serializer))
					requestContextSerializers[namespaceUri] = serializer = new XmlSerializer(typeof(RequestContextType), new XmlRootAttribute("RequestContext") { Namespace = namespaceUri });
				return serializer;
			}
		}
	}
}
