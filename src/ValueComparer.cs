using System.Linq;

static class ValueComparer
{
	// The same index list: both none, or the same numbers in the same order.
	public static bool ArraysEqual(int[] a, int[] b) { return a == b || (a != null && b != null && a.SequenceEqual(b)); }
}
