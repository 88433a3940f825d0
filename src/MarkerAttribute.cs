using System;

// The mark the obfuscator's runtime puts on its own types and members ([Marker], [MarkerAttribute2] in older copies).
internal sealed class MarkerAttribute : Attribute
{
}
