using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

[DefaultMember("Item")]
internal sealed class NamedItemCollection : ICollection, IEnumerable
{
	private sealed class ItemEnumerator : IEnumerator
	{
		private NamedItemCollection parentcollection;

		private int version;

		private IEnumerator sctenum;

		private NameValuePair current;

		private ArrayList currentArray;

		private int currentIndex = -1;

		public object Current
		{
			get
			{
				if (version != parentcollection.collectionVersion)
				{
					throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770661)));
				}
				if (currentIndex >= 0)
				{
					return currentArray[currentIndex];
				}
				return current;
			}
		}

		public ItemEnumerator(NamedItemCollection tar)
		{
			parentcollection = tar;
			version = tar.collectionVersion;
			Reset();
		}

		public void Reset()
		{
			currentIndex = -1;
			sctenum = parentcollection.allItems.Values.GetEnumerator();
		}

		public bool MoveNext()
		{
			if (currentIndex != -1)
			{
				int num = currentIndex + 1;
				currentIndex = num;
				if (num < currentArray.Count)
				{
					return true;
				}
			}
			if (!sctenum.MoveNext())
			{
				return false;
			}
			currentArray = (sctenum.Current as ArrayList);
			if (currentArray == null)
			{
				currentIndex = -1;
				current = (NameValuePair)sctenum.Current;
			}
			else
			{
				currentIndex = 0;
			}
			return true;
		}
	}

	private int Duplicates;

	private int collectionVersion;

	private Hashtable allItems = new Hashtable();

	public NameValuePair GetPrimary()
	{
		return allItems[StringDecryptor.ResolveString(1891770647)] as NameValuePair;
	}

	public void SetPrimary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891770647))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891770647), value);
	}

	public NameValuePair GetSecondary()
	{
		return allItems[StringDecryptor.ResolveString(1891770623)] as NameValuePair;
	}

	public void SetSecondary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891770623))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891770623), value);
	}

	public NameValuePair GetTertiary()
	{
		return allItems[StringDecryptor.ResolveString(1891770581)] as NameValuePair;
	}

	public void SetTertiary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891770581))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891770581), value);
	}

	public NameValuePair GetQuaternary()
	{
		return allItems[StringDecryptor.ResolveString(1891770549)] as NameValuePair;
	}

	public void SetQuaternary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891770549))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891770549), value);
	}

	public NameValuePair GetQuinary()
	{
		return allItems[StringDecryptor.ResolveString(1891776713)] as NameValuePair;
	}

	public void SetQuinary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891776713))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891776713), value);
	}

	public NameValuePair GetSenary()
	{
		return allItems[StringDecryptor.ResolveString(1891770532)] as NameValuePair;
	}

	public void SetSenary(NameValuePair value)
	{
		if (value != null && value.GetKey() != StringDecryptor.ResolveString(1891770532))
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770637)), StringDecryptor.ResolveString(1891767318));
		}
		SetItem(StringDecryptor.ResolveString(1891770532), value);
	}

	public int Count
	{
		get
		{
			return allItems.Count + Duplicates;
		}
	}

	public bool IsSynchronized => false;

	public object SyncRoot => this;

	public IEnumerator GetEnumerator()
	{
		return new ItemEnumerator(this);
	}

	public void CopyTo(Array array, int index)
	{
		if (array == null)
		{
			throw new ArgumentNullException(StringDecryptor.ResolveString(1891770513));
		}
		if (index < 0 || index >= array.Length)
		{
			throw new ArgumentOutOfRangeException(StringDecryptor.ResolveString(1891767020), MessageFormatter.Format(StringDecryptor.ResolveString(1891770501)));
		}
		if (array.Length - index < Count)
		{
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891770487)), StringDecryptor.ResolveString(1891770513));
		}
		foreach (object item in this)
		{
			array.SetValue(item, index);
			index++;
		}
	}

	public void Clear()
	{
		allItems.Clear();
		Duplicates = 0;
		collectionVersion++;
	}

	public void AddNamed(string key, string value)
	{
		if (key == null)
		{
			throw new ArgumentNullException(StringDecryptor.ResolveString(1891767373));
		}
		if (value == null)
		{
			throw new ArgumentNullException(StringDecryptor.ResolveString(1891767318));
		}
		bool isUnique = false;
		string text = key;
		if (text != null)
		{
			if (text == StringDecryptor.ResolveString(1891776713) || text == StringDecryptor.ResolveString(1891770623) || text == StringDecryptor.ResolveString(1891770581) || text == StringDecryptor.ResolveString(1891770549) || text == StringDecryptor.ResolveString(1891770532))
			{
				isUnique = true;
			}
		}
		NameValuePair pair = new NameValuePair(key, value);
		AddItem(pair, isUnique);
	}

	public void Add(NameValuePair pair)
	{
		if (pair == null)
		{
			throw new ArgumentNullException(StringDecryptor.ResolveString(1891770489));
		}
		AddItem(pair, IsUniqueKey(pair.GetKey()));
	}

	private static bool IsUniqueKey(string key)
	{
		if (key == null)
		{
			return false;
		}
		if (KeyIndexCache.UniqueKeys == null)
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(17);
			dictionary.Add(StringDecryptor.ResolveString(1891776713), 0);
			dictionary.Add(StringDecryptor.ResolveString(1891770623), 1);
			dictionary.Add(StringDecryptor.ResolveString(1891770581), 2);
			dictionary.Add(StringDecryptor.ResolveString(1891770647), 3);
			dictionary.Add(StringDecryptor.ResolveString(1891770549), 4);
			dictionary.Add(StringDecryptor.ResolveString(1891770477), 5);
			dictionary.Add(StringDecryptor.ResolveString(1891777006), 6);
			dictionary.Add(StringDecryptor.ResolveString(1891770448), 7);
			dictionary.Add(StringDecryptor.ResolveString(1891770437), 8);
			dictionary.Add(StringDecryptor.ResolveString(1891770444), 9);
			dictionary.Add(StringDecryptor.ResolveString(1891770418), 10);
			dictionary.Add(StringDecryptor.ResolveString(1891770403), 11);
			dictionary.Add(StringDecryptor.ResolveString(1891770386), 12);
			dictionary.Add(StringDecryptor.ResolveString(1891770368), 13);
			dictionary.Add(StringDecryptor.ResolveString(1891771391), 14);
			dictionary.Add(StringDecryptor.ResolveString(1891770532), 15);
			dictionary.Add(StringDecryptor.ResolveString(1891771364), 16);
			KeyIndexCache.UniqueKeys = dictionary;
		}
		if (KeyIndexCache.UniqueKeys.TryGetValue(key, out var value))
		{
			switch (value)
			{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
				return true;
			}
		}
		return false;
	}

	private void AddItem(NameValuePair name, bool isUnique)
	{
		if (isUnique)
		{
			if (allItems[name.GetKey()] == null)
			{
				allItems[name.GetKey()] = name;
				collectionVersion++;
				return;
			}
			throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891771350)));
		}
		ArrayList arrayList = allItems[name.GetKey()] as ArrayList;
		if (arrayList == null)
		{
			arrayList = new ArrayList();
			allItems[name.GetKey()] = arrayList;
		}
		arrayList.Add(name);
		if (arrayList.Count > 1)
		{
			Duplicates++;
		}
		collectionVersion++;
	}

	public void RemoveKey(string key)
	{
		object obj = allItems[key];
		if (obj == null)
		{
			return;
		}
		if (obj is ArrayList arrayList)
		{
			Duplicates -= arrayList.Count - 1;
		}
		allItems.Remove(key);
		collectionVersion++;
	}

	public void Remove(NameValuePair name)
	{
		if (IsUniqueKey(name.GetKey()))
		{
			RemoveKey(name.GetKey());
		}
		else if (allItems[name.GetKey()] is ArrayList arrayList && arrayList.Contains(name))
		{
			arrayList.Remove(name);
			if (arrayList.Count <= 0)
			{
				allItems[name.GetKey()] = null;
			}
			else
			{
				Duplicates--;
			}
		}
		collectionVersion++;
	}

	public bool ContainsKey(string key)
	{
		return allItems.Contains(key);
	}

	public bool Contains(NameValuePair name)
	{
		if (IsUniqueKey(name.GetKey()))
		{
			return ContainsKey(name.GetKey());
		}
		if (allItems[name.GetKey()] is ArrayList arrayList)
		{
			return arrayList.Contains(name);
		}
		return false;
	}

	public NameValuePair GetFirst(string key)
	{
		if (IsUniqueKey(key))
		{
			return (NameValuePair)allItems[key];
		}
		object obj = allItems[key];
		if (!(obj is ArrayList arrayList))
		{
			return null;
		}
		return (NameValuePair)arrayList[0];
	}

	public NameValuePair[] GetAll(string key)
	{
		if (IsUniqueKey(key))
		{
			NameValuePair record = (NameValuePair)allItems[key];
			if (record != null)
			{
				return new NameValuePair[1] { record };
			}
		}
		else if (allItems[key] is ArrayList arrayList)
		{
			return (NameValuePair[])arrayList.ToArray(typeof(NameValuePair));
		}
		return new NameValuePair[0];
	}

	public NameValuePair GetByKey(string key)
	{
		if (!IsUniqueKey(key))
		{
			throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891771352)));
		}
		return (NameValuePair)allItems[key];
	}

	public void SetItem(string key, NameValuePair r)
	{
		if (!IsUniqueKey(key))
		{
			throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.ResolveString(1891771352)));
		}
		if (r == null)
		{
			allItems.Remove(key);
		}
		else
		{
			allItems[key] = r;
		}
		collectionVersion++;
	}
}
