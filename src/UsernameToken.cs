/*
 * Holds a username and an optional nonce and converts them to and from XML. ToXml writes the
 * username as an attribute and the nonce as an attribute of a child element. ReadXml reads both
 * back from an element with the expected name and namespace.
 */
using System;
using System.Xml;

internal sealed partial class UsernameToken
{
	private string _username;
	private string _nonce;

	public UsernameToken(string username, string nonce)
	{
		_username = username;
		_nonce = nonce;
	}

	public string GetUsername()
	{
		return _username;
	}

	public XmlElement ToXml(XmlDocument document)
	{
		XmlElement element = document.CreateElement(ResourceStrings.GetString(862034704), ResourceStrings.GetString(862034791), ResourceStrings.GetString(862034762));
		// When the username is null, a fixed resource string is written in its place, so reading
		// the element back gives that string and not null.
		if (_username != null)
			element.SetAttribute(ResourceStrings.GetString(862034593), _username);
		else
			element.SetAttribute(ResourceStrings.GetString(862034593), ResourceStrings.GetString(862034609));

		if (_nonce != null && _nonce.Length > 0)
		{
			XmlElement child = document.CreateElement(ResourceStrings.GetString(862034659), ResourceStrings.GetString(862034682), ResourceStrings.GetString(862034609));
			child.SetAttribute(ResourceStrings.GetString(862034624), _nonce);
			element.AppendChild(child);
		}
		return element;
	}

	public void ReadXml(XmlElement element)
	{
		// On a mismatch, throws ArgumentException naming the expected local name and the element's
		// actual name and namespace.
		if (element.LocalName != ResourceStrings.GetString(862034791) || element.NamespaceURI != ResourceStrings.GetString(862034762))
		{
			object[] args = new object[3];
			args[0] = ResourceStrings.GetString(862034791);
			args[1] = element.LocalName;
			args[2] = element.NamespaceURI;
			throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862037440), args));
		}

		// Cleared first so that an element with no matching child leaves the nonce null; a missing
		// username attribute reads as an empty string.
		_nonce = null;
		_username = element.GetAttribute(ResourceStrings.GetString(862034593));
		foreach (XmlNode node in element.ChildNodes)
		{
			XmlElement child = node as XmlElement;
			if (child != null
				&& child.LocalName.Equals(ResourceStrings.GetString(862034682))
				&& child.NamespaceURI.Equals(ResourceStrings.GetString(862034609))
				&& child.HasAttribute(ResourceStrings.GetString(862034624)))
			{
				_nonce = child.GetAttribute(ResourceStrings.GetString(862034624));
				// Only the first child that matches the name, the namespace and the nonce
				// attribute is used.
				break;
			}
		}
	}

	public string GetNonce()
	{
		return _nonce;
	}
}
