/// <summary>
/// Plain mutable int holder; SetCount stores any value without checks.
/// </summary>
sealed class Counter
{
	private int count;
	
	public int GetCount()
	{
		return count;
	}
	
	public void SetCount(int idx)
	{
		count = idx;
	}
}
