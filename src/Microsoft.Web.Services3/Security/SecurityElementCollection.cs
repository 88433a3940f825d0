/*
 * Keeps an ordered list of ISecurityElement objects and keeps each element's Container in step
 * with the Security object that owns the list. The owner is given through SetContainer; Add sets
 * that owner on each new element, and Remove clears an element's Container before taking it out.
 * Indexing, counting, copying and enumeration pass straight through to the underlying ArrayList.
 */
using System;
using System.Collections;

namespace Microsoft.Web.Services3.Security {
    public class SecurityElementCollection : ICollection {
        private ArrayList elements = new ArrayList();
        /// <summary>
        /// Stays null until SetContainer is called; elements added before then keep their Container
        /// unchanged, and SetContainer does not go back and update them.
        /// </summary>
        private Security container;  // This may be null if we not yet added to a Security container.

        public SecurityElementCollection() {}

        public ISecurityElement this[int index] {
            get {
                if (index < 0 || index >= elements.Count) {
                    throw new ArgumentOutOfRangeException(StringDecryptor.GetString(-1958915826));
                }
                return elements[index] as ISecurityElement; 
            }
        }

        public void Add(ISecurityElement element) {
            if (element == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958915813));
            }
            // ArrayList.Contains compares with Equals, so an element equal to one already present
            // is rejected even if it is a different instance.
            if (elements.Contains(element)) {
                throw new ArgumentException(MessageFormatter.Format(StringDecryptor.GetString(-1958915868)));
            }
            if (container != null) element.Container = container;
            elements.Add(element);
        }

        public void Clear() {
            elements.Clear();
        }

        void ICollection.CopyTo( Array array, int index ) {
            elements.CopyTo( array, index );
        }
        
        public void CopyTo( ISecurityElement[] array, int index ) {
            ((ICollection)this).CopyTo( array, index );
        }

        public int Count {
            get { return elements.Count; }
        }

        public IEnumerator GetEnumerator() {
            return elements.GetEnumerator();
        }

        public bool IsSynchronized {
            get { return elements.IsSynchronized;  }
        }

        public void Remove(ISecurityElement element) {
            if (element == null) {
                throw new ArgumentNullException(StringDecryptor.GetString(-1958915854));
            }
            element.Container = null;
            elements.Remove(element);
        }

        public object SyncRoot {
            get { return elements.SyncRoot; }
        }

        internal void SetContainer(Security container) {
            this.container = container;
        }
    }
}
