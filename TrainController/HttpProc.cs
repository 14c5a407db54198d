using System;
using System.Net;
using System.Text;

namespace Chsword
{
	/// <summary>
	/// Posts strPostdata as a form to the address, or gets the address when it is empty, and
	/// returns the answer's text. UTF-8 both ways.
	/// </summary>
	public class HttpProc
	{
		private readonly String url;

		public String strPostdata;

		public HttpProc(String url)
		{
			this.url = url;
		}

		public String Proc()
		{
			using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
			{
				if (String.IsNullOrEmpty(strPostdata))
				{
					return client.DownloadString(url);
				}
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				return client.UploadString(url, strPostdata);
			}
		}
	}
}
