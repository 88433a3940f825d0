/*
 * Collects an element's attributes into a growable array, sorts them by namespace URI and then
 * local name, and writes each one to a CanonicalWriter as a space, the optional prefix and colon,
 * the local name, a decoded separator, the escaped value and a closing quote. Add takes entries
 * from a pool, and Clear resets them and returns them to it, so one buffer can serve many elements
 * if Clear is called between them. Sort must run before WriteTo for the output to be in sorted
 * order.
 */
using System;
using System.Collections;
using System.Xml;

/// <summary>
/// Holds the attributes of an element for canonical output. Released entries are kept in a pool and reused.
/// </summary>
internal sealed class AttributeBuffer {
	/// <summary>
	/// Starts with 8 slots and doubles when full, so capacity goes 8, 16, 32 as needed; only the
	/// first used slots hold live entries.
	/// </summary>
	private AttributeEntry[] entries = new AttributeEntry[8];

	private int used = 0;
	/// <summary>
	/// Holds entries released by Clear; Add treats a null Pop result as an empty pool and allocates
	/// a new entry.
	/// </summary>
	private readonly ObjectStack<AttributeEntry> pool = new ObjectStack<AttributeEntry>(16);

	public AttributeBuffer() {
		Clear();
	}

	public int GetCount() {
		return used;
	}

	public void AddFromAttribute(XmlAttribute attr) {
		Add(attr.Prefix, attr.LocalName, attr.NamespaceURI, attr.Value);
	}

	public void Add(string prefix, string localName, string nsUri, string value) {
		AttributeEntry attr = pool.Pop();
		if (attr == null) {
			attr = new AttributeEntry();
		}
		attr.Set(prefix, localName, nsUri, value);

		// Growth happens before storing. For example, the ninth Add finds used == 8 == Length,
		// copies the 8 entries into a new 16-slot array, then stores at index 8.
		if (used == entries.Length) {
			AttributeEntry[] t = new AttributeEntry[entries.Length * 2];
			Array.Copy(entries, 0, t, 0, used);
			entries = t;
		}
		entries[used++] = attr;
	}

	/// <summary>
	/// Each slot is nulled before its entry is reset and pooled, so the array keeps no reference to
	/// an entry that a later Add may hand out again.
	/// </summary>
	public void Clear() {
		for (int i = 0; i < used; i++) {
			AttributeEntry attr = entries[i];
			entries[i] = null;
			attr.Reset();
			pool.Push(attr);
		}
		used = 0;
	}

	public void WriteTo(CanonicalWriter writer) {

		for (int i = 0; i < used; i++) {
			entries[i].WriteTo(writer);
		}
	}

	/// <summary>
	/// Linear scan returning the first entry whose local name and namespace match exactly, in
	/// current order, which Sort changes. Null is returned both when nothing matches and when the
	/// matching entry's value is null.
	/// </summary>
	public string Find(string localName, string nsUri) {
		for (int i = 0; i < used; i++) {
			AttributeEntry a = entries[i];
			if (a.LocalName == localName) {
				if (a.NamespaceUri == nsUri) {
					return a.Value;
				}
			}
		}
		return null;
	}

	public string GetPrefix(int index) {
		// Valid indexes are 0 to used - 1; after Clear every index throws.
		if (index < 0 || index >= used) {
			throw new ArgumentOutOfRangeException(StringDecoder.GetString(1539978977));
		}
		return entries[index].Prefix;
	}

	public void Sort() {
		// Sorts only the used range, so the null slots beyond it are never passed to the comparer.
		Array.Sort(entries, 0, used, AttributeComparer.GetInstance());
	}

	/// <summary>
	/// A single attribute with prefix, local name, namespace uri and value.
	/// </summary>
	private sealed class AttributeEntry {
		internal string Prefix;
		internal string LocalName;
		internal string NamespaceUri;
		internal string Value;

		public void Set(string prefix, string localName, string nsUri, string value) {
			this.Prefix = prefix;
			this.LocalName = localName;
			this.NamespaceUri = nsUri;
			this.Value = value;
		}

		public void Reset() {
			Prefix = null;
			LocalName = null;
			NamespaceUri = null;
			Value = null;
		}

		/// <summary>
		/// Always writes a leading space, so attributes written one after another come out
		/// separated from each other and from the element name.
		/// </summary>
		public void WriteTo(CanonicalWriter writer) {
			// Skip space
			writer.Write(' ');

			// write prefix if necessary
			if (Prefix != null && Prefix.Length > 0) {
				writer.Write(Prefix);
				writer.Write(':');
				writer.Write(LocalName);
			} else {
				writer.Write(LocalName);
			}

			// write suffix
			writer.Write(StringDecoder.GetString(1539968486));

			// write value
			writer.Write(Value, CanonicalWriter.EscapeType.Value);

			// write quote
			writer.Write('\"');
		}
	}

	private sealed class AttributeComparer : IComparer {
		private static AttributeComparer instance = new AttributeComparer();

		public static AttributeComparer GetInstance() {
			return instance;
		}

		/// <summary>
		/// Orders by namespace URI first and uses the local name only to break ties, both ordinal.
		/// CompareOrdinal ranks a null URI before any non-null one, so attributes with no namespace
		/// sort first. The prefix is ignored. Any argument that is not an AttributeEntry throws
		/// ArgumentException.
		/// </summary>
		public int Compare(object xa, object ya) {
			AttributeEntry xap;
			if (!(xa is AttributeEntry)) {
				throw new ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1540010529)), StringDecoder.GetString(1540010515));
			}
			AttributeEntry yap;
			if (!(ya is AttributeEntry)) {
				throw new ArgumentException(LocalizedStrings.GetString(StringDecoder.GetString(1540010507)), StringDecoder.GetString(1540010501));
			}
			xap = (AttributeEntry)xa;
			yap = (AttributeEntry)ya;
			int compare1 = string.CompareOrdinal(xap.NamespaceUri, yap.NamespaceUri);
			if (compare1 != 0) {
				return compare1;
			}
			return string.CompareOrdinal(xap.LocalName, yap.LocalName);
		}
	}
}
