/*
 * Drives the train controller's index action against a timetable site that listens on the port of
 * the TrainTimetableUrl setting. The site serves three trains, one of which has "&" and "=" in its
 * name and a station name. Index fills the controller's Params from name and value pairs and
 * returns the "msg" it leaves in PropertyBag. Rows checks the table's frame and reduces each train
 * row to its text. The tests expect the radio values used here to be mapped to the site's query
 * types, links to the site rewritten and scripts removed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text.RegularExpressions;
using Stubs;
using Xunit;

namespace Tests
{
	public class TrainControllerTests : IDisposable
	{
		/// <summary>
		/// The port comes from the configured address, so the stub listens where the controller
		/// sends its request. xUnit disposes the site after each test, which frees the port for the
		/// next instance.
		/// </summary>
		readonly TimetableSite site = new TimetableSiteWithScript(new Uri(ConfigurationManager.AppSettings["TrainTimetableUrl"]).Port, new Dictionary<string, Tuple<string, string>[]>
		{
			{ "T1", new[] { Tuple.Create("北京", "08:00"), Tuple.Create("石家庄", "10:10"), Tuple.Create("郑州", "14:30") } },
			{ "K7", new[] { Tuple.Create("石家庄", "09:00"), Tuple.Create("北京", "12:20") } },
			{ "A&B=1", new[] { Tuple.Create("Tang & Shan", "07:00"), Tuple.Create("北京", "09:30") } },
		});

		/// <summary>A timetable site whose results table also holds a script of its own.</summary>
		class TimetableSiteWithScript : TimetableSite
		{
			public TimetableSiteWithScript(int port, IDictionary<string, Tuple<string, string>[]> trains) : base(port, trains) { }

			protected override string Answer(string path, System.Collections.Specialized.NameValueCollection form)
			{
				// Puts a script in front of every train link. The ?. passes through the null that
				// the base returns for any other path.
				return base.Answer(path, form)?.Replace("<tr><td><a", "<tr><td><script>var shown = true;</script><a");
			}
		}

		public void Dispose()
		{
			site.Dispose();
		}

		static string Index(string method, params string[] parameters)
		{
			var controller = new TrainController.Controllers.TrainController { HttpMethod = method };
			// The parameters alternate name then value: "radio", "zz" sets Params["radio"] = "zz".
			for (int i = 0; i < parameters.Length; i += 2)
				controller.Params[parameters[i]] = parameters[i + 1];
			controller.index();
			return (string)controller.PropertyBag["msg"];
		}

		static string[] Rows(string msg)
		{
			Assert.StartsWith("<table width=\"780\"", msg);
			Assert.EndsWith("</tr></tbody></table>", msg);
			var rows = new List<string>();
			// The pattern needs a bare "<td>", so the closing row, whose td has attributes, is
			// skipped. Tags become spaces, so "<td><a>T1</a></td><td>北京</td>" yields "T1 北京".
			foreach (Match row in Regex.Matches(msg, "<tr>(<td>.*?)</tr>"))
				rows.Add(WebUtility.HtmlDecode(Regex.Replace(row.Groups[1].Value, "(<[^>]+>)+", " ").Trim()));
			return rows.ToArray();
		}

		[Fact]
		public void PostFromStationToStationGivesTheTrainsBetweenThem()
		{
			string msg = Index("POST", "radio", "zz", "Txt_FZ", "北京", "Txt_DZ", "郑州");
			Assert.Equal(new[] { "T1 北京 08:00 郑州 14:30" }, Rows(msg));
			// The site's ti.asp link is expected to be rewritten to a local anchor that keeps the
			// train number, and the injected script is expected to be removed.
			Assert.Contains("<a href=\"#?cc=T1\">", msg);
			Assert.DoesNotContain("ti.asp", msg);
			Assert.DoesNotContain("<script", msg);
		}

		[Fact]
		public void TrainNumberAndStationQueriesReachTheSite()
		{
			Assert.Equal(new[] { "K7 石家庄 09:00", "K7 北京 12:20" }, Rows(Index("POST", "radio", "CC", "Txt_CC", "K7")));
			Assert.Equal(new[] { "T1 石家庄 10:10", "K7 石家庄 09:00" }, Rows(Index("POST", "radio", "station", "Txt_CZ", "石家庄")));
		}

		[Fact]
		public void ValuesWithAmpersandAndEqualsReachTheSiteIntact()
		{
			// The train name and the station contain "&" and "=", and they must reach the site as
			// whole values for the query to match.
			Assert.Equal(new[] { "A&B=1 Tang & Shan 07:00 北京 09:30" }, Rows(Index("POST", "radio", "ZZ", "Txt_FZ", "Tang & Shan", "Txt_DZ", "北京")));
			Assert.Equal(2, Rows(Index("POST", "radio", "CC", "Txt_CC", "A&B=1")).Length);
		}

		[Fact]
		public void StationWithNoTrainGivesNoTrainRows()
		{
			// No train stops at this station, but the table frame is still returned, so Rows finds
			// no rows instead of failing.
			Assert.Empty(Rows(Index("POST", "radio", "CZ", "Txt_CZ", "上海")));
		}

		[Fact]
		public void GetDoesNothing()
		{
			// A GET runs no query and sets no msg.
			Assert.Null(Index("GET", "radio", "CC", "Txt_CC", "K7"));
		}
	}
}
