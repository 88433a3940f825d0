/*
 * Helpers for a messaging layer: argument range checks, percent-escaping of encoded bytes, a
 * string-to-Type converter, lazy access to assembly resources, a UTF-8 encoding with no preamble,
 * a typed async result, a reader of actor attributes, and a parser for headers shaped like
 * "group/member; key=value". LocalizedStrings is shared by the other classes to build exception
 * messages, and its single ResourceManager is created on first use. KeyValueParser keeps a cursor
 * over the header text that its private helpers move forward in turn, so they must run in the
 * order the constructor calls them.
 */
using System;
using System.Collections.Specialized;
using Microsoft.Web.Services3;
using System.Web.Services;
using System.Reflection;
using System.ComponentModel;
using System.Security;
using System.Threading;
using System.Text;
using System.Resources;
using System.Globalization;
sealed class RangeChecker
{
	/// <summary>
	/// Checks that the window [offset, offset + count) lies inside the buffer; with Length 10 and
	/// count 4, offset may be 0 through 6. Comparing offset against Length - count avoids the
	/// overflow that offset + count could hit.
	/// </summary>
	internal static void CheckBufferRange(char[] buffer, int offset, int count)
	{
		if (buffer == null)
		{
			throw new ArgumentNullException(StringDecoder.GetString(1539970527));
		}
		if (count < 0 || count > buffer.Length)
		{
			throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539970501));
		}
		if (offset < 0 || offset > buffer.Length - count)
		{
			throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539970504));
		}
	}
}
sealed class UriEscaper
{
	internal static readonly char[] hexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
	// Helpers


