/// <summary>
/// A fixed-capacity last-in-first-out stack of references that never grows. Push returns false when
/// the stack is full, and Pop returns null when it is empty. Popped and cleared slots are nulled so
/// the array releases the objects.
/// </summary>
internal sealed class ObjectStack<T> where T : class
{
    private T[] items;
    /// <summary>
    /// Also the index of the next free slot.
    /// </summary>
    private int count;

    public ObjectStack(int capacity)
    {
        this.items = new T[capacity];
    }

    public int GetCount()
    {
        return this.count;
    }

    public T Pop()
    {
        if (this.count > 0)
        {
            this.count = this.count - 1;
            T result = this.items[this.count];
            this.items[this.count] = default(T);
            return result;
        }
        return default(T);
    }

    public bool Push(T item)
    {
        if (this.count < this.items.Length)
        {
            this.items[this.count] = item;
            this.count = this.count + 1;
            return true;
        }
        return false;
    }

    public void Clear()
    {
        for (int i = 0; i < this.count; i++)
        {
            this.items[i] = default(T);
        }
        this.count = 0;
    }
}
