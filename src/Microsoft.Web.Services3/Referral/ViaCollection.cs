/*
 * Keeps an ordered, ArrayList-backed list of Via headers that never holds null through its own
 * methods, because Add, Insert and the indexer setter reject null. Index checks throw
 * ArgumentOutOfRangeException before ArrayList is touched. Clone gives a new list whose elements
 * are clones of each Via.
 */
namespace Microsoft.Web.Services3.Referral
{
	using Microsoft.Web.Services3;
	using System;
	using System.Collections;

	public class ViaCollection : ICollection, IEnumerable, ICloneable 
	{
		ArrayList list = new ArrayList();

		public ViaCollection()
		{
		}

		/// <summary>
		/// Valid indexes run from 0 to Count - 1; with three items, index 3 throws.
		/// </summary>
		public Via this[int index] 
		{
			get 
			{
				if ((index < 0) || (index >= list.Count))
					throw new ArgumentOutOfRangeException("index");
				return list[index] as Via;
			}
			set 
			{
				if ((index < 0) || (index >= list.Count))
					throw new ArgumentOutOfRangeException("index");
				if (value == null)
					throw new ArgumentNullException("value");
				list[index] = value;
			}
		}

		public int Add(Via via)
		{
			if (via == null)
				throw new ArgumentNullException("via");
			return list.Add(via);
		}

		public object Clone() 
		{
			ViaCollection clone = new ViaCollection();
			int count = list.Count;
			// Cloning each element means changes to the clone's list or entries leave this
			// collection unchanged.
			for (int i = 0; i < count; i++) 
			{
				Via via = list[i] as Via;
				clone.Add(via.Clone() as Via);
			}
			return clone;
		}

		void ICollection.CopyTo(Array array, int index)
		{
			list.CopyTo(array, index);
		}
        
		public void CopyTo(Via[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

		public int Count
		{
			get { return list.Count; }
		}


		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <summary>
		/// Unlike the indexer, index may equal Count, which appends; with three items, 0 through 3
		/// are accepted.
		/// </summary>
		public void Insert(int index, Via via)
		{
			if ((index < 0) || (index > list.Count))
				throw new ArgumentOutOfRangeException("index");
			if (via == null)
				throw new ArgumentNullException("via");
			list.Insert(index, via);
		}

		public void InsertRange(int index, ViaCollection collection)
		{
			if ((index < 0) || (index > list.Count))
				throw new ArgumentOutOfRangeException("index");
			if (collection == null)
				throw new ArgumentNullException("collection");
			// The collection is passed as an ICollection, so ArrayList reads it through
			// ICollection.CopyTo; its elements are added as they are, not cloned.
			list.InsertRange(index, collection);
		}

		public bool IsSynchronized
		{
			get { return list.IsSynchronized; }
		}

		public void RemoveAt(int index)
		{
			if ((index < 0) || (index >= list.Count))
				throw new ArgumentOutOfRangeException("index");
			list.RemoveAt(index);
		}

		/// <summary>
		/// ArrayList exposes this object for callers that lock around access themselves.
		/// </summary>
		public object SyncRoot
		{
			get { return list.SyncRoot; }
		}
	}
}