	internal static string EscapeUtf8(string str)
	{
		// A fresh UTF8Encoding is built on each call, and since it emits no byte order mark,
		// GetBytes output holds only the text bytes.
		return UrlEncodeNonAscii(str, new UTF8Encoding());
	}
	internal static string Escape(string str, Encoding e)
	{
		// A null encoding falls back to UTF-8, so EscapeUtf8 and Escape(str, null) give the same
		// result.
		return UrlEncodeNonAscii(str, (e == null) ? new UTF8Encoding() : e);
	}
	internal static string UnescapeUtf8(string str)
	{
		return UrlDecode(str, new UTF8Encoding());
	}
	private static string UrlEncodeNonAscii(string str, Encoding e)
	{
		if (str == null)
		{
			return null;
		}
		char ch;
		// The text is encoded first and the loop then works on bytes, so each byte of a multi-byte
		// character is escaped on its own: "é" in UTF-8 is C3 A9 and becomes "%C3%A9".
		byte[] buf = e.GetBytes(str);
		StringBuilder sb = new StringBuilder(buf.Length);
		for (int i=0; i < buf.Length; i++) {
			byte b = buf[i];
			ch = (char)b;
			// Control bytes (below 32), bytes above 127 and '%' itself are escaped, the last so
			// the output decodes back unchanged; space (32) and all other printable ASCII pass
			// through as is, so "a%b" becomes "a%25b".
			if ( b > 127 || b < 32 || ch == '%' )
				AppendPercentHex(sb, ch);
			else
				sb.Append(ch);
		}
		return sb.ToString();
	}
	private static string UrlDecode(string s, Encoding e)
	{
		if (s == null)
		{
			return null;
		}
		// The input length bounds the byte count, since each escape ("%41") or plain character
		// yields exactly one byte.
		byte[] decodedBA = new byte[s.Length];
		int decodedBACount = 0;
		int byteCount = 0;
		while (byteCount < s.Length)
			decodedBA[decodedBACount++] = System.Convert.ToByte(System.Uri.HexUnescape(s, ref byteCount));
		byte[] decodedFinalBA = new byte[decodedBACount];
		System.Array.Copy((System.Array)decodedBA, 0, (System.Array)decodedFinalBA, 0, decodedBACount);
		// Bytes are gathered first and decoded together so that multi-byte sequences split over
		// several escapes rebuild into single characters.
		return e.GetString(decodedFinalBA);
	} // UrlDecode
	private static void AppendPercentHex(StringBuilder sb, char ch)
	{
		sb.Append('%');
		// The high nibble picks the first digit and the low nibble the second: 0xC3 gives 'C' then
		// '3'.
		sb.Append(hexDigits[((int)ch >> 4) & 0xf]);
		sb.Append(hexDigits[(int)ch & 0xf]);
	}
}
/// <summary>
/// Converts type names given as strings into Type objects through TransportTypeResolver, and turns
/// a Type back into its name with Type.ToString.
/// </summary>
sealed class TypeNameConverter: TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
	{
		return sourceType == typeof(string);
	}
	public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
	{
		return destinationType == typeof(Type);
	}
	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	{
		if (value == null) {
			throw new ArgumentNullException(StringDecoder.GetString(1539977243));
		}
		if (value.GetType() != typeof(string)) {
			// Only an exact string is accepted; the offending runtime type name is formatted into
			// the localized message.
			throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539977243), LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977239), new object[] { value.GetType().ToString() }));
		}
		return TransportTypeResolver.ResolveType((string)value, true);
	}
	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	{
		if (destinationType == null) {
			throw new ArgumentNullException(StringDecoder.GetString(1539977217));
		}
		if (destinationType != typeof(string)) {
			throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539977217), LocalizedStrings.GetFormattedString(StringDecoder.GetString(1539977239), new object[] { destinationType.ToString() }));
		}
		if (value == null) {
			throw new ArgumentNullException(StringDecoder.GetString(1539977243));
		}
		// The value is cast to Type, so a value of any other kind raises InvalidCastException
		// here.
		return ((Type)value).ToString();
	}
}
sealed class LocalizedStrings
{
	private System.Resources.ResourceManager resourceMan;
	internal LocalizedStrings()
	{
		// The resource base name is resolved against the assembly that holds this class, so the
		// resources must be embedded there.
		resourceMan = new System.Resources.ResourceManager(StringDecoder.GetString(1540012806), this.GetType().Module.Assembly);
	}
	private static LocalizedStrings loader = null;
	private static object s_InternalSyncObject = new object();
	/// <summary>
	/// Double-checked locking: the outer test skips the lock once the instance exists, and the
	/// inner test stops two threads that both saw null from each building one.
	/// </summary>
	private static LocalizedStrings GetLoader()
	{
		if (loader == null)
		{
			object s = s_InternalSyncObject;
			Monitor.Enter(s);
			try
			{
				if (loader == null)
				{
					LocalizedStrings sr = new LocalizedStrings();
				    loader = sr;
				}
			}
			finally
			{
				Monitor.Exit(s);
			}
		}
		return loader;
	}
	public static string GetString(string name)
	{
		CultureInfo culture = null;
		// A null culture makes ResourceManager use the current thread's UI culture.
		return GetStringForCulture(culture, name);
	}
	public static string GetFormattedString(string name, object[] args)
	{
		CultureInfo culture = null;
		return GetFormattedStringForCulture(culture, name, args);
	}
	public static string GetStringForCulture(CultureInfo culture, string name)
	{
		LocalizedStrings sys = GetLoader();
		if (sys == null)
		{
			return null;
		}
		return sys.resourceMan.GetString(name, culture);
	}
	public static string GetFormattedStringForCulture(CultureInfo culture, string name, object[] args)
	{
		LocalizedStrings sys = GetLoader();
		if (sys == null)
		{
			return null;
		}
		// A missing resource gives null from GetString, and that null is returned whether or not
		// args are present.
		string res = sys.resourceMan.GetString(name, culture);
		if (args != null)
		{
			// String.Format runs only when there is at least one argument, so text holding literal
			// braces is returned untouched by callers that pass no arguments.
			if (args.Length > 0)
			{
				return String.Format(res, args);
			}
		}
		return res;
	}
	//METHODS FOR RETRIEVING RESOURCES BY -TYPE-
	public static bool GetBoolean(string name)
	{
		CultureInfo culture = null;
		return GetBooleanForCulture(culture, name);
	}
	/// <summary>
	/// Each typed getter here returns the type's default (false, '\0', 0) when the resource is
	/// missing or holds a value of another type, rather than throwing or converting.
	/// </summary>
	public static bool GetBooleanForCulture(CultureInfo culture, string name)
	{
		bool ret = false;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Boolean)
			{
				ret = (Boolean) obj;
			}
		}
		return ret;
	}
	public static char GetChar(string name)
	{
		CultureInfo culture = null;
		return GetCharForCulture(culture, name);
	}
	public static char GetCharForCulture(CultureInfo culture, string name)
	{
		char ret = '\0';
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Char)
			{
				ret = (Char) obj;
			}
		}
		return ret;
	}
	public static byte GetByte(string name)
	{
		CultureInfo culture = null;
		return GetByteForCulture(culture, name);
	}
	public static byte GetByteForCulture(CultureInfo culture, string name)
	{
		byte ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Byte)
			{
				ret = (Byte) obj;
			}
		}
		return ret;
	}
	public static short GetInt16(string name)
	{
		CultureInfo culture = null;
		return GetInt16ForCulture(culture, name);
	}
	public static short GetInt16ForCulture(CultureInfo culture, string name)
	{
		short ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Int16)
			{
				ret = (Int16) obj;
			}
		}
		return ret;
	}
	public static int GetInt32(string name)
	{
		CultureInfo culture = null;
		return GetInt32ForCulture(culture, name);
	}
	public static int GetInt32ForCulture(CultureInfo culture, string name)
	{
		int ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Int32)
			{
				ret = (Int32) obj;
			}
		}
		return ret;
	}
	public static long GetInt64(string name)
	{
		CultureInfo culture = null;
		return GetInt64ForCulture(culture, name);
	}
	public static long GetInt64ForCulture(CultureInfo culture, string name)
	{
		long ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Int64)
			{
				ret = (Int64) obj;
			}
		}
		return ret;
	}
	public static float GetSingle(string name)
	{
		CultureInfo culture = null;
		return GetSingleForCulture(culture, name);
	}
	public static float GetSingleForCulture(CultureInfo culture, string name)
	{
		float ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Single)
			{
				ret = (Single) obj;
			}
		}
		return ret;
	}
	public static double GetDouble(string name)
	{
		CultureInfo culture = null;
		return GetDoubleForCulture(culture, name);
	}
	public static double GetDoubleForCulture(CultureInfo culture, string name)
	{
		double ret = 0;
		LocalizedStrings sys = GetLoader();
		if (sys != null)
		{
			object obj = sys.resourceMan.GetObject(name, culture);
			if (obj is Double)
			{
				ret = (Double) obj;
			}
		}
		return ret;
	}
	public static object GetObject(string name)
	{
		CultureInfo culture = null;
		return GetObjectForCulture(culture, name);
	}
	public static object GetObjectForCulture(CultureInfo culture, string name)
	{
		LocalizedStrings sys = GetLoader();
		if (sys == null)
		{
			return null;
		}
		return sys.resourceMan.GetObject(name, culture);
	}
}
/// <summary>
/// Returning an empty preamble means writers that ask the encoding for its preamble write no UTF-8
/// byte order mark.
/// </summary>
sealed class Utf8WithoutPreamble: UTF8Encoding
{
	public override byte[] GetPreamble() {
		return new byte[0];
	}
}
abstract class TypedAsyncResult<T0>: Microsoft.Web.Services3.AsyncResult
{
	private T0 data;
	//========================================================================
	// Implementation details
	//========================================================================
	public T0 Result()
	{
		return data;
	}
	/// <summary>
	/// The result is stored before Complete is called so that any code woken by completion reads
	/// the final value.
	/// </summary>
	protected void SetResult(T0 data, bool completedSynchronously)
	{
		this.data = data;
		base.Complete(completedSynchronously);
	}
	public static T0 EndTyped(IAsyncResult result)
	{
		if (result == null) {
			throw new System.ArgumentNullException(StringDecoder.GetString(1539977461));
		}
		// The cast checks the exact generic argument, so a result created for another T0 is
		// rejected with ArgumentException here.
		TypedAsyncResult<T0> arState = result as TypedAsyncResult<T0>;
		if (arState == null) {
			string format = StringDecoder.GetString(1540007215);
			object[] args = new object[]{StringDecoder.GetString(1540007192)};
			throw new System.ArgumentException(LocalizedStrings.GetFormattedString(format, args), StringDecoder.GetString(1539977461));
		}
		// The result is read only after the base End call returns.
		Microsoft.Web.Services3.AsyncResult.End(arState);
		return arState.Result();
	}
}
class ActorInfo
{
	private Microsoft.Web.Services3.Messaging.SoapActorAttribute actorAttribute;
	private Type targetType;
	//========================================================================
	// Construction
	//========================================================================
	public ActorInfo(Type type)
	{
		if (type == null) {
			throw new System.ArgumentNullException(StringDecoder.GetString(1539973217));
		}
		targetType = type;
		// Inherited attributes are included; if several SoapActorAttribute instances appear, the
		// last one handed to ProcessAttribute is kept.
		object[] arAttributes = type.GetCustomAttributes(true /* inherit */);
		foreach (object arAttribute in arAttributes) {
			// ProcessAttribute is virtual and is called from this constructor, so an override runs
			// before the derived class's own constructor body.
			ProcessAttribute(arAttribute);
		}
	}
	//========================================================================
	// Attribute related
	//========================================================================
	public virtual Uri GetActor()
	{
		if (actorAttribute == null)
			return null;
		return actorAttribute.Actor;
	}
	/// <summary>
	/// Differs from GetActor() != null only in name; both are false when no attribute was found or
	/// its Actor is null.
	/// </summary>
	public virtual bool HasActor()
	{
		if (actorAttribute != null) {
			if (actorAttribute.Actor != null) {
				return true;
			}
		}
		return false;
	}
	protected virtual void ProcessAttribute(object attribute)
	{
		if (attribute is Microsoft.Web.Services3.Messaging.SoapActorAttribute) {
			actorAttribute = attribute as Microsoft.Web.Services3.Messaging.SoapActorAttribute;
		}
	}
	//========================================================================
	// Properties
	//========================================================================
	public Type GetTargetType()
	{
		return targetType;
	}
}
/// <summary>
/// Parses text like "text/plain; charset=\"utf-8\"" into groupName "text", memberName "plain" and a
/// values entry charset → utf-8.
/// </summary>
class KeyValueParser
{
	private string source;
	private string identity;
	private string groupName;
	private string memberName;
	private int position;
	private int end;
	private StringDictionary values = new StringDictionary();
	//========================================================================
	// Construction
	//========================================================================
	public KeyValueParser(string headerValue)
	{
		source = headerValue;
		// An empty header makes Param return null at once, leaving identity, groupName and
		// memberName null and values empty.
		HeaderValueInit(headerValue);
		KeyValueParser.Pair param = Param();
		if (param != null) {
			// The first segment must be a bare identity; "a=b; c=d" is rejected because it already
			// carries a value.
			if (param.value != null)
				throw new System.ArgumentException(String.Format(CultureInfo.InvariantCulture, StringDecoder.GetString(1539966455), new object[]{headerValue}));
			identity = param.key;
			TypeInit(identity);
			while ((param = Param()) != null)
				values.Add(param.key, param.value);
		}
	}
	//========================================================================
	// Properties
	//========================================================================
	public string GetSource()
	{
		return source;
	}
	public string GetIdentity()
	{
		return identity;
	}
	public string GetGroupName()
	{
		return groupName;
	}
	public string GetMemberName()
	{
		return memberName;
	}
	public StringDictionary GetValues()
	{
		return values;
	}
	//========================================================================
	// Implementation details
	//========================================================================
	private void HeaderValueInit(string str)
	{
		position = 0;
		end = str.Length;
	}
	private void TypeInit(string str)
	{
		int end;
		end = str.IndexOf('/');
		// The first '/' splits the identity, so "a/b/c" gives group "a" and member "b/c"; a
		// missing '/' or one at the end is rejected, while "/b" gives an empty group.
		if (end < 0 || end == (str.Length - 1))
			throw new System.ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1539966404)));
		groupName = str.Substring(0, end);
		memberName = str.Substring(end + 1);
	}
	private KeyValueParser.Pair Param()
	{
		KeyValueParser.Pair param;
		if (position >= end)
			return null;
		param = new KeyValueParser.Pair();
		StringBuilder buff = new StringBuilder();
		char ch = '\0';
		while (position < end) {
			ch = source[position++];
			if (ch == ';')
				break;
			if (ch == '=') {
				// Text before '=' becomes the key and the buffer restarts for the value; a second
				// '=' in the same segment replaces the key with the text since the first.
				param.key = buff.ToString().Trim();
				buff = new StringBuilder();
				continue;
			}
			if (ch == '\"') {
				// A quote is only allowed after '=', so a quoted key is rejected.
				if (param.key == null)
					throw new System.ArgumentException(StringDecoder.GetString(1539966390));
				QuotedStringInit(buff);
			}
			else if (ch == '\\')
				throw new System.ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1539966326)));
			else
				buff.Append(ch);
		}
		// A segment with no '=' yields its trimmed text as a key with a null value.
		if (param.key != null)
			param.value = buff.ToString().Trim();
		else
			param.key = buff.ToString().Trim();
		return param;
	}
	private void QuotedStringInit(StringBuilder buff)
	{
		char ch = '\0';
		while (position < end) {
			ch = source[position++];
			if (ch == '\"')
				break;
			// Inside quotes a backslash makes the next character literal, so "\"a\\\"b\"" yields
			// a"b; outside quotes a backslash is rejected in Param.
			if (ch == '\\') {
				ch = source[position++];
			}
			buff.Append(ch);
		}
		// Reaching the end of input without a closing quote leaves ch as some other character,
		// which raises the unterminated-string error.
		if (ch != '\"')
			throw new System.ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1539966304)));
	}
	private sealed class Pair
	{
		public string key;
		public string value;
	}
}
