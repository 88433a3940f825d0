// Stands in for WSE 3.0 (Microsoft.Web.Services3.AsyncResult): the IAsyncResult base of WSE's asynchronous operations, on
// System.Threading.
using System;
using System.Threading;

namespace Microsoft.Web.Services3
{
    public abstract class AsyncResult : IAsyncResult
    {
        private readonly AsyncCallback callback;
        private readonly object state;
        private readonly object gate = new object();
        private ManualResetEvent waitHandle;
        private bool completed, completedSynchronously;
        private Exception exception;

        protected AsyncResult() : this(null, null) { }
        protected AsyncResult(AsyncCallback callback, object state) { this.callback = callback; this.state = state; }

        public object AsyncState { get { return state; } }
        public bool CompletedSynchronously { get { return completedSynchronously; } }
        public bool IsCompleted { get { return completed; } }
        public WaitHandle AsyncWaitHandle
        {
            get { lock (gate) return waitHandle ?? (waitHandle = new ManualResetEvent(completed)); }
        }

        protected void Complete(bool completedSynchronously) { Complete(completedSynchronously, null); }

        /// <summary>Marks the operation done (with the exception it failed with, if any) and calls the callback.</summary>
        protected void Complete(bool completedSynchronously, Exception exception)
        {
            lock (gate)
            {
                if (completed) throw new InvalidOperationException("The operation has already completed.");
                this.completedSynchronously = completedSynchronously;
                this.exception = exception;
                completed = true;
                if (waitHandle != null) waitHandle.Set();
            }
            if (callback != null) callback(this);
        }

        /// <summary>Waits for the operation and throws the exception it failed with.</summary>
        public static void End(IAsyncResult result)
        {
            AsyncResult r = result as AsyncResult;
            if (r == null) throw new ArgumentException("The IAsyncResult was not returned by this class.", "result");
            if (!r.completed) r.AsyncWaitHandle.WaitOne();
            if (r.exception != null) throw r.exception;
        }
    }
}
