// Base of the stand-in web sites (stubs/VideoSite.cs, stubs/TimetableSite.cs): an HttpListener on
// 127.0.0.1 that answers each request with the page its subclass makes, or 404 where it makes none.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Stubs
{
	public abstract class LoopbackSite : IDisposable
	{
		readonly HttpListener listener = new HttpListener();

		/// <summary>Port 0 takes a free one.</summary>
		protected LoopbackSite(int port)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			BaseAddress = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(BaseAddress);
			listener.Start();
			listener.BeginGetContext(Serve, null);
		}

		public string BaseAddress { get; private set; }

		/// <summary>The page for a path and its form or query values; null for 404.</summary>
		protected abstract string Answer(string path, NameValueCollection values);

		void Serve(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = listener.EndGetContext(result);
				listener.BeginGetContext(Serve, null);
			}
			catch (Exception) { return; }
			var request = context.Request;
			var values = request.QueryString;
			if (request.HasEntityBody)
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
				{
					values = new NameValueCollection();
					foreach (var pair in reader.ReadToEnd().Split('&'))
					{
						var parts = pair.Split(new[] { '=' }, 2);
						values[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
					}
				}
			var page = Answer(request.Url.AbsolutePath, values);
			context.Response.StatusCode = page == null ? 404 : 200;
			context.Response.ContentType = "text/html; charset=utf-8";
			var body = Encoding.UTF8.GetBytes(page ?? "Not Found");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
