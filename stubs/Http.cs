/*
 * Stand-in for the outside HTTP library the program uses: WebRequest and WebResponse hand on to
 * System.Net.HttpWebRequest and HttpWebResponse, so posts really go to the server.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace HTTP
{
	public class WebRequest
	{
		private readonly HttpWebRequest request;
		private Stream body;
		private readonly SynchronizationContext context = SynchronizationContext.Current;
		public event EventHandler Response;
		public object AsyncResponse;
		public int ResponseCode;
		public string ErrorMessage = "";

		public WebRequest(string url) { request = (HttpWebRequest)System.Net.WebRequest.Create(url); }
		public string Method { get { return request.Method; } set { request.Method = value; } }
		public string ContentType { get { return request.ContentType; } set { request.ContentType = value; } }
		public long ContentLength { get { return request.ContentLength; } set { request.ContentLength = value; } }

		public Stream GetStream() { return body = request.GetRequestStream(); }

		public object GetResponse()
		{
			if (body != null) body.Close();
			return request.GetResponse();
		}

		/// <summary>Sends the request on another thread and raises Response on the caller's thread.</summary>
		public void GetAsyncResponse()
		{
			if (body != null) body.Close();
			request.BeginGetResponse(ar => {
				try {
					var r = (HttpWebResponse)request.EndGetResponse(ar);
					AsyncResponse = r; ResponseCode = (int)r.StatusCode;
				} catch (WebException ex) {
					ErrorMessage = ex.Status.ToString();
					ResponseCode = ex.Response is HttpWebResponse h ? (int)h.StatusCode : -1;
				}
				if (context != null) context.Post(_ => Response?.Invoke(this, EventArgs.Empty), null);
				else Response?.Invoke(this, EventArgs.Empty);
			}, null);
		}
	}

	public class WebResponse
	{
		private readonly SynchronizationContext context = SynchronizationContext.Current;
		public object Value;
		public string AsyncString;
		public event EventHandler Stream;

		public string GetString()
		{
			using (var reader = new StreamReader(((System.Net.WebResponse)Value).GetResponseStream(), Encoding.UTF8))
				return reader.ReadToEnd();
		}

		/// <summary>Reads the body, then raises Stream on the caller's thread.</summary>
		public void GetAsyncString()
		{
			AsyncString = GetString();
			Close();
			if (context != null) context.Post(_ => Stream?.Invoke(this, EventArgs.Empty), null);
			else Stream?.Invoke(this, EventArgs.Empty);
		}

		public void Close()
		{
			if (Value != null) ((System.Net.WebResponse)Value).Close();
		}
	}
}
