/*
 * Base for ports that decide each envelope through FilterMessage and hold a settable Pipeline.
 */
namespace Microsoft.Web.Services3.Messaging
{
	public abstract class SoapPort
	{
		private Pipeline _pipeline;
		protected abstract bool FilterMessage(SoapEnvelope envelope);
		public virtual Pipeline Pipeline
		{
			get
			{
				return this._pipeline;
			}
			set
			{
				this._pipeline = value;
			}
		}
	}
}
