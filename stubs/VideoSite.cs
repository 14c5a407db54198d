// Stand-in for the video sites whose pages CYDALIA.Media reads: each video it is given (id and
// title) has a page at v/{id} with its title and its thumbnail link; any other address is 404.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;

namespace Stubs
{
	public class VideoSite : LoopbackSite
	{
		readonly IDictionary<string, string> titles;

		public VideoSite(IDictionary<string, string> titles) : base(0)
		{
			this.titles = titles;
		}

		public string PageOf(string id) { return BaseAddress + "v/" + id; }

		public string ThumbnailOf(string id) { return BaseAddress + "thumb/" + id + ".jpg"; }

		protected override string Answer(string path, NameValueCollection values)
		{
			string title;
			if (!path.StartsWith("/v/") || !titles.TryGetValue(path.Substring(3), out title))
				return null;
			return string.Format("<html><head><title>{0}</title><link rel=\"image_src\" href=\"{1}\" /></head><body></body></html>",
				WebUtility.HtmlEncode(title), ThumbnailOf(path.Substring(3)));
		}
	}
}
