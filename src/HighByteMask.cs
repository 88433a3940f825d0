#nullable enable

static class HighByteMask
{
	public static int MaskHighByte(int value) { return value & unchecked((int)0xFF000000); }
}
