/*
 * Cache entry tied to a worker thread: once its timeout has passed, the expiry check aborts that
 * thread with a TimeoutException and reports the entry expired.
 */
using System;
using System.Threading;

internal sealed class ThreadTimeoutPolicy : CacheItem
{
	private Thread _worker;

	internal ThreadTimeoutPolicy(Thread worker, TimeSpan timeout) : base(timeout)
	{
		_worker = worker;
	}

	internal override bool IsExpired(DateTime now)
	{
		// The abort happens inside the check itself, so each expiry test on an entry past its time
		// aborts the thread.
		if (now >= ExpirationTime())
		{
			_worker.Abort(new TimeoutException(MessageFormatter.Format(StringDecryptor.GetString(-1958910920))));
			return true;
		}

		return false;
	}
}
