/*
 * Maps a name to an Encoding via CodePageLookup.ama and Encoding.GetEncoding, giving null if ama
 * yields nothing or GetEncoding throws.
 */
using System.Text;

internal sealed class EncodingResolver
{
	public static Encoding GetEncodingFromName(string name)
	{
		string a= CodePageLookup.ama(name);
		Encoding result= null;
		try
		{
			if (a != null && a.Length > 0)
			{
				Encoding encoding= Encoding.GetEncoding(a);
				if (encoding != null)
				{
					result= encoding;
				}
			}
		}
		catch
		{
		}
		return result;
	}
}
