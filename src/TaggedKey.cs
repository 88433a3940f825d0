/// <summary>
/// flags is set only by the constructor; SetKey changes only this copy of the struct.
/// </summary>
struct TaggedKey {
	private int key; private readonly byte flags;
	public TaggedKey(int key, byte val) : this() { SetKey(key); flags = val; }
	
	[Marker]public int GetKey() { return key; }
	
	public void SetKey(int idx) { key = idx; }
	
	[Marker]public byte GetFlags() { return flags; }

	public override bool Equals(object obj) { if(obj is TaggedKey) { TaggedKey d = (TaggedKey)obj; return IsEqualTo(d); } else { return false; } }
	/// <summary>
	/// Equality and hash use only the key, so values differing only in flags compare equal.
	/// </summary>
	public bool IsEqualTo(TaggedKey d) { return d.GetKey() == GetKey(); }
	public static bool operator ==(TaggedKey c, TaggedKey d) { return c.IsEqualTo(d); }
	public static bool operator !=(TaggedKey c, TaggedKey d) { return !(c == d); }
	public override int GetHashCode() { return GetKey().GetHashCode(); }
	public override string ToString() { return GetKey().ToString(); }
}
