// Stands in for Microsoft WSE 3.0 (Microsoft.Web.Services3), which no package registry serves.
// Holds only what the library calls: a SOAP client that runs its policy's client filters on each call.
using System;
using System.IO;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
	/// <summary>
	/// A SoapHttpClientProtocol whose requests go through the client output filters of its policy and
	/// whose responses (SOAP faults too) go through the client input filters before they are read.
	/// </summary>
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private Policy mPolicy;

		public void SetPolicy(Policy policy)
		{
			mPolicy = policy;
		}

		// The framework fills the request it gets here, writes the envelope into its stream and then asks
		// for the response: the wrapper filters the envelope at that point and the answer on its way back.
		protected override WebRequest GetWebRequest(Uri uri)
		{
			WebRequest request = base.GetWebRequest(uri);
			return mPolicy == null ? request : new PolicyWebRequest(request, mPolicy, new FilterCreationContext(this));
		}
	}

	/// <summary>Keeps the serialized request until the response is asked for, then sends it filtered.</summary>
	internal class PolicyWebRequest : WebRequest
	{
		private readonly WebRequest mInner;
		private readonly Policy mPolicy;
		private readonly FilterCreationContext mContext;
		private readonly MemoryStream mBody = new MemoryStream();

		public PolicyWebRequest(WebRequest inner, Policy policy, FilterCreationContext context)
		{
			mInner = inner;
			mPolicy = policy;
			mContext = context;
		}

		public override Uri RequestUri { get { return mInner.RequestUri; } }
		public override string Method { get { return mInner.Method; } set { mInner.Method = value; } }
		public override WebHeaderCollection Headers { get { return mInner.Headers; } set { mInner.Headers = value; } }
		public override string ContentType { get { return mInner.ContentType; } set { mInner.ContentType = value; } }
		// The length on the wire is the filtered one, set when the body is sent.
		public override long ContentLength { get { return mBody.Length; } set { } }
		public override int Timeout { get { return mInner.Timeout; } set { mInner.Timeout = value; } }
		public override ICredentials Credentials { get { return mInner.Credentials; } set { mInner.Credentials = value; } }
		public override bool UseDefaultCredentials { get { return mInner.UseDefaultCredentials; } set { mInner.UseDefaultCredentials = value; } }
		public override bool PreAuthenticate { get { return mInner.PreAuthenticate; } set { mInner.PreAuthenticate = value; } }
		public override IWebProxy Proxy { get { return mInner.Proxy; } set { mInner.Proxy = value; } }
		public override string ConnectionGroupName { get { return mInner.ConnectionGroupName; } set { mInner.ConnectionGroupName = value; } }

		public override void Abort()
		{
			mInner.Abort();
		}

		public override Stream GetRequestStream()
		{
			return mBody;
		}

		public override WebResponse GetResponse()
		{
			// Filters are made for each message: an output filter may fix its credentials when built.
			byte[] body = mBody.ToArray();
			SoapEnvelope envelope = Load(body);
			if (envelope != null)
			{
				Run(envelope, a => a.CreateClientOutputFilter(mContext));
				body = Encoding.UTF8.GetBytes(envelope.OuterXml);
			}
			mInner.ContentLength = body.Length;
			using (Stream wire = mInner.GetRequestStream())
				wire.Write(body, 0, body.Length);

			try
			{
				return Receive(mInner.GetResponse());
			}
			catch (WebException e) when (e.Response is HttpWebResponse)
			{
				// A SOAP fault comes with status 500: the framework reads it from the exception's response.
				throw new WebException(e.Message, e.InnerException, e.Status, Receive(e.Response));
			}
		}

		public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
		{
			return Begin<Stream>(GetRequestStream, callback, state);
		}

		public override Stream EndGetRequestStream(IAsyncResult asyncResult)
		{
			return End<Stream>(asyncResult);
		}

		public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
		{
			return Begin(GetResponse, callback, state);
		}

		public override WebResponse EndGetResponse(IAsyncResult asyncResult)
		{
			return End<WebResponse>(asyncResult);
		}

		/// <summary>Runs the input filters on a SOAP answer and hands back its filtered text.</summary>
		private WebResponse Receive(WebResponse response)
		{
			HttpWebResponse http = response as HttpWebResponse;
			if (http == null)
				return response;
			byte[] body;
			using (MemoryStream read = new MemoryStream())
			{
				using (Stream stream = http.GetResponseStream())
					stream.CopyTo(read);
				body = read.ToArray();
			}
			SoapEnvelope envelope = Load(body);
			if (envelope != null)
			{
				Run(envelope, a => a.CreateClientInputFilter(mContext));
				// The framework decodes the answer with the charset of its Content-Type.
				Match charset = Regex.Match(http.ContentType ?? "", "charset\\s*=\\s*\"?([^\";\\s]+)", RegexOptions.IgnoreCase);
				body = (charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8).GetBytes(envelope.OuterXml);
			}
			return new PolicyWebResponse(http, body);
		}

		private void Run(SoapEnvelope envelope, Func<PolicyAssertion, SoapFilter> create)
		{
			foreach (PolicyAssertion assertion in mPolicy.Assertions)
			{
				SoapFilter filter = create(assertion);
				if (filter != null && filter.ProcessMessage(envelope) == SoapFilterResult.Terminate)
					break;
			}
		}

		/// <summary>The message as an envelope, or null when it is no SOAP envelope (an HTML error page).</summary>
		private static SoapEnvelope Load(byte[] body)
		{
			SoapEnvelope envelope = new SoapEnvelope();
			try
			{
				envelope.Load(new MemoryStream(body));
			}
			catch (XmlException)
			{
				return null;
			}
			return envelope.DocumentElement.LocalName == "Envelope" && envelope.Body != null ? envelope : null;
		}

		private static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
		{
			TaskCompletionSource<T> done = new TaskCompletionSource<T>(state);
			Task.Run(() =>
			{
				try { done.SetResult(work()); }
				catch (Exception e) { done.SetException(e); }
				if (callback != null)
					callback(done.Task);
			});
			return done.Task;
		}

		private static T End<T>(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<T>)asyncResult).Result;
			}
			catch (AggregateException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}

	/// <summary>The received answer with its body replaced by the filtered envelope.</summary>
	internal class PolicyWebResponse : HttpWebResponse
	{
		private readonly HttpWebResponse mInner;
		private readonly byte[] mBody;

#pragma warning disable CS0618 // the serialization constructor is the only one open to subclasses
		public PolicyWebResponse(HttpWebResponse inner, byte[] body) : base(Describe(inner, body.Length), new StreamingContext())
#pragma warning restore CS0618
		{
			mInner = inner;
			mBody = body;
		}

		// Mono 6.8 reads the first set of names, .NET Framework the second.
		private static SerializationInfo Describe(HttpWebResponse inner, long length)
		{
			SerializationInfo info = new SerializationInfo(typeof(HttpWebResponse), new FormatterConverter());
			info.AddValue("uri", inner.ResponseUri);
			info.AddValue("contentLength", length);
			info.AddValue("contentType", inner.ContentType);
			info.AddValue("method", inner.Method);
			info.AddValue("statusDescription", inner.StatusDescription);
			info.AddValue("cookieCollection", inner.Cookies);
			info.AddValue("version", inner.ProtocolVersion);
			info.AddValue("statusCode", inner.StatusCode);
			info.AddValue("m_HttpResponseHeaders", inner.Headers);
			info.AddValue("m_Uri", inner.ResponseUri);
			info.AddValue("m_Certificate", null, typeof(X509Certificate));
			info.AddValue("m_Version", inner.ProtocolVersion);
			info.AddValue("m_StatusCode", (int)inner.StatusCode);
			info.AddValue("m_ContentLength", length);
			info.AddValue("m_Verb", inner.Method);
			info.AddValue("m_StatusDescription", inner.StatusDescription);
			info.AddValue("m_MediaType", inner.ContentType);
			return info;
		}

		public override HttpStatusCode StatusCode { get { return mInner.StatusCode; } }
		public override string StatusDescription { get { return mInner.StatusDescription; } }
		public override string ContentType { get { return mInner.ContentType; } set { } }
		public override long ContentLength { get { return mBody.Length; } set { } }
		public override WebHeaderCollection Headers { get { return mInner.Headers; } }
		public override CookieCollection Cookies { get { return mInner.Cookies; } set { } }
		public override Uri ResponseUri { get { return mInner.ResponseUri; } }
		public override string Method { get { return mInner.Method; } }

		public override Stream GetResponseStream()
		{
			return new MemoryStream(mBody, false);
		}

		public override void Close()
		{
			mInner.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mInner.Close();
		}
	}
}
