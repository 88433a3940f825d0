/*
 * Base for objects that process a SOAP envelope, with a helper that runs one-way invocations on a
 * thread-pool thread.
 */
using System.Threading;
using System.Web;
namespace Microsoft.Web.Services3.Messaging
{
	public abstract class SoapMethodInvoker
	{
		private sealed class BackgroundInvokeState
		{
			public HttpContext Context;
			public SoapEnvelope Message;
		}
		public void InvokeBackground(SoapEnvelope message)
		{
			if (message == null)
			{
				throw new System.ArgumentNullException("message");
			}
			if (!this.OneWay)
			{
				throw new System.InvalidOperationException(LocalizedStrings.GetString("InvalidProgram_InvokeBackgroundNotAllowed"));
			}
			SoapMethodInvoker.BackgroundInvokeState backgroundState = new SoapMethodInvoker.BackgroundInvokeState();
			// The caller's HttpContext is captured here and set again on the pool thread, so
			// Invoke sees the same request context.
			backgroundState.Context = System.Web.HttpContext.Current;
			backgroundState.Message = message;
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(delegate(object state)
			{
				if (state != null && state is SoapMethodInvoker.BackgroundInvokeState)
				{
					SoapMethodInvoker.BackgroundInvokeState backgroundState2 = state as SoapMethodInvoker.BackgroundInvokeState;
					System.Web.HttpContext.Current = backgroundState2.Context;
					// Any exception from Invoke is caught and dropped, and its return value is
					// ignored, so the caller gets no outcome.
					try
					{
						this.Invoke(backgroundState2.Message);
					}
					catch
					{
					}
				}
			}), backgroundState);
		}
		public abstract SoapEnvelope Invoke(SoapEnvelope message);
		public abstract bool OneWay
		{
			get;
		}
	}
}
