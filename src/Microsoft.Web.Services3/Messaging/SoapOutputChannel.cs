/*
 * Base for channels that send to one remote endpoint, with an asynchronous Begin/End wrapper over
 * the abstract Send.
 */
using Microsoft.Web.Services3.Addressing;
using System.Runtime.Remoting.Messaging;
namespace Microsoft.Web.Services3.Messaging
{
	public abstract class SoapOutputChannel : SoapChannel, ISoapChannel, ISoapOutputChannel
	{
		private delegate void SendDelegate(SoapEnvelope message);
		private EndpointReference _remoteEndpoint;
		protected SoapOutputChannel(EndpointReference endpoint)
		{
			if (endpoint == null)
			{
				throw new System.ArgumentNullException("endpoint");
			}
			// A clone is kept, so later changes to the caller's EndpointReference do not alter
			// this channel's endpoint.
			this._remoteEndpoint = (EndpointReference)endpoint.Clone();
		}
		public virtual System.IAsyncResult BeginSend(SoapEnvelope message, System.AsyncCallback callback, object state)
		{
			if (message == null)
			{
				throw new System.ArgumentNullException("message");
			}
			if (this.IsClosed)
			{
				throw new System.InvalidOperationException(LocalizedStrings.GetString("InputChannel_NotOpen"));
			}
			SoapOutputChannel.SendDelegate send = new SoapOutputChannel.SendDelegate(this.Send);
			// Runs Send through the delegate's asynchronous invoke; exceptions from Send surface
			// when EndSend is called.
			return send.BeginInvoke(message, callback, state);
		}
		/// <summary>
		/// The result must come from BeginSend, because it is cast to the remoting AsyncResult to
		/// recover the Send delegate.
		/// </summary>
		public virtual void EndSend(System.IAsyncResult result)
		{
			if (result == null)
			{
				throw new System.ArgumentNullException("result");
			}
			if (this.IsClosed)
			{
				throw new System.InvalidOperationException(LocalizedStrings.GetString("InputChannel_NotOpen"));
			}
			((SoapOutputChannel.SendDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate).EndInvoke(result);
		}
		public virtual EndpointReference RemoteEndpoint
		{
			get
			{
				return this._remoteEndpoint;
			}
		}
		public abstract void Send(SoapEnvelope message);
	}
}
