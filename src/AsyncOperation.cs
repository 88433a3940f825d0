/*
 * Ends an asynchronous operation by checking that the IAsyncResult is this exact AsyncOperation<T>
 * and passing it to EndTyped.
 */
using System;

internal sealed class AsyncOperation<T> : TypedAsyncResult<T>
{
	public static T EndOperation(IAsyncResult result)
	{
		AsyncOperation<T> operation = result as AsyncOperation<T>;
		// A null result, or one built for a different T, fails this check.
		if (operation == null)
		{
			object[] arguments = new object[1];
			arguments[0] = StringDecryptor.ResolveString(1891795214);
			throw new ArgumentException(MessageFormatter.Format(StringDecryptor.ResolveString(1891795234), arguments), StringDecryptor.ResolveString(1891767544));
		}
		return TypedAsyncResult<T>.EndTyped(operation);
	}
}
