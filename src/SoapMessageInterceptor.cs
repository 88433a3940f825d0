/*
 * SOAP extension that passes each server message to the header processor at the BeforeDeserialize
 * stage and ignores every other stage.
 */
using System;
using System.Web.Services.Protocols;

internal sealed class SoapMessageInterceptor : SoapExtension
{
	private HeaderProcessor _inspector;

	public SoapMessageInterceptor(HeaderProcessor inspector)
	{
		_inspector = inspector;
	}

	public override void ProcessMessage(SoapMessage message)
	{
		// Assumes a server-side message; a client message fails this cast with
		// InvalidCastException.
		SoapServerMessage serverMessage = (SoapServerMessage)message;
		if (serverMessage.Stage == SoapMessageStage.BeforeDeserialize)
		{
			_inspector.alr(serverMessage);
		}
	}

	/// <summary>
	/// No initializer is produced, so Initialize has nothing to keep.
	/// </summary>
	public override object GetInitializer(Type serviceType) => null;

	public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) => null;

	public override void Initialize(object initializer)
	{
	}
}
