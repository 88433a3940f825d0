using System;
using System.Collections;
using Microsoft.Web.Services3.Configuration;

/// <summary>
/// Rejects a nonce seen again before it expires. All state is guarded by locking nonces_.
/// </summary>
internal sealed class ReplayDetector
{
    private TimeSpan nonceTimeout_;
    private Hashtable nonces_;
    private ArrayList nonceList_;

    public ReplayDetector(TimeSpan nonceTimeout)
    {
        this.nonceTimeout_ = nonceTimeout;

        nonces_ = new Hashtable();
        nonceList_ = new ArrayList();
    }

	public void RegisterNonce(string nonce)
	{
		lock (nonces_)
		{
			// Clear out any expired nonces
			Clean();

			// Make sure the nonce is unique.  If we don't do this we cannot
			// detect replay attacks.  Normally nonces are already unique i.e.
			// a GUID, so this check is little overhead but a high security
			// gain.
			if (nonces_.Contains(nonce))
			{
				throw new InvalidOperationException(MessageFormatter.Format(StringDecryptor.GetString(-1958895240), new object[] { nonce }));
			}

			// Expiry is the current time plus the timeout plus the configured clock tolerance.
			DateTime expires = DateTime.UtcNow + this.nonceTimeout_ + WebServicesConfiguration.SecurityConfiguration.TimeToleranceInSeconds;

			// Add the nonce to the nonces table and the lookup list
			nonces_.Add(nonce, null);
			// With a fixed timeout, entries are appended in expiry order, which lets Clean stop at
			// the first live one.
			nonceList_.Add(new NonceEntry(nonce, expires));
		}
	}

	private void Clean()
	{
		// If every entry has expired, firstValid stays at Count and the whole list is removed.
		int firstValid = nonceList_.Count;
		for (int i=0; i < nonceList_.Count; i++)
		{
			NonceEntry entry = (NonceEntry)nonceList_[i];
			if (entry.IsExpired())
			{
				nonces_.Remove(entry.GetNonce());
			}
			else
			{
				firstValid = i;
				break;
			}
		}
		
		// only if there is something to clean ...
		if (firstValid > 0)
		{
			nonceList_.RemoveRange(0, firstValid);
		}
	}

	private sealed class NonceEntry
	{
		public NonceEntry(string nonce, DateTime expires)
		{
			this.nonce_ = nonce;
			this.expires_ = expires;
		}

		public String GetNonce()
		{
			return this.nonce_;
		}

		public bool IsExpired()
		{
			DateTime now = DateTime.UtcNow;
			return (now > this.expires_);
		}

		private string nonce_;
		private DateTime expires_ = DateTime.MaxValue;
	}


}
