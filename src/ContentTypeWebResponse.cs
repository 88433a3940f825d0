/*
 * Wraps a WebResponse and passes every member through to it except the ContentType getter. That
 * getter returns a value fixed in the constructor: a key looked up in the values that
 * KeyValueParser gives for the inner content type, or Soap12.ContentType when that key is absent.
 */
using System;
using System.Net;
using System.IO;

internal sealed class ContentTypeWebResponse: WebResponse
{
	private WebResponse response_;
	private string contentType_;

	internal ContentTypeWebResponse(WebResponse response)
	{
		this.response_ = response;

		KeyValueParser context = new KeyValueParser(this.GetInnerContentType());
	
		// keep the Soap1.2 correct for the multipart ...
		if (context.GetValues().ContainsKey(StringDecryptor.GetString(-1958898873)))
		{
			this.contentType_ = context.GetValues()[StringDecryptor.GetString(-1958898873)];
		}
		else
		{
			this.contentType_ = Microsoft.Web.Services3.SoapHelper.Soap12.ContentType;
		}
	}


	public override string ContentType 
	{ 
		get 
		{
			return contentType_;
		}
		// Writes go to the inner response and do not change the cached value that the getter
		// returns.
		set 
		{
			this.response_.ContentType = value;
		}
	}

	public string GetInnerContentType()
	{
		return this.response_.ContentType;
	}

	public override void Close()
	{
		this.response_.Close();
	}

	public override long ContentLength
	{
		get
		{
			return this.response_.ContentLength;
		}
		set
		{
			this.response_.ContentLength = value;
		}
	}

	public override Stream GetResponseStream()
	{
		return this.response_.GetResponseStream();
	}

	public override System.Net.WebHeaderCollection Headers
	{
		get
		{
			return this.response_.Headers;
		}
	}

	public override bool IsFromCache
	{
		get
		{
			return this.response_.IsFromCache;
		}
	}

	public override bool IsMutuallyAuthenticated
	{
		get
		{
			return this.response_.IsMutuallyAuthenticated;
		}
	}

	public override Uri ResponseUri
	{
		get
		{
			return this.response_.ResponseUri;
		}
	}
}
