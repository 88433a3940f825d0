using System;
using System.Collections;

sealed class NamedEntryCollection : ICollection
{
  #region Fields

  //-------------------------------------------------------------------
  // Contains the entries of this collection.
  // The keys of the hashtable are entry names; the values are single
  // entries for predefined names and lists of entries for all others.
  Hashtable newdclns = new Hashtable();

  private int duplicateCount = 0;
  private int modificationFlag = 0;

  // Resource ids of the predefined names
  private static readonly int[] knownKeyIds = {
      862030993, 862033063, 862033037, 862033231, 862033133, 862032949,
      862031286, 862032904, 862032925, 862032916, 862033002, 862033019,
      862032970, 862032984, 862033831, 862033148, 862033852
  };

  #endregion //Fields

  #region Constructors

  //---------------------------------------------------------------------
  public NamedEntryCollection()
  //---------------------------------------------------------------------
  {
  }

  #endregion //Constructors

  #region Special slot methods

  //---------------------------------------------------------------------
  public HeaderEntry GetPrimarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862033231)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetPrimarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862033231))
          SetKnown(ResourceStrings.GetString(862033231), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //---------------------------------------------------------------------
  public HeaderEntry GetSecondarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862033063)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetSecondarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862033063))
          SetKnown(ResourceStrings.GetString(862033063), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //---------------------------------------------------------------------
  public HeaderEntry GetTertiarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862033037)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetTertiarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862033037))
          SetKnown(ResourceStrings.GetString(862033037), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //---------------------------------------------------------------------
  public HeaderEntry GetQuaternarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862033133)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetQuaternarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862033133))
          SetKnown(ResourceStrings.GetString(862033133), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //---------------------------------------------------------------------
  public HeaderEntry GetQuinarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862030993)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetQuinarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862030993))
          SetKnown(ResourceStrings.GetString(862030993), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //---------------------------------------------------------------------
  public HeaderEntry GetSenarySlot()
  //---------------------------------------------------------------------
  {
      return newdclns[ResourceStrings.GetString(862033148)] as HeaderEntry;
  }

  //---------------------------------------------------------------------
  public void SetSenarySlot(HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (value == null || value.pi() == ResourceStrings.GetString(862033148))
          SetKnown(ResourceStrings.GetString(862033148), value);
      else
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862033237)), ResourceStrings.GetString(862036046));
  }

  //-------------------------------------------------------------------
  public void Clear()
  //-------------------------------------------------------------------
  {
      newdclns.Clear();
      this.duplicateCount = 0;
      this.modificationFlag++;
  }

  #endregion //Special slot methods

  #region Standard Hashtable methods

  //-------------------------------------------------------------------
  public void AddNamed(string prefix, string uri)
  //-------------------------------------------------------------------
  {
      if(prefix == null) { throw new ArgumentNullException(ResourceStrings.GetString(862035989)); }
      if(uri == null)    { throw new ArgumentNullException(ResourceStrings.GetString(862036046)); }

      bool isAlwaysStored = false;
      if (prefix == ResourceStrings.GetString(862030993)
          || prefix == ResourceStrings.GetString(862033063)
          || prefix == ResourceStrings.GetString(862033037)
          || prefix == ResourceStrings.GetString(862033133)
          || prefix == ResourceStrings.GetString(862033148)) {
          isAlwaysStored = true;
      }
      HeaderEntry nsDecl = new HeaderEntry(prefix, uri);
      this.StoreEntry(nsDecl, isAlwaysStored);
  }

  //-------------------------------------------------------------------
  public void Add(HeaderEntry nsDecl)
  //-------------------------------------------------------------------
  {
      if (nsDecl == null) {
          throw new ArgumentNullException(ResourceStrings.GetString(862032929));
      }

      // a predefined name holds a single entry
      this.StoreEntry(nsDecl, IsKnownKey(nsDecl.pi()));
  }

  // Stores an entry either as the single entry of its name or in the list of its name
  //-------------------------------------------------------------------
  private void StoreEntry(HeaderEntry nsDecl, bool isSingle)
  //-------------------------------------------------------------------
  {
      if(isSingle) {
          // add single entry only if it doesn't exist
          if(newdclns[nsDecl.pi()] == null) {
              newdclns[nsDecl.pi()] = nsDecl;
              ++modificationFlag;
              return;
          }
          throw new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862033806)));
      }

      ArrayList list = newdclns[nsDecl.pi()] as ArrayList;
      if (list == null) {
          list = new ArrayList();
          newdclns[nsDecl.pi()] = list;
      }
      list.Add(nsDecl);
      if (list.Count > 1) {
          duplicateCount++;
      }
      ++modificationFlag;
  }

  //-------------------------------------------------------------------
  public void RemoveKey(string key)
  //-------------------------------------------------------------------
  {
      object value = newdclns[key];
      if (value == null)
          return;
      ArrayList list = value as ArrayList;
      if (list != null) {
          duplicateCount -= list.Count - 1;
      }
      newdclns.Remove(key);
      this.modificationFlag++;
  }

  //-------------------------------------------------------------------
  public void RemoveEntry(HeaderEntry nsDecl)
  //-------------------------------------------------------------------
  {
      if (IsKnownKey(nsDecl.pi())) {
          RemoveKey(nsDecl.pi());
      }
      else {
          ArrayList list = newdclns[nsDecl.pi()] as ArrayList;
          if (list != null && list.Contains(nsDecl)) {
              list.Remove(nsDecl);
              if (list.Count > 0) {
                  duplicateCount--;
              }
              else {
                  newdclns.Remove(nsDecl.pi());
              }
          }
      }
      this.modificationFlag++;
  }

  //-----------------------------------------------------------------------
  public bool ContainsKey(string key)
  //-----------------------------------------------------------------------
  {
      return newdclns.Contains(key);
  }

  //-------------------------------------------------------------------
  public bool ContainsEntry(HeaderEntry nsDecl)
  //-------------------------------------------------------------------
  {
      if (IsKnownKey(nsDecl.pi())) {
          return ContainsKey(nsDecl.pi());
      }
      ArrayList list = newdclns[nsDecl.pi()] as ArrayList;
      if (list != null) {
          return list.Contains(nsDecl);
      }
      return false;
  }

  //-------------------------------------------------------------------
  public HeaderEntry GetFirst(string key)
  //-------------------------------------------------------------------
  {
      if (IsKnownKey(key)) {
          return (HeaderEntry)newdclns[key];
      }
      ArrayList list = newdclns[key] as ArrayList;
      if (list != null) {
          return (HeaderEntry)list[0];
      }
      return null;
  }

  //-------------------------------------------------------------------
  public HeaderEntry[] GetAll(string key)
  //-------------------------------------------------------------------
  {
      if (IsKnownKey(key)) {
          HeaderEntry nsd = (HeaderEntry)newdclns[key];
          if (nsd != null) {
              return new HeaderEntry[] { nsd };
          }
      }
      else {
          ArrayList list = newdclns[key] as ArrayList;
          if (list != null) {
              return (HeaderEntry[])list.ToArray(typeof(HeaderEntry));
          }
      }
      return new HeaderEntry[0];
  }

  #endregion //Standard Hashtable methods

  #region Predefined name access

  //---------------------------------------------------------------------
  public HeaderEntry GetKnown(string key)
  //---------------------------------------------------------------------
  {
      if (!IsKnownKey(key))
          throw new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862033792)));
      return (HeaderEntry)newdclns[key];
  }

  //---------------------------------------------------------------------
  public void SetKnown(string key, HeaderEntry value)
  //---------------------------------------------------------------------
  {
      if (!IsKnownKey(key))
          throw new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862033792)));
      if (value == null) {
          newdclns.Remove(key);
      }
      else {
          newdclns[key] = value;
      }
      ++modificationFlag;
  }

  #endregion

  #region Helper Methods

  /// Helper method for testing if a name is in the list of predefined names.
  //-------------------------------------------------------------------
  private static bool IsKnownKey(string value)
  //-------------------------------------------------------------------
  {
      if (value == null)
          return false;
      for (int i = 0; i < knownKeyIds.Length; i++) {
          if (value == ResourceStrings.GetString(knownKeyIds[i]))
              return true;
      }
      return false;
  }

  #endregion //Helper Methods

  #region ICollection and IEnumerable methods

  //-------------------------------------------------------------------
  public int Count
  //-------------------------------------------------------------------
  {
      get {
          return newdclns.Count + duplicateCount;
      }
  }

  //---------------------------------------------------------------------
  public bool IsSynchronized
  //---------------------------------------------------------------------
  {
      get {
          return false;
      }
  }

  //---------------------------------------------------------------------
  public Object SyncRoot
  //---------------------------------------------------------------------
  {
      get {
          return this;
      }
  }

  //---------------------------------------------------------------------
  public IEnumerator GetEnumerator()
  //---------------------------------------------------------------------
  {
      return new NamedEntryEnumerator(this);
  }

  //---------------------------------------------------------------------
  public void CopyTo(Array array, int index)
  //---------------------------------------------------------------------
  {
      if (array == null)
          throw new ArgumentNullException(ResourceStrings.GetString(862033097));
      if (index < 0 || index >= array.Length)
          throw new ArgumentOutOfRangeException(ResourceStrings.GetString(862037684), MessageFormatter.Format(ResourceStrings.GetString(862033117)));
      if (array.Length - index < Count)
          throw new ArgumentException(MessageFormatter.Format(ResourceStrings.GetString(862032943)), ResourceStrings.GetString(862033097));

      foreach (Object entry in this)
          array.SetValue(entry, index++);
  }

  #endregion //ICollection and IEnumerable methods

  #region NamedEntryEnumerator Class

  // Enumerator for the NamedEntryCollection
  private sealed class NamedEntryEnumerator: IEnumerator
  {
      // parent collection
      NamedEntryCollection nsh;
      // Cached modification count of the collection
      int cachedModificationFlag;
      // Current iterator over the stored values
      IEnumerator iterator;
      // Current single entry
      HeaderEntry dummy;
      // Current list of entries
      ArrayList iteratorlist;
      // Current position
      int pos = -1;

      //---------------------------------------------------------------------
      public NamedEntryEnumerator(NamedEntryCollection h)
      //---------------------------------------------------------------------
      {
          nsh = h;
          cachedModificationFlag = h.modificationFlag;
          this.Reset();
      }

      #region IEnumerator Members

      //-------------------------------------------------------------------
      public void Reset()
      //-------------------------------------------------------------------
      {
          pos = -1;
          iterator = nsh.newdclns.Values.GetEnumerator();
      }

      //-------------------------------------------------------------------
      public Object Current
      //-------------------------------------------------------------------
      {
          get {
              if (cachedModificationFlag != nsh.modificationFlag)
                  throw new InvalidOperationException(MessageFormatter.Format(ResourceStrings.GetString(862033277)));
              if (pos < 0)
                  return dummy;
              return iteratorlist[pos];
          }
      }

      // go to the next entry if there is more in iteratorlist
      // or get the next stored value and go to its first entry
      // if no value is available, we are at the end and return false
      //-------------------------------------------------------------------
      public bool MoveNext()
      //-------------------------------------------------------------------
      {
          if (pos != -1) {
              int i = pos + 1;
              pos = i;
              if (i < iteratorlist.Count)
                  return true;
          }
          if (iterator.MoveNext() == false)
              return false;

          iteratorlist = iterator.Current as ArrayList;
          if (iteratorlist != null) {
              pos = 0;
          } else {
              pos = -1;
              dummy = (HeaderEntry) iterator.Current;
          }

          return true;
      }
      #endregion

    }
    #endregion //NamedEntryEnumerator Class

}
