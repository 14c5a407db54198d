// Stand-in for the remote train timetable site: answers FindResult.asp from the timetable it is
// given (each train with its stops in order, as station and time), by the posted Rb_Type: ZZ the
// trains from Txt_FZ to Txt_DZ, CC the stops of train Txt_CC, CZ the trains stopping at Txt_CZ.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Net;

namespace Stubs
{
	public class TimetableSite : LoopbackSite
	{
		readonly IDictionary<string, Tuple<string, string>[]> trains;

		public TimetableSite(int port, IDictionary<string, Tuple<string, string>[]> trains) : base(port)
		{
			this.trains = trains;
		}

		protected override string Answer(string path, NameValueCollection form)
		{
			if (path != "/FindResult.asp")
				return null;
			var page = new StringBuilder("<html><body>\n <table width=\"780\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">\n");
			foreach (var train in trains)
			{
				var stops = train.Value.Select(s => s.Item1).ToList();
				switch (form["Rb_Type"])
				{
					case "ZZ":
						int from = stops.IndexOf(form["Txt_FZ"]), to = stops.IndexOf(form["Txt_DZ"]);
						if (from >= 0 && to > from)
							Row(page, train.Key, train.Value[from].Item1, train.Value[from].Item2, train.Value[to].Item1, train.Value[to].Item2);
						break;
					case "CC":
						if (train.Key == form["Txt_CC"])
							foreach (var stop in train.Value)
								Row(page, train.Key, stop.Item1, stop.Item2);
						break;
					case "CZ":
						foreach (var stop in train.Value.Where(s => s.Item1 == form["Txt_CZ"]))
							Row(page, train.Key, stop.Item1, stop.Item2);
						break;
				}
			}
			return page.Append("<tr><td height=\"10\" colspan=\"14\" background=\"Img/Tab_Bottom.gif\"></td></tr></table>\n</body></html>").ToString();
		}

		static void Row(StringBuilder page, string train, params string[] cells)
		{
			page.AppendFormat("<tr><td><a href=\"ti.asp?cc={0}\">{1}</a></td>", WebUtility.UrlEncode(train), WebUtility.HtmlEncode(train));
			foreach (var cell in cells)
				page.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(cell));
			page.Append("</tr>\n");
		}
	}
}
