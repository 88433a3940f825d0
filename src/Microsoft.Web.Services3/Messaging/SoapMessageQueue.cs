/*
 * Holds objects in a first-in first-out queue guarded by one lock, and signals an auto-reset event
 * while items remain to be taken. Enqueue sets the event when the count goes from 0 to 1, and each
 * dequeue sets it again if items are left, so waiters are released one at a time. Callers can wait
 * through BeginDequeue/EndDequeue or the exposed WaitHandle, then take an item. Every public
 * member except Dispose(bool) throws once the queue is disposed.
 */
using System.Collections;
using System.Threading;
namespace Microsoft.Web.Services3.Messaging
{
	public sealed class SoapMessageQueue : System.IDisposable
	{
		/// <summary>
		/// Item count kept beside the queue and changed with Interlocked, so Count can read it
		/// without taking the lock.
		/// </summary>
		private int _count;
		private bool _disposed;
		private System.Collections.Queue _queue = new System.Collections.Queue();
		private object _syncRoot = new object();
		private AutoResetEvent _waitHandle = new AutoResetEvent(false);
		public SoapMessageQueue()
		{
		}
		public System.IAsyncResult BeginDequeue(System.AsyncCallback callback, object state)
		{
			if (_disposed)
			{
				throw new System.ObjectDisposedException("SoapMessageQueue");
			}
			lock (_syncRoot)
			{
				return new WaitHandleAsyncResult(_waitHandle, callback, state);
			}
		}
		public int Count
		{
			get
			{
				if (_disposed)
				{
					throw new System.ObjectDisposedException("SoapMessageQueue");
				}
				// Compares with 0 and writes 0 only when the value is already 0, so the value
				// never changes; this serves as an atomic read.
				return Interlocked.CompareExchange(ref _count, 0, 0);
			}
		}
		public object Dequeue()
		{
			if (_disposed)
			{
				throw new System.ObjectDisposedException("SoapMessageQueue");
			}
			lock (_syncRoot)
			{
				return Dequeue_NoConditionCheck();
			}
		}
		private object Dequeue_NoConditionCheck()
		{
			object result = _queue.Dequeue();
			// Example: with two items queued the count goes from 2 to 1 and the event is set again
			// for the next waiter, while at 0 it stays unset. On an empty queue, Queue.Dequeue
			// throws first, so the count is not decremented.
			if (System.Threading.Interlocked.Decrement(ref _count) != 0)
			{
				_waitHandle.Set();
			}
			return result;
		}
		public void Dispose()
		{
			if (_disposed)
			{
				throw new System.ObjectDisposedException("SoapMessageQueue");
			}
			Dispose(true);
		}
		private void Dispose(bool disposing)
		{
			lock (_syncRoot)
			{
				_disposed = true;
				_queue.Clear();
				_waitHandle.Close();
				if (disposing)
				{
					System.GC.SuppressFinalize(this);
				}
			}
		}
		public object EndDequeue(System.IAsyncResult ar)
		{
			if (_disposed)
			{
				throw new System.ObjectDisposedException("SoapMessageQueue");
			}
			if (ar == null)
			{
				throw new System.ArgumentNullException("ar");
			}
			lock (_syncRoot)
			{
				// Finishes the async result before the item is taken under the same lock.
				AsyncResult.End(ar);
				return Dequeue_NoConditionCheck();
			}
		}
		public void Enqueue(object obj)
		{
			if (_disposed)
			{
				throw new System.ObjectDisposedException("SoapMessageQueue");
			}
			lock (_syncRoot)
			{
				_queue.Enqueue(obj);
				if (System.Threading.Interlocked.Increment(ref _count) == 1)
				{
					_waitHandle.Set();
				}
			}
		}
		public object SyncRoot
		{
			get
			{
				if (_disposed)
				{
					throw new System.ObjectDisposedException("SoapMessageQueue");
				}
				return _syncRoot;
			}
		}
		public System.Threading.WaitHandle WaitHandle
		{
			get
			{
				if (_disposed)
				{
					throw new System.ObjectDisposedException("SoapMessageQueue");
				}
				return _waitHandle;
			}
		}
	}
}
