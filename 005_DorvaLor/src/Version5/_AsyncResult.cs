using System;
using System.Threading;

// An asynchronous call that completed synchronously with its result at hand.
internal sealed class _AsyncResult<T0> : IAsyncResult
{
	private readonly T0 _result;
	private readonly object _state;
	private ManualResetEvent _handle;

	public _AsyncResult(T0 result, AsyncCallback callback, object state)
	{
		_result = result;
		_state = state;
		if (callback != null) callback(this);
	}

	public object AsyncState => _state;

	public bool CompletedSynchronously => true;

	public bool IsCompleted => true;

	public WaitHandle AsyncWaitHandle
	{
		get
		{
			lock (this) return _handle ?? (_handle = new ManualResetEvent(true));
		}
	}

	public static T0 End(IAsyncResult asyncResult)
	{
		if (asyncResult == null) throw new ArgumentNullException(nameof(asyncResult));
		_AsyncResult<T0> result = asyncResult as _AsyncResult<T0>;
		if (result == null) throw new ArgumentException("The IAsyncResult was not returned by this class.", nameof(asyncResult));
		return result._result;
	}
}
