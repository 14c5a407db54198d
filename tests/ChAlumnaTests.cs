/*
 * Checks the ChAlumna LINQ to SQL data context against the connection that
 * SqlServerFactory.CreateDatabase returns for a connection-string name and a SQL script. xUnit
 * builds a new instance for each test, so each test runs the field initializer again, and the
 * assembly attribute stops tests from running at the same time. The tests cover linked rows that
 * round-trip, identity keys written back on insert and reused for updates, and the Push–Log
 * association in memory and after submit.
 */
using System;
using System.Data.Common;
using System.Linq;
using ChAlumna.Models;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class ChAlumnaTests
	{
		readonly DbConnection connection = SqlServerFactory.CreateDatabase("ChAlumna.Models.Properties.Settings.sq_dortanoConnectionString", "ChAlumna.sql");

		[Fact]
		public void RecordsAreStoredAndReadBack()
		{
			// Rows are written through one context and read through another, so the reads come
			// from the database and not from the first context's tracked objects.
			using (var db = new DataClasses1DataContext(connection))
			{
				// The ids tie the rows together: the school points at province 13, the Xueyuan and
				// QinShi rows at school 5, and user 9's SchoolInformation at all three.
				db.GetTable<Province>().InsertOnSubmit(new Province { id = 13, name = "Hebei" });
				db.GetTable<School>().InsertOnSubmit(new School { id = 5, school1 = "Hebei University", province = 13, schoolclass = 1 });
				db.GetTable<Xueyuan>().InsertOnSubmit(new Xueyuan { id = 6, xueyuan1 = "Physics", school = 5 });
				db.GetTable<QinShi>().InsertOnSubmit(new QinShi { id = 7, QinShi1 = "Room 301", School = 5 });
				db.GetTable<SchoolInformation>().InsertOnSubmit(new SchoolInformation { userid = 9, University = 5, XueYuan = 6, QinShi = 7 });
				db.GetTable<Profile>().InsertOnSubmit(new Profile { UserId = 9, MagicBox = "", ViewCount = 3, CreateTime = new DateTime(2009, 5, 1) });
				db.SubmitChanges();
			}
			using (var db = new DataClasses1DataContext(connection))
			{
				Assert.Equal("Hebei", db.GetTable<Province>().Single(p => p.id == 13).name);
				Assert.Equal("Hebei University", db.GetTable<School>().Single(s => s.province == 13).school1);
				Assert.Equal("Physics", db.GetTable<Xueyuan>().Single(x => x.school == 5).xueyuan1);
				Assert.Equal("Room 301", db.GetTable<QinShi>().Single(q => q.School == 5).QinShi1);
				var information = db.GetTable<SchoolInformation>().Single(i => i.userid == 9);
				Assert.Equal(new long?[] { 6, 7 }, new[] { information.XueYuan, information.QinShi });
				var profile = db.GetTable<Profile>().Single(p => p.UserId == 9);
				Assert.Equal(3, profile.ViewCount);
				Assert.Equal(new DateTime(2009, 5, 1), profile.CreateTime);
			}
		}

		[Fact]
		public void InsertReadsBackTheIdentityKeyAndTheKeyServesUpdates()
		{
			using (var db = new DataClasses1DataContext(connection))
			{
				var first = new School { school1 = "Hebei University" };
				var second = new School { school1 = "Nankai University" };
				db.GetTable<School>().InsertAllOnSubmit(new[] { first, second });
				db.SubmitChanges();
				// trueid is not set before the insert, so a positive value that differs between
				// the two objects shows the generated keys were copied back.
				Assert.True(first.trueid > 0);
				Assert.NotEqual(first.trueid, second.trueid);

				// The second SubmitChanges sends an update that finds its row by the key just read
				// back.
				second.school1 = "Tianjin University";
				db.SubmitChanges();
			}
			using (var db = new DataClasses1DataContext(connection))
			{
				// The exact two-item list assumes the School table starts empty in this test's
				// database.
				Assert.Equal(new[] { "Hebei University", "Tianjin University" }, db.GetTable<School>().OrderBy(s => s.trueid).Select(s => s.school1).ToArray());
			}
		}

		[Fact]
		public void PushAndLogAreKeptInStep()
		{
			// No database is used here; setting one end of the association updates the other, and
			// adding the Push to another Log takes it out of the first one.
			var log = new Log();
			var push = new Push { userid = 3, PushTime = DateTime.Today };
			push.Log = log;
			Assert.Contains(push, log.Push);

			var other = new Log();
			other.Push.Add(push);
			Assert.Same(other, push.Log);
			Assert.DoesNotContain(push, log.Push);

			other.Push.Remove(push);
			Assert.Null(push.Log);
		}

		[Fact]
		public void PushTakesItsLogsKeyAndIsDeletedWhenItLosesItsLog()
		{
			using (var db = new DataClasses1DataContext(connection))
			{
				var log = new Log();
				var push = new Push { userid = 3, PushTime = DateTime.Today, Log = log };
				// No variable holds this Push. Attaching it to the log is what gets it inserted
				// along with the log, and it is the row expected to survive below.
				new Push { userid = 4, PushTime = DateTime.Today, Log = log };
				db.GetTable<Log>().InsertOnSubmit(log);
				db.SubmitChanges();
				Assert.Equal(log.id, push.Logid);
			}
			using (var db = new DataClasses1DataContext(connection))
			{
				// Following a Push's Log runs a query while the pushes are still being read.
				foreach (var push in db.GetTable<Push>())
					Assert.Equal(push.Logid, push.Log.id);

				// Clearing the Log is expected to delete this Push on submit, which leaves only
				// user 4's row.
				db.GetTable<Push>().Single(p => p.userid == 3).Log = null;
				db.SubmitChanges();
				Assert.Equal(new[] { 4L }, db.GetTable<Push>().Select(p => p.userid).ToArray());
			}
		}
	}
}
