/*
 * Runs one pass over the data layer and the HTTP-backed features. It builds two fresh databases
 * from schema scripts, seeds them, runs each operator through an add-then-read cycle and prints
 * what comes back. Later steps read rows that earlier steps wrote, so the order matters: the group
 * is added before GetList is indexed, a message is sent before the inbox is read, and an entry is
 * added before it is fetched by title. The video and timetable steps each open a local HTTP site
 * in a using block, so it answers only the calls made inside that block. Site and Encoder supply
 * the host services the operators ask for.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Web;
using ChAlumna.Models;
using CYDALIA;
using CYDALIA.Abstractions;
using CYDALIA.Operator;
using CYDALIA.SQLServerImplement;
using Stubs;

class Program
{
	static void Main()
	{
		// CreateDatabase deletes the data file named by the connection string and runs the schema
		// script, so every run starts from empty tables.
		using (var db = new DataClasses1DataContext(SqlServerFactory.CreateDatabase("ChAlumna.Models.Properties.Settings.sq_dortanoConnectionString", "ChAlumna.sql")))
		{
			var province = new Province { id = 1, name = "Hebei" };
			var log = new Log();
			// Adding through the association calls attach_Push, which points the push back at this
			// log. Inserting the log then carries the push along on submit.
			log.Push.Add(new Push { userid = 7, PushTime = DateTime.Now });
			db.GetTable<Province>().InsertOnSubmit(province);
			// Uses the province ID that was set by hand, since Province's key is given by the
			// caller here.
			db.GetTable<School>().InsertOnSubmit(new School { school1 = "Hebei University", province = province.id });
			db.GetTable<Log>().InsertOnSubmit(log);
			// A single SubmitChanges writes the province, the school, the log and its push
			// together.
			db.SubmitChanges();
			foreach (var school in db.GetTable<School>())
				Console.WriteLine("School {0}: {1}", school.trueid, school.school1);
			foreach (var push in db.GetTable<Push>())
				Console.WriteLine("Push {0} of log {1} to user {2}", push.id, push.Logid, push.userid);
		}

		using (var db = new CHSNSDBDataContext(SqlServerFactory.CreateDatabase("CHSNSDB", "CHSNSDB.sql")))
		{
			// Profile 2 keeps the default ViewCount of 0. Both user IDs are set by hand because
			// Profile's key is not generated.
			db.Profile.InsertAllOnSubmit(new[] { new CYDALIA.Profile { UserID = 1, Name = "Li Lei", ViewCount = 12 }, new CYDALIA.Profile { UserID = 2, Name = "Han Meimei" } });
			db.SubmitChanges();
		}
		var events = new EventOperator();
		// ID is left at 0 for the database to generate. ViewerID and ShowLevel stay at 0.
		events.Add(new Event { OwnerID = 1, TemplateName = "status", Json = "{\"text\":\"hello\"}", AddTime = DateTime.Now });
		foreach (var e in events.GetEvent(1, 1, 10))
			Console.WriteLine("Event of {0}: {1}", e.OwnerID, e.Json);
		var friends = new FriendOperator();
		friends.Add(1, 2);
		friends.Agree(2, 1);
		foreach (var f in friends.GetFriends(1, 1, 10))
			Console.WriteLine("Friend of 1: {0}", f.Name);
		Console.WriteLine("Visitors of 1: {0}", new GatherOperator().EventGather(1).ViewCount);
		foreach (var city in new GolbalOperator().GetCitys(new Site(), 2))
			Console.WriteLine("City of province 2: {0}", city.Name);
		var groups = new GroupOperator();
		groups.Add(new Group { Name = "Class of 2008" }, 1);
		// Indexing [0] throws ArgumentOutOfRangeException if GetList returns no group for user 1.
		foreach (var member in groups.GetGroupUser(groups.GetList(1, 1, 10)[0].ID))
			Console.WriteLine("Group member: {0}", member.Name);
		var messages = new MessageOperator();
		// IsHtml and SendTime are left at their defaults. Site.Server supplies the HtmlEncode the
		// operator may call.
		messages.Add(new Message { FromID = 1, ToID = 2, Title = "Hi", Body = "<b>See you</b>" }, Site.Server);
		var inbox = messages.GetInbox(2, 1, 10)[0];
		Console.WriteLine("Message to 2: {0}", messages.Details(inbox.ID, 2).Message.Body);
		// The site is disposed, which closes its listener, only after both Create and List have
		// run, so every request made in between can reach it.
		using (var videos = new VideoSite(new Dictionary<string, string> { { "42", "Graduation day" } }))
		{
			new VideoOperator().Create(new SuperNote { UserID = 1, Url = videos.PageOf("42") });
			foreach (var video in new VideoOperator().List(1, 1, 10))
				Console.WriteLine("Video: {0} ({1})", video.Title, video.Faceurl);
		}
		var albums = new AlbumOperator();
		albums.Add(new Album { Name = "Campus" }, 1);
		Console.WriteLine("Album of 1: {0}", albums.Items(1)[0].Name);
		var entries = new EntryOperator();
		// A null id with a new Entry adds a fresh entry. Site acts as the user, with ID 1 and
		// admin rights.
		entries.AddVersion(null, new Entry { Title = "Hebei University" }, new EntryVersion(), "school,hebei", new Site());
		// CurrentID.Value throws InvalidOperationException if the entry was stored with no current
		// version.
		Console.WriteLine("Entry: {0}, {1}", entries.Get("Hebei University").Title, entries.GetVersion(entries.Get("Hebei University").CurrentID.Value).Ext);

		// Maps each train code to its stops in order, each a pair of station and time.
		var timetable = new Dictionary<string, Tuple<string, string>[]>
		{
			{ "T1", new[] { Tuple.Create("Beijing", "08:00"), Tuple.Create("Shijiazhuang", "10:10"), Tuple.Create("Zhengzhou", "14:30") } },
			{ "K7", new[] { Tuple.Create("Shijiazhuang", "09:00"), Tuple.Create("Beijing", "12:20") } },
		};
		// The listening port comes from the same configured address that the train lookup uses, so
		// the two agree. Uri.Port gives the scheme's default port when the address names none.
		using (new TimetableSite(new Uri(ConfigurationManager.AppSettings["TrainTimetableUrl"]).Port, timetable))
		{
			// Setting HttpMethod to POST makes IsPost true, compared case-insensitively.
			var train = new TrainController.Controllers.TrainController { HttpMethod = "POST" };
			train.Params["radio"] = "ZZ";
			train.Params["Txt_FZ"] = "Beijing";
			train.Params["Txt_DZ"] = "Zhengzhou";
			train.index();
			// PropertyBag is a Hashtable, so a missing "msg" key reads as null and prints an empty
			// line.
			Console.WriteLine(train.PropertyBag["msg"]);
		}
	}

	/// <summary>The host's part: the site folder, the HTML encoder and the signed-in user.</summary>
	class Site : IContext, IUser
	{
		/// <summary>
		/// A single shared encoder is handed to every message send.
		/// </summary>
		public static readonly HttpServerUtilityBase Server = new Encoder();
		/// <summary>
		/// TrimStart strips every leading '~' and '/', so "~/Config/City.config" becomes
		/// Config/City.config under the program folder.
		/// </summary>
		public string MapPath(string path) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/')); }
		/// <summary>
		/// The acting user is fixed as user 1 with admin rights, matching the first profile that
		/// was seeded.
		/// </summary>
		public long UserID { get { return 1; } }
		public bool IsAdmin { get { return true; } }
	}

	/// <summary>The host's server utility, as far as MessageOperator uses it.</summary>
	class Encoder : HttpServerUtilityBase
	{
		/// <summary>
		/// Only HtmlEncode is overridden. Any other HttpServerUtilityBase member throws
		/// NotImplementedException.
		/// </summary>
		public override string HtmlEncode(string s) { return WebUtility.HtmlEncode(s); }
	}
}
