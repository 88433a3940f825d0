/*
 * WebRequest that never touches a network: the request stream is one shared NullStream and each
 * GetResponse returns a new EmptyWebResponse. Only Method and ContentType store what is set;
 * connection group, credentials, pre-authentication and timeout report fixed values and throw
 * InvalidOperationException when set. The Begin methods run the synchronous getters through
 * delegate BeginInvoke, and the End methods recover that delegate from the AsyncResult to call
 * EndInvoke.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;

internal sealed class InMemoryWebRequest : WebRequest
{
	private Uri uri;
	private String method;
	private String contenttype;

	public InMemoryWebRequest(Uri uri)
	{
		this.uri = uri;
	}

	/// <summary>
	/// Shared by every instance, so all callers of GetRequestStream receive the same object.
	/// </summary>
	private static NullStream s_singletonStream = new NullStream();

	public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, Object state) => new GetRequestStreamDelegate(this.GetRequestStream).BeginInvoke(callback, state);

	public override IAsyncResult BeginGetResponse(AsyncCallback callback, Object state) => new GetResponseDelegate(this.GetResponse).BeginInvoke(callback, state);

	public override Stream EndGetRequestStream(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958900367));
		}

		// Works only with the IAsyncResult returned by BeginGetRequestStream; any other result
		// fails the cast.
		return ((GetRequestStreamDelegate)((AsyncResult)asyncResult).AsyncDelegate).EndInvoke(asyncResult);
	}

	public override WebResponse EndGetResponse(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
		{
			throw new ArgumentNullException(StringDecryptor.GetString(-1958900358));
		}

		return ((GetResponseDelegate)((AsyncResult)asyncResult).AsyncDelegate).EndInvoke(asyncResult);
	}

	public override Uri RequestUri => this.uri;

	/// <summary>
	/// Requests complete in memory, so there is nothing to cancel.
	/// </summary>
	public override void Abort()
	{
	}

	public override string ConnectionGroupName
	{
		get => String.Empty;
		set => throw new System.InvalidOperationException();
	}

	public override String ContentType
	{
		get => this.contenttype;
		set => this.contenttype = value;
	}

	public override ICredentials Credentials
	{
		get => null;
		set => throw new System.InvalidOperationException();
	}

	public override Stream GetRequestStream() => s_singletonStream;

	public override WebResponse GetResponse()
	{
		var response = new EmptyWebResponse();
		return response;
	}

	/// <summary>
	/// Returns a new empty collection on every read, so headers added to it are not kept.
	/// </summary>
	public override WebHeaderCollection Headers => new WebHeaderCollection();

	public override String Method
	{
		get => this.method;
		set => this.method = value;
	}

	public override bool PreAuthenticate
	{
		get => false;
		set => throw new System.InvalidOperationException();
	}

	public override int Timeout
	{
		// -1 matches Timeout.Infinite.
		get => -1;
		set => throw new System.InvalidOperationException();
	}

	private delegate WebResponse GetResponseDelegate();

	private delegate Stream GetRequestStreamDelegate();
}
