namespace Microsoft.Web.Services3.Security
{
    using System;
    using System.Collections;

    using Microsoft.Web.Services3;

    /// <summary>
    /// A collection of <see cref="EncryptionReference"/> instances.
    /// </summary>
    public class EncryptionReferenceCollection
    {
        /// <summary>
        /// Items keep insertion order. Add rejects neither null nor duplicates, so the indexer
        /// returns null for a slot that was added as null.
        /// </summary>
        private ArrayList list;
       
        /// <summary>
        /// Constructor
        /// </summary>
        public EncryptionReferenceCollection ()
        {
            list = new ArrayList();
        }

        /// <summary>
        /// Gets the reference at the specified index.
        /// </summary>
        public EncryptionReference this[int index]
        {
            get
            {
                // Any index on an empty collection fails this bounds check and throws.
                if (index < 0 || index >= this.list.Count)
                    throw new ArgumentOutOfRangeException(Resource.GetString(Resources.InvalidArgumentIndex));

                if (this.list.Count == 0)
                    return null;
                else
                {
                    int i = 0;
                    // Walks the list in insertion order, so index 2 returns the third item added.
                    foreach (object o in this.list)
                    {
                        if (i == index)
                        {
                            return (EncryptionReference) o;
                        }
                        i++;
                    }
                }
                return null;
            }
        }
        
        /// <summary><para>
        /// Add an EncryptionReference to the collection       
        /// </para></summary>
	    public void Add(EncryptionReference reference) 
	    {
            this.list.Add(reference);
	    }
	    
        /// <summary><para>   
        /// Add a reference to the collection
        /// </para></summary>
	    public void Add(string reference, string type)
	    {
            this.list.Add(new EncryptionReference(reference, type));   
        }

	    /// <summary>
	    /// get the number of entries
	    /// </summary>
	    public int Count
	    {
	        get
	        {
	            return this.list.Count;   
	        }
	    }
	    
	    /// <summary>
	    /// get an enumerator for the collection
	    /// </summary>
	    /// <returns></returns>
	    public IEnumerator GetEnumerator()
	    {
	        // This is the ArrayList enumerator, so adding during enumeration makes the next
	        // MoveNext throw.
	        return this.list.GetEnumerator();   
	    }
    }
}
