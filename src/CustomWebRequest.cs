/*
 * Serves as a WebRequest that never contacts RequestUri: every GetRequestStream call on any
 * instance returns one shared static stream, and every GetResponse builds a new EmptyWebResponse.
 * The asynchronous Begin/End pairs run those synchronous methods through delegate BeginInvoke and
 * get the delegate back in the End call. Only Method and ContentType store what is set; the other
 * settings report fixed values and throw InvalidOperationException when set.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;

internal sealed class CustomWebRequest : WebRequest
{
	/// <summary>
	/// Shared by all instances, so every request stream handed out is this same object.
	/// </summary>
	private static EmptyReadStream _nullStream = new EmptyReadStream();

	private Uri _requestUri;
	private string _method;
	private string _contentType;

	public CustomWebRequest(Uri requestUri)
	{
		_requestUri = requestUri;
	}

	public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
	{
		GetRequestStreamDelegate handler = new GetRequestStreamDelegate(GetRequestStream);
		return handler.BeginInvoke(callback, state);
	}

	public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
	{
		GetResponseDelegate handler = new GetResponseDelegate(GetResponse);
		return handler.BeginInvoke(callback, state);
	}

	public override Stream EndGetRequestStream(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
			throw new ArgumentNullException(ResourceStrings.GetString(862030303));

		// The cast needs the IAsyncResult from BeginGetRequestStream; a result from another
		// source, or from BeginGetResponse, fails with InvalidCastException before EndInvoke runs.
		GetRequestStreamDelegate handler = (GetRequestStreamDelegate)((AsyncResult)asyncResult).AsyncDelegate;
		return handler.EndInvoke(asyncResult);
	}

	public override WebResponse EndGetResponse(IAsyncResult asyncResult)
	{
		if (asyncResult == null)
			throw new ArgumentNullException(ResourceStrings.GetString(862030303));

		GetResponseDelegate handler = (GetResponseDelegate)((AsyncResult)asyncResult).AsyncDelegate;
		return handler.EndInvoke(asyncResult);
	}

	public override Uri RequestUri
	{
		get { return _requestUri; }
	}

	/// <summary>
	/// Does nothing; a call already started through BeginInvoke still runs to completion.
	/// </summary>
	public override void Abort()
	{
	}

	public override string ConnectionGroupName
	{
		get { return string.Empty; }
		set { throw new InvalidOperationException(); }
	}

	public override string ContentType
	{
		get { return _contentType; }
		set { _contentType = value; }
	}

	public override ICredentials Credentials
	{
		get { return null; }
		set { throw new InvalidOperationException(); }
	}

	public override Stream GetRequestStream()
	{
		return _nullStream;
	}

	public override WebResponse GetResponse()
	{
		EmptyWebResponse response = new EmptyWebResponse();
		return response;
	}

	public override WebHeaderCollection Headers
	{
		// A new empty collection on each get, so headers added through it are not there on the
		// next get.
		get { return new WebHeaderCollection(); }
	}

	public override string Method
	{
		get { return _method; }
		set { _method = value; }
	}

	public override bool PreAuthenticate
	{
		get { return false; }
		set { throw new InvalidOperationException(); }
	}

	public override int Timeout
	{
		get { return -1; }
		set { throw new InvalidOperationException(); }
	}

	private delegate Stream GetRequestStreamDelegate();

	private delegate WebResponse GetResponseDelegate();
}
