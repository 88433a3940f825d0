using System;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Configuration;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Diagnostics;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3
{
	/// <summary>
	///    SOAP1.2 formatting rules
	/// </summary>
	public sealed class Soap12 : Soap
	{
		private static readonly XmlQualifiedName[] exclustions = 
			new XmlQualifiedName[]
			{
				new XmlQualifiedName("DataEncodingUnknownFaultCode","http://schemas.xmlsoap.org/ws/2002/12/policy"),
				new XmlQualifiedName("role","http://www.w3.org/2003/05/soap-envelope"),
				new XmlQualifiedName("relay","http://www.w3.org/2003/05/soap-envelope")
			};

		private static readonly Uri RolesNextUri = new Uri("http://www.w3.org/2003/05/soap-envelope/role/next");

		/// <summary>
		///    SOAP Envelope namespace
		/// </summary>
		public override string NamespaceURI
		{
			get 
			{
				return "http://www.w3.org/2003/05/soap-envelope";
			}
		}

		/// <summary>
		///    SOAP RPC namespace
		/// </summary>
		public string RpcNamespaceURI
		{
			get
			{
				return "http://www.w3.org/2003/05/soap-rpc";
			}
		}

		/// <summary>
		///    SOAP EncodingStyle
		/// </summary>
		public override string EncodingStyle
		{
			get 
			{
				return "http://www.w3.org/2003/05/soap-encoding";
			}
		}

		/// <summary>
		///    SOAP prefix
		/// </summary>
		public override string Prefix
		{
			get 
			{
				return "soap12env";
			}
		}

		/// <summary>
		///    SOAP Actor namespace
		/// </summary>
		public override string ActorNext
		{
			get 
			{
				return "http://www.w3.org/2003/05/soap-envelope/role/next";
			}
		}

		/// <summary>
		///    SOAP Actor namespace
		/// </summary>
		public override Uri ActorNextUri
		{
			get 
			{
				return RolesNextUri;
			}
		}

		/// <summary>
		///    SOAP ContentType
		/// </summary>
		public override string ContentType
		{
			get 
			{
				return "application/soap+xml";
			}
		}

		/// <summary>
		///    Excluded attributes for SOAP policies
		/// </summary>
		public override XmlQualifiedName[] ExcludedAttributesList
		{
			get 
			{
				return exclustions;
			}
		}

		/// <summary>
		///    SOAP attribute name that specifies the actor.
		/// </summary>
		public override string AttributeNameActor
		{
			get 
			{
				return "role";
			}
		}


		/// <summary>
		///   Returns the exception specified by the SOAP fault XmlElement.
		/// </summary>
		/// <param name="element">Element refering to a SOAP fault</param>
		/// <returns>The Exception for the input element</returns>
		/// <exception>ArgumentNullException and ArgumentException</exception>
		public override Exception FromFaultXml(XmlElement element) 
		{
			Exception exc = null;

			if (element == null) 
			{
				throw new ArgumentNullException("element");
			}

			if (element.LocalName != "Fault" || element.NamespaceURI != NamespaceURI)
			{
				throw new ArgumentException(MessageFormatter.FormatMessage("Expected {0}.Fault element. Got {1}.{2}", new object[] { "Fault", element.LocalName, element.NamespaceURI }));
			}

			string actor = string.Empty;
			Xml.QualifiedName faultCodeValue = null;
			XmlElement detail = null;
			string faultString = string.Empty;
			SoapFaultSubCode subCode = null;
			string lang = string.Empty;
			string faultRole = string.Empty;

			IEnumerator enumerator = element.ChildNodes.GetEnumerator();
			while (enumerator.MoveNext())
			{
				XmlNode node = (XmlNode) enumerator.Current;
				XmlElement elemLoop = node as XmlElement;
				if (elemLoop == null) 
				{
					continue;
				}
	
				if (elemLoop.NamespaceURI == NamespaceURI) 
				{
					switch (elemLoop.LocalName) 
					{
						case "Code" :	// Code part
							// reading value and subCode
							IEnumerator codeEnumerator = elemLoop.ChildNodes.GetEnumerator();
							while (codeEnumerator.MoveNext()) 
							{
								XmlNode valOrSubNode = (XmlNode) codeEnumerator.Current;
								XmlElement valSubElem = valOrSubNode as XmlElement;
								if ((valSubElem == null) || (valSubElem.NamespaceURI != NamespaceURI)) 
								{
									continue;
								}
								if (valSubElem.LocalName == "Value") 
								{
									faultCodeValue = Xml.QualifiedName.FromXmlElement(valSubElem);
								}
								else if (valSubElem.LocalName == "Subcode") 
								{
									foreach (XmlNode codeNode in valSubElem)
									{
										XmlElement subCodeElement = codeNode as XmlElement;
										if ((subCodeElement != null) && (subCodeElement.NamespaceURI == NamespaceURI) && (subCodeElement.LocalName == "Value")) 
										{
											subCode = new SoapFaultSubCode((XmlQualifiedName) Xml.QualifiedName.FromXmlElement(subCodeElement));
										}
									}
								}
							}
							break;
						case "Reason" :	// Reason part
							foreach (XmlNode reasonNode in elemLoop.ChildNodes) 
							{
								XmlElement textElement = reasonNode as XmlElement;
								if ((textElement != null) && (textElement.NamespaceURI == NamespaceURI) && (textElement.LocalName == "Text"))
								{
									lang = textElement.GetAttribute("lang", "http://www.w3.org/XML/1998/namespace");
									faultString = ElementReader.GetConcatenatedText(textElement, true);
								}
							}
							break;
						case "Node" :	// Node part
							actor = ElementReader.GetConcatenatedText(elemLoop, true);
							break;
						case "Role" :	// Role part
							faultRole = ElementReader.GetConcatenatedText(elemLoop, true);
							break;
						case "Detail" :	// Detail part
							detail = elemLoop;
							break;
					}
				}
			}

			if ((faultCodeValue == null) || (faultString.Length == 0))
			{
				throw new SoapFormatException(MessageFormatter.GetMessage("SoapFaultEmpty"));
			}
			else 
			{
				exc = new SoapException(faultString, faultCodeValue, actor, faultRole, lang, detail, subCode, null);
			}

			return exc;
		}

		/// <summary>
		///    Returns the boolean SOAP representation of the input
		/// </summary>
		/// <param name="value">Bool value</param>
		/// <returns>SOAP-specific string representation</returns>
		protected override string GetEncodedStringFromBoolean(bool value)
		{
			return value ? "true" : "false";
		}

		/// <summary>
		///    Returns the SOAP fault element as expected in the response message.
		/// </summary>
		/// <param name="document">Parent xml document for the fault xml element</param>
		/// <param name="ex">System.Exception whose input needs to used to fill the fault element</param>
		/// <param name="actor">value for fault actor</param>
		/// <returns>Soap Fault element</returns>
		public override XmlElement GetFaultXml(XmlDocument document, Exception ex, string actor) 
		{
			if (document == null) 
			{
				throw new ArgumentNullException("document");
			}

			if (ex == null) 
			{
				throw new ArgumentNullException("ex");
			}

			// translated SOAP/SUDS exception
			if (ex is XmlException) 
			{
				ex = new SoapHeaderException(Resources.SuppliedMessageNotSoapMessage, Soap12FaultCodes.SenderFaultCode, ex);
			} 
			else if (!(ex is SoapException)) 
			{
				if ((ex is System.Reflection.TargetInvocationException) && (ex.InnerException is SoapException))
				{
					ex = ex.InnerException;
				}
				else 
				{
					EventLog.WriteError(ex.ToString());
					ex = new SoapHeaderException(Resources.ServerFaultMessage, Soap12FaultCodes.ReceiverFaultCode, ex);
				}
			}
			else if ((ex is SoapHeaderException) && (((SoapHeaderException) ex).Code == SoapException.ServerFaultCode))
			{
				EventLog.WriteLog(ex);
			}

			SoapException sex = ex as SoapException;

			XmlElement faultElement = document.CreateElement(Prefix, "Fault", NamespaceURI);

			XmlQualifiedName soap12FaultCode = sex.Code;
			SoapFaultSubCode subCode = sex.SubCode;

			if (soap12FaultCode != null) 
			{
				XmlQualifiedName trueFaultCode = ReadSoap9FaultCodeValue(soap12FaultCode);
				if (trueFaultCode == null) 
				{
					subCode = new SoapFaultSubCode(soap12FaultCode, subCode);
					trueFaultCode = Soap12FaultCodes.SenderFaultCode;
				}

				XmlElement codeElement = document.CreateElement(Prefix, "Code", NamespaceURI);
				XmlElement valueElement = document.CreateElement(Prefix, "Value", NamespaceURI);

				faultElement.AppendChild(codeElement);
				codeElement.AppendChild(valueElement);

				new Xml.QualifiedName(trueFaultCode).GetInnerXml(document, valueElement);

				if (subCode != null) 
				{
					codeElement.AppendChild(GetSubCodeXml(document, subCode));
				}
			}

			if (sex.Message != null && sex.Message.Length > 0) 
			{
				XmlElement reasonElement = document.CreateElement(Prefix, "Reason", NamespaceURI);
				XmlElement textElement = document.CreateElement(Prefix, "Text", NamespaceURI);

				string prefix = document.GetPrefixOfNamespace("http://www.w3.org/XML/1998/namespace");

				if  ((prefix == null) || (prefix.Length == 0))
				{
					prefix = "xml";
				}

				XmlAttribute langAttr = document.CreateAttribute(prefix, "lang", "http://www.w3.org/XML/1998/namespace");
				if (sex.Lang != null && sex.Lang.Length > 0)
				{
					langAttr.InnerText = sex.Lang;
				} 
				else 
				{
					langAttr.InnerText = "en-US";
				}
				textElement.Attributes.Append(langAttr);
				textElement.InnerText = ElementReader.GetSafeExceptionMessage(sex);

				reasonElement.AppendChild(textElement);
				faultElement.AppendChild(reasonElement);
			}

			string faultActor = sex.Actor;
			if ((faultActor == null) || (faultActor.Length == 0))
			{
				faultActor = actor;
			}

			if ((faultActor != null) && (faultActor.Length > 0)) 
			{
				XmlElement nodeElement = document.CreateElement(Prefix, "Node", NamespaceURI);
				nodeElement.InnerText = faultActor;
				faultElement.AppendChild(nodeElement);
			}

			if ((sex.Role != null) && (sex.Role.Length > 0))
			{
				XmlElement roleElement = document.CreateElement(Prefix, "Role", NamespaceURI);
				roleElement.InnerText = sex.Role;
				faultElement.AppendChild(roleElement);
			}

			if (sex.Detail != null) 
			{
				faultElement.AppendChild(document.ImportNode(sex.Detail, true));
			}
			return faultElement;
		}

		private XmlElement GetSubCodeXml(XmlDocument document, SoapFaultSubCode sex)
		{
			XmlElement subCodeElement = document.CreateElement(Prefix, "Subcode", NamespaceURI);
			XmlElement valueElement = document.CreateElement(Prefix, "Value", NamespaceURI);
			new Xml.QualifiedName(sex.Code).GetInnerXml(document, valueElement);
			subCodeElement.AppendChild(valueElement);

			if (sex.SubCode != null) 
			{
				subCodeElement.AppendChild(GetSubCodeXml(document, sex.SubCode));
			}

			return subCodeElement;
		}


		/// <summary>
		/// Gets the value of the Soap relay Header attribute.
		/// </summary>
		/// <param name="element">An <see cref="XmlElement"/> that represents the SOAP header to set the attribute for.</param>
		/// <returns><see langword="true"/> if the relay attribute is set to <see langword="true"/>; otherwise, <see langword="false"/>.</returns>
		public bool GetRelay(XmlElement element) 
		{
			if (element == null) 
			{
				throw new ArgumentNullException("element");
			}

			string relayString = element.GetAttribute("relay", NamespaceURI);
			if ((relayString != null) && (relayString.Length > 0)) 
			{
				return SoapHelper.GetBooleanFromEncodedString(relayString);
			}

			return false;
		}

		private XmlQualifiedName ReadSoap9FaultCodeValue(XmlQualifiedName value) 
		{
			if (ElementReader.AreEqual(value, Soap12FaultCodes.SenderFaultCode) ||
				ElementReader.AreEqual(value, Soap12FaultCodes.ReceiverFaultCode) ||
				ElementReader.AreEqual(value, Soap12FaultCodes.VersionMismatchFaultCode) ||
				ElementReader.AreEqual(value, Soap12FaultCodes.MustUnderstandFaultCode)  ||
				ElementReader.AreEqual(value, Soap12FaultCodes.DataEncodingUnknownFaultCode))
			{
				return value;
			}

			if (ElementReader.AreEqual(value, SoapException.ClientFaultCode)) 
			{
				return Soap12FaultCodes.SenderFaultCode;
			}
			if (ElementReader.AreEqual(value, SoapException.ServerFaultCode)) 
			{
				return Soap12FaultCodes.ReceiverFaultCode;
			}
			if (ElementReader.AreEqual(value, SoapException.MustUnderstandFaultCode)) 
			{
				return Soap12FaultCodes.MustUnderstandFaultCode;
			}
			if (ElementReader.AreEqual(value, SoapException.VersionMismatchFaultCode)) 
			{
				return Soap12FaultCodes.VersionMismatchFaultCode;
			}
			
			return null;
		}


		/// <summary>
		/// Sets the value of the Soap relay attribute on an <see cref="XmlElement"/> that represents a Soap header.
		/// </summary>
		/// <param name="document">An <see cref="XmlDocument"/> used to create a <see cref="XmlAttribute"/> holding the Soap relay attribute.</param>
		/// <param name="element">An <see cref="XmlElement"/> that represents the SOAP header to set the attribute for.</param>
		/// <param name="relay">A <see cref="bool"/> value representing the Soap relay setting.</param>
		public void SetRelay(XmlDocument document, XmlElement element, bool relay) 
		{
			if (document == null) 
			{
				throw new ArgumentNullException("document");
			}
			if (element == null) 
			{
				throw new ArgumentNullException("element");
			}

			XmlAttribute attr = document.CreateAttribute(Prefix, "relay", NamespaceURI);
			attr.InnerText = GetEncodedStringFromBoolean(relay);

			element.Attributes.Append(attr);
		}

		/// <summary>
		///    SOAP1.2 protocol version
		/// </summary>
		public override SoapProtocolVersion SoapVersion 
		{
			get 
			{
				return SoapProtocolVersion.Soap12;
			}
		}
	}
}
