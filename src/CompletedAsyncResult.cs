using System;

// An asynchronous call that completed synchronously with its result at hand.
internal sealed class CompletedAsyncResult<T0> : Microsoft.Web.Services3.AsyncResult
{
	private readonly T0 _result;

	public CompletedAsyncResult(T0 result, AsyncCallback callback, object state) : base(callback, state)
	{
		_result = result;
		Complete(true);
	}

	public static T0 End(IAsyncResult asyncResult)
	{
		if (asyncResult == null) throw new ArgumentNullException(nameof(asyncResult));
		CompletedAsyncResult<T0> result = asyncResult as CompletedAsyncResult<T0>;
		if (result == null) throw new ArgumentException("The IAsyncResult was not returned by this class.", nameof(asyncResult));
		Microsoft.Web.Services3.AsyncResult.End(result);
		return result._result;
	}
}
