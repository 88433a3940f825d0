/*
 * Reads and builds media-type strings of the form type/subtype followed by ;-separated parameters.
 * StripParameters is the base step: GetMajorType and the Matches/Is tests work on its result, so
 * any parameters are ignored when comparing. The two Read methods share GetParameter, which scans
 * the parameters for a key and returns its unquoted value or null. BuildContentType works the
 * other way, appending a charset and a boundary to a bare media type.
 */
using System;

internal sealed class ContentTypeHelper
{
	internal static string StripParameters(string contentType)
	{
		// Everything before the first ';' is kept, so "text/xml; charset=utf-8" gives "text/xml";
		// with no ';' the input is returned whole.
		int contextEnd = contentType.IndexOf(';');
		if (contextEnd >= 0)
		{
			return contentType.Substring(0, contextEnd);
		}
		else
		{
			return contentType;
		}
	}

	internal static string GetMajorType(string contentType)
	{
		string context = StripParameters(contentType);
		// Works on the stripped value, so a '/' inside a parameter is never found; "text/xml;
		// a=b/c" gives "text".
		int baseEnd = context.IndexOf('/');
		if (baseEnd >= 0)
		{
			return context.Substring(0, baseEnd);
		}
		else
		{
			return context;
		}
	}

	internal static string ReadPrimaryParameter(string contentType)
	{
		const string keyName = "charset";
		return GetParameter(contentType, keyName);
	}

	internal static string ReadSecondaryParameter(string contentType)
	{
		const string keyName = "boundary";
		return GetParameter(contentType, keyName);
	}


	// the string-parameters are passed on the src with a ; seperator
	private static string GetParameter(string src, string keyName)
	{
		
		string[] parts = src.Split(';');
		// Starts at 1 because element 0 is the media type itself, not a parameter.
		for (int i=1; i < parts.Length; i++)
		{
			// TrimStart(null) removes leading whitespace, so "; charset=x" still lines up with the
			// key.
			string part = parts[i].TrimStart(null); 
			// Only the first keyName.Length characters are compared, ignoring case, so any
			// parameter whose name begins with the key is taken.
			if (0 == String.Compare(part, 0, keyName, 0, keyName.Length, StringComparison.OrdinalIgnoreCase))
			{
				int eqPos = part.IndexOf('=', keyName.Length);
				if (eqPos >=0)
				{
					// For the part charset="utf-8", '=' is at 7, giving "\"utf-8\"", which trims
					// to utf-8.
					return part.Substring(eqPos + 1).Trim(new char[]{' ', '\'', '"', '\t'}) ;
				}
			}
		}

		// Null when no parameter matches, or when a matching part has no '='.
		return null;
	}

	internal static bool MatchesMediaType(string src, string baseString)
	{
		return String.Compare(StripParameters(src), baseString, StringComparison.OrdinalIgnoreCase) == 0;
	}

	internal static bool HasMajorMediaType(string src)
	{
		return String.Compare(GetMajorType(src), StringDecryptor.GetString(-1958884200), StringComparison.OrdinalIgnoreCase) == 0;
	}

	internal static bool IsEitherMediaType(string mimeType)
	{
		string context = ContentTypeHelper.StripParameters(mimeType);
		return ((String.Compare(context, StringDecryptor.GetString(-1958884246), StringComparison.OrdinalIgnoreCase) == 0) 
			|| (String.Compare(context, StringDecryptor.GetString(-1958884229), StringComparison.OrdinalIgnoreCase) == 0));

	}

	internal static bool IsAlternateMediaType(string mimeType)
	{
		string context = ContentTypeHelper.StripParameters(mimeType);
		return ((String.Compare(context, StringDecryptor.GetString(-1958884246), StringComparison.OrdinalIgnoreCase) == 0) 
			|| (String.Compare(context, StringDecryptor.GetString(-1958884268), StringComparison.OrdinalIgnoreCase) == 0));
	}

	internal static bool IsSingleMediaType(string mimeType)
	{
		return (String.Compare(ContentTypeHelper.StripParameters(mimeType), StringDecryptor.GetString(-1958884310), StringComparison.OrdinalIgnoreCase) == 0);
	}

	internal static string BuildContentType(string mimeType, System.Text.Encoding charSet)
	{
		return BuildContentType(mimeType, charSet, null);
	}

	internal static string BuildContentType(string mimeType, System.Text.Encoding charSet, string boundary)
	{
		// With neither value set, the media type is returned as given.
		if ((charSet == null) && (boundary == null))
		{
			return mimeType;
		}

		System.Text.StringBuilder sb = new System.Text.StringBuilder(mimeType);
		if (charSet != null)
		{
			sb.Append(StringDecryptor.GetString(-1958884294));
			sb.Append(charSet.WebName);
		}
		if (boundary != null)
		{
			// The separator text appended before the boundary depends on whether the boundary
			// already begins with the marker string.
			if (boundary.StartsWith(StringDecryptor.GetString(-1958884339), StringComparison.Ordinal))
			{
				sb.Append(StringDecryptor.GetString(-1958884331));
			}
			else
			{
				// use quotes ...
				sb.Append(StringDecryptor.GetString(-1958884379));
			}
			sb.Append(boundary);
			// A closing double quote is added only when the boundary does not already end with
			// that same marker.
			if (!boundary.EndsWith(StringDecryptor.GetString(-1958884339), StringComparison.Ordinal))
			{
				sb.Append('\"');
			}
		}

		return sb.ToString();
	}



}
