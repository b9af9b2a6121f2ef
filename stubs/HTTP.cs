// Replacement for the HTTP library that the generated program links (not in this repository):
// WebRequest and WebResponse over System.Net.HttpWebRequest, so the ordinary proxy setting applies.
using System.IO;
using System.Net;

namespace HTTP
{
	public class WebRequest
	{
		HttpWebRequest request;
		public WebRequest(string url) { request = (HttpWebRequest)System.Net.WebRequest.Create(url); }
		// Milliseconds.
		public int TimeOut
		{
			get { return request.Timeout; }
			set { request.Timeout = value; }
		}
		public System.Net.WebResponse GetResponse() { return request.GetResponse(); }
	}

	public class WebResponse
	{
		public System.Net.WebResponse Value;
		public string GetString()
		{
			using (StreamReader reader = new StreamReader(Value.GetResponseStream())) return reader.ReadToEnd();
		}
		public Stream GetStream() { return Value.GetResponseStream(); }
		public void Close() { Value.Close(); }
	}
}
