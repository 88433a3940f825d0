/*
 * Static helpers that test XML attributes or raw name/value pairs against fixed strings from
 * StringDecryptor, to detect namespace declarations, and that split whitespace-separated lists.
 */
using System;

internal sealed class XmlNamespaceHelper {
	/// <summary>
	/// True only for an unprefixed attribute whose local name equals the same fixed string that
	/// TryGetNamespaceDeclaration tests.
	/// </summary>
	public static bool IsDefaultNamespaceDeclaration (System.Xml.XmlAttribute a) {
		return (
			a.Prefix.Length == 0
			&& a.LocalName.Equals(StringDecryptor.GetString(-1958872481))
		);
	}

	public static bool IsEmptyNamespaceDeclaration (System.Xml.XmlAttribute a) {
		return (
			IsDefaultNamespaceDeclaration(a)
			&& (a.Value.Length == 0)
		);
	}

	public static bool IsEmptyPair (string prefix, string name) {
		return (
			( prefix.Length == 0 )
			&& (name.Length == 0)
		);
	}

	/// <summary>
	/// Accepts two forms. A prefix equal to the fixed string yields the attribute's local name. An
	/// unprefixed attribute whose local name is that string yields an empty local name. Both return
	/// the attribute value as ns; on false the ref arguments are left unchanged.
	/// </summary>
	public static bool TryGetNamespaceDeclaration (System.Xml.XmlAttribute a, ref string localname,
							  ref string ns) {
		if (a.Prefix == StringDecryptor.GetString(-1958872481)) {
			localname = a.LocalName;
			ns = a.Value;
			return true;
		}
		else if (a.Prefix.Length == 0 && a.LocalName == StringDecryptor.GetString(-1958872481)) {
			localname = string.Empty;
			ns = a.Value;
			return true;
		}
		return false;
	}

	/// <summary>
	/// A name equal to the fixed string yields value. An empty name with a value equal to it yields
	/// an empty ns. Anything else sets ns to null and returns false.
	/// </summary>
	public static bool TryGetNamespaceDeclaration (string name, string value, out string ns) {
		if (name == StringDecryptor.GetString(-1958872481)) {
			ns = value;
			return true;
		}
		else if (name.Length == 0 && value == StringDecryptor.GetString(-1958872481)) {
			ns = string.Empty;
			return true;
		}
		else {
			ns = null;
			return false;
		}
	}

	public static bool IsNamespaceDeclarationPair (string name, string value) {
		return (name == StringDecryptor.GetString(-1958900047) && value == StringDecryptor.GetString(-1958900037));
	}

	public static string[] SplitWhitespace (string value) {
		if (value == null)
			return null;

		// A null separator array splits on whitespace. Runs of whitespace leave empty pieces; for
		// "a  b" the pieces are "a", "", "b". The loop compacts them in place, so count becomes 2
		// and the result is copied into a two-element array.
		string[] parts = value.Split((char[]) null);
		int count = 0;
		for (int i = 0; i < parts.Length; i++) {
			string part = parts[i];
			// A piece equal to the fixed string is kept, but as an empty string, whereas ordinary
			// empty pieces are dropped.
			if (part == StringDecryptor.GetString(-1958907910))
				parts[count++] = string.Empty;
			else if (parts[i].Length > 0)
				parts[count++] = part;
		}

		if (count == parts.Length)
			return parts;

		string[] result = new string[count];
		Array.Copy(parts, result, count);
		return result;
	}
}
