/// <summary>
/// A fixed-capacity stack of pooled objects. TryPush returns false once capacity is reached. Pop
/// returns the most recently pushed item, or null when empty. Pop and Clear null out vacated slots.
/// </summary>
internal sealed class ObjectPool<T0> where T0 : class
{
	private T0[] contents;
	private int count;

	public ObjectPool (int capacity)
	{
		this.contents = new T0[capacity];
	}

	public int Count ()
	{
		return this.count;
	}

	public T0 Pop ()
	{
		if (this.count > 0)
		{
			int index = --this.count;
			T0 value = this.contents[index];
			this.contents[index] = null;
			return value;
		}
		else
			return null;
	}

	public bool TryPush (T0 pi)
	{
		if (this.count < this.contents.Length)
		{
			this.contents[this.count++] = pi;
			return true;
		}
		else
			return false;
	}

	public void Clear ()
	{
		for (int i = 0; i < this.count; i++)
			this.contents[i] = null;
		this.count = 0;
	}
}
