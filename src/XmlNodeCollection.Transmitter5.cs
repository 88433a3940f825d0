/*
 * Provides a growable XmlNodeList backed by an ArrayList, so nodes gathered by hand can be handed
 * to code expecting an XmlNodeList. Read, count and enumeration calls go straight to the list.
 * Add, Insert and the IList indexer setter accept only XmlNode values and throw ArgumentException
 * with a formatted message for anything else, null included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;


internal sealed class XmlNodeCollection : XmlNodeList, IList
{
	// Members

	private ArrayList nodesArrayList;

	// Constructors

	public XmlNodeCollection()
	{
		this.nodesArrayList = new ArrayList();
	}


	#region IXmlNodeList Members (implementation)

	/// <summary>
	/// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the ArrayList.
	/// </summary>
	public override XmlNode Item( int index )
	{
		// Values
		XmlNode lItem = (XmlNode)this.nodesArrayList[index];

		return lItem;
	}

	/// <summary>
	/// Enumerates the backing list directly, so changing the collection during a foreach makes the
	/// enumerator throw.
	/// </summary>
	public override IEnumerator GetEnumerator()
	{
		// Value
		IEnumerator lEnumerator = nodesArrayList.GetEnumerator();

		return lEnumerator;
	}

	public override int Count
	{
		get
		{
			// Value
			int lCount = nodesArrayList.Count;

			return lCount;
		}
	}

	#endregion


	#region IList Members (implementation)

	public int Add( object value )
	{
		// null fails the is-check, so null entries can never be added; Insert and the indexer
		// behave the same.
		if ( value is XmlNode )
		{
			// Value
			int lAdd = nodesArrayList.Add( value );

			return lAdd;
		}
		else
		{
			throw new ArgumentException( MessageFormatter.GetString( "ErrLoggingDataStoreListObjectToAddElementNode" ) );
		}
	}

	public void Clear()
	{
		nodesArrayList.Clear();
	}

	/// <summary>
	/// Contains, IndexOf and Remove take any object and compare with Equals, so a value that is not
	/// a node is simply not found.
	/// </summary>
	public bool Contains( object value )
	{
		// Value
		bool lContains = nodesArrayList.Contains( value );

		return lContains;
	}

	public int IndexOf( object value )
	{
		// Value
		int lIndexOf = nodesArrayList.IndexOf( value );

		return lIndexOf;
	}

	public void Insert( int index, object value )
	{
		if ( value is XmlNode )
		{
			nodesArrayList.Insert( index, value );
		}
		else
		{
			throw new ArgumentException( MessageFormatter.GetString( "ErrLoggingDataStoreListObjectToInsertElementNode" ) );
		}
	}

	public void Remove( object value )
	{
		nodesArrayList.Remove( value );
	}

	public void RemoveAt( int index )
	{
		nodesArrayList.RemoveAt( index );
	}

	/// <summary>
	/// IsFixedSize and IsReadOnly are false for the ArrayList created in the constructor.
	/// </summary>
	public bool IsFixedSize
	{
		get
		{
			// Value
			bool lIsFixedSize = nodesArrayList.IsFixedSize;

			return lIsFixedSize;
		}
	}

	public bool IsReadOnly
	{
		get
		{
			// Value
			bool lIsReadOnly = nodesArrayList.IsReadOnly;

			return lIsReadOnly;
		}
	}

	/// <summary>
	/// Explicit implementation, so this object indexer is reachable only through an IList
	/// reference; Item is the typed read path.
	/// </summary>
	object IList.this[ int index ]
	{
		get
		{
			// Value
			object lIList = (object)nodesArrayList[ index ];

			return lIList;
		}

		set
		{
			if ( value is XmlNode )
			{
				this.nodesArrayList[ index ] = value;
			}
			else
			{
				throw new ArgumentException( MessageFormatter.GetString( "ErrLoggingDataStoreListObjectToSetElementNode" ) );
			}
		}
	}

	#endregion

	#region ICollection Members (implementation)

	public void CopyTo( Array array, int index )
	{
		nodesArrayList.CopyTo( array, index );
	}

	public object SyncRoot
	{
		get
		{
			// Value
			object lSyncRoot = nodesArrayList.SyncRoot;

			return lSyncRoot;
		}
	}

	public bool IsSynchronized
	{
		get
		{
			// Value
			bool lIsSynchronized = nodesArrayList.IsSynchronized;

			return lIsSynchronized;
		}
	}

	#endregion
}
