using System;

using Microsoft.Web.Services3;

/// <summary>Supports parameterized <see cref="AsyncResult"/></summary>
/// <typeparam name="T0">Type of completion result object</typeparam>
/// <remarks>Supports extending <see cref="AsyncResult"/> so that a
/// result object can be returned with a strongly typed signature.
/// </remarks>
internal abstract class TypedAsyncResult<T0> : AsyncResult
{
	private T0 result;

	public T0 Result ()
	{
		return this.result;
	}

	/// <summary>
	/// The result is stored before Complete, so a caller woken by completion already sees it.
	/// </summary>
	protected void SetResult (T0 result, bool sync)
	{
		this.result = result;
		Complete (sync);
	}

	public static T0 EndResult (IAsyncResult ar)
	{
		if (ar == null)
			throw new ArgumentNullException (StringDecryptor.GetString (-1958910947));
		// Any other IAsyncResult, including one for a different T0, is rejected here.
		TypedAsyncResult<T0> async = ar as TypedAsyncResult<T0>;
		if (async == null)
			throw new ArgumentException
				(MessageFormatter.Format (StringDecryptor.GetString (-1958911002),
										  new object[] { StringDecryptor.GetString (-1958910987) }),
				StringDecryptor.GetString (-1958911030));

		// End runs before Result is read, so the value is taken only after End has returned.
		AsyncResult.End (async);
		return async.Result ();
	}
}
