using System;

static class StoreFactory
{
	/// <summary>
	/// Prefers the probe store; a construction failure or a failed self-test yields a
	/// FallbackStore.
	/// </summary>
	public static IByteStore Create()
	{
		return TryCreateProbeStore() ?? new FallbackStore();
	}

	private static IByteStore TryCreateProbeStore()
	{
		// Thread abort and interrupt still propagate; any other exception means fall back.
		try
		{
			ProbeStore store = new ProbeStore();
			if(PassesSelfTest(store))
			{
				return store;
			}

			store.Dispose();
			return null;

		}
		catch(Exception ex) when( !IsThreadTermination(ex) )
		{
		}

		return null;
	}

	private static bool IsThreadTermination(Exception ex)
	{
		if(ex is System.Threading.ThreadAbortException)
		{
			return true;
		}
		else
		{
			return ex is System.Threading.ThreadInterruptedException;
		}
	}

	/// <summary>
	/// Round-trips bytes 0, 130 and 255, checks the count is 3, then expects 0 after ahq.
	/// </summary>
	private static bool PassesSelfTest(IByteStore store)
	{
		byte[] array = new byte[]{
			0, 130, byte.MaxValue
		};
		for(int i = 0;i < array.Length;i++)
		{
			byte b = array[i];
			store.ahp(i, ref b);
		}
		if(store.ahn() != array.Length)
		{
			return false;
		}
		for(int i = 0;i < array.Length;i++)
		{
			store.aho(i, out byte b);
			if(b != array[i])
			{
				return false;
			}
		}
		store.ahq();
		if(store.ahn() != 0)
		{
			return false;
		}
		return true;
	}
}
