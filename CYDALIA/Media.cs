using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CYDALIA
{
    /// <summary>
    /// A video's title and thumbnail, read from its page: the page's title and its image_src link.
    /// </summary>
    public class Media
    {
        public Media(string url)
        {
            string html;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                html = client.DownloadString(url);
            }
            Title = WebUtility.HtmlDecode(Regex.Match(html, "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Groups[1].Value.Trim());
            Pic = WebUtility.HtmlDecode(Regex.Match(html, "<link rel=\"image_src\" href=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value);
        }

        public string Title { get; private set; }
        public string Pic { get; private set; }
    }
}
