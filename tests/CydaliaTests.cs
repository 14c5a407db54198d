/*
 * Tests the CYDALIA operators against the database set up from the CHSNSDB script, with three
 * seeded profiles in which only user 1 has a view count (5). The test class is also the IContext
 * and IUser passed to operators that ask for one: MapPath resolves site paths under the test's
 * base directory, and tests set UserID and IsAdmin to act as different users. Rows the operators
 * don't create are written through Insert, which opens its own data context and submits at once,
 * so they are stored before the next operator call. VideoSite serves the pages the video operator
 * fetches.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using CYDALIA;
using CYDALIA.Abstractions;
using CYDALIA.Operator;
using CYDALIA.SQLServerImplement;
using Stubs;
using Xunit;

namespace Tests
{
    public class CydaliaTests : IContext, IUser
    {
        /// <summary>
        /// Shared by all tests, because the only member the message operator is given to use is
        /// HtmlEncode.
        /// </summary>
        static readonly HttpServerUtilityBase Server = new Encoder();

        readonly DbConnection connection = SqlServerFactory.CreateDatabase("CHSNSDB", "CHSNSDB.sql");

        /// <summary>
        /// xUnit creates a new instance for each test, so these three profiles are seeded again
        /// before every test.
        /// </summary>
        public CydaliaTests()
        {
            Insert(new Profile { UserID = 1, Name = "Li Lei", ViewCount = 5 }, new Profile { UserID = 2, Name = "Han Meimei" }, new Profile { UserID = 3, Name = "Jim" });
        }

        /// <summary>
        /// TrimStart strips every leading '~' and '/', so "~/data/x.xml" becomes "data/x.xml" under
        /// the base directory.
        /// </summary>
        public string MapPath(string path) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/')); }
        /// <summary>
        /// Settable, so a test can switch to another user between calls that take this object.
        /// </summary>
        public long UserID { get; set; }
        public bool IsAdmin { get; set; }

        [Fact]
        public void EventsArePagedNewestFirstAndDeletedOnlyByTheirOwner()
        {
            var events = new EventOperator();
            for (int i = 1; i <= 3; i++)
                events.Add(new Event { OwnerID = 1, Json = "e" + i, AddTime = DateTime.Now });
            events.Add(new Event { OwnerID = 2, Json = "other", AddTime = DateTime.Now });

            // With a page size of 2, user 1's three events split newest first into e3, e2 and then
            // e1; page 3 is empty. TotalCount still reports all three.
            var first = events.GetEvent(1, 1, 2);
            Assert.Equal(new[] { "e3", "e2" }, first.Select(e => e.Json));
            Assert.Equal(3, first.TotalCount);
            Assert.Equal(new[] { "e1" }, events.GetEvent(1, 2, 2).Select(e => e.Json));
            Assert.Empty(events.GetEvent(1, 3, 2));
            // Events from both users are merged in one newest-first list, so "other", which was
            // added last, comes first.
            Assert.Equal(new[] { "other", "e3", "e2", "e1" }, events.GetUsersEvent(new long[] { 1, 2 }, 1, 10).Select(e => e.Json));

            long newest = ((Event)first[0]).ID;
            // User 2 doesn't own this event, so the delete is expected to leave all three of user
            // 1's events.
            events.Delete(newest, 2);
            Assert.Equal(3, events.GetEvent(1, 1, 10).Count);
            events.Delete(newest, 1);
            Assert.Equal(new[] { "e2", "e1" }, events.GetEvent(1, 1, 10).Select(e => e.Json));
        }

        [Fact]
        public void FriendsAskAgreeAndDelete()
        {
            var friends = new FriendOperator();
            // Add only records a request from 1 to 2: it shows among user 2's requests, and no
            // friendship exists until user 2 agrees.
            friends.Add(1, 2);
            Assert.Equal(new[] { "Li Lei" }, friends.GetRequests(2, 1, 10).Select(u => u.Name));
            Assert.Empty(friends.GetFriendsID(1));

            Assert.True(friends.Agree(2, 1));
            Assert.Equal(new long[] { 2 }, friends.GetFriendsID(1));
            Assert.Equal(new[] { "Li Lei" }, friends.GetFriends(2, 1, 10).Select(u => u.Name));
            Assert.Equal("Han Meimei", friends.UserFriendInfo(2).Name);
            Assert.Null(friends.UserFriendInfo(99));
            Assert.Equal(2, friends.GetRandoms(2).Count);

            // The second Delete of the same pair returns false because the friendship is already
            // gone.
            Assert.True(friends.Delete(2, 1));
            Assert.Empty(friends.GetFriendsID(1));
            Assert.False(friends.Delete(2, 1));
        }

        [Fact]
        public void AddAcceptsTheOtherSidesRequest()
        {
            var friends = new FriendOperator();
            friends.Add(1, 2);
            // Repeating the same request still makes no friendship; only the reverse Add from user
            // 2 turns it into one.
            friends.Add(1, 2);
            Assert.Empty(friends.GetFriendsID(1));
            friends.Add(2, 1);
            Assert.Equal(new long[] { 1 }, friends.GetFriendsID(2));
        }

        [Fact]
        public void AgreeAndIgnoreTakeOnlyPendingRequestsToTheOperator()
        {
            var friends = new FriendOperator();
            friends.Add(1, 2);
            // The test expects Agree and Ignore to take their ids in opposite orders: the request
            // from 1 to 2 is refused by Agree(1, 2) and Ignore(2, 1) and accepted by Ignore(1, 2),
            // after which Agree(2, 1) finds nothing pending.
            Assert.False(friends.Agree(1, 2));
            Assert.False(friends.Ignore(2, 1));
            Assert.True(friends.Ignore(1, 2));
            Assert.False(friends.Agree(2, 1));

            friends.Add(1, 3);
            friends.Add(2, 3);
            // By the earlier test, this reverse Add accepts user 1's request, so IgnoreAll(3)
            // clears only the request from user 2 and leaves the friendship with user 1 in place.
            friends.Add(3, 1);
            Assert.True(friends.IgnoreAll(3));
            Assert.Empty(friends.GetRequests(3, 1, 10));
            Assert.Equal(new long[] { 3 }, friends.GetFriendsID(1));
        }

        [Fact]
        public void EventGatherGivesTheVisitorCount()
        {
            Assert.Equal(5, new GatherOperator().EventGather(1).ViewCount);
            // No profile has id 99, so the gather result is null and not a zero count.
            Assert.Null(new GatherOperator().EventGather(99));
        }

        [Fact]
        public void ProvincesAndTheirCitiesComeFromConfiguration()
        {
            var golbal = new GolbalOperator();
            // Provinces and cities are read through this object's MapPath. Every city returned for
            // a province carries that province's ID, and an unknown id gives an empty list.
            var hebei = golbal.Provinces(this).Single(p => p.Name == "河北");
            Assert.Contains("石家庄", golbal.GetCitys(this, hebei.ID).Select(c => c.Name));
            Assert.All(golbal.GetCitys(this, hebei.ID), c => Assert.Equal(hebei.ID, c.PID));
            Assert.Empty(golbal.GetCitys(this, 999));
        }

        [Fact]
        public void GroupsKeepTheirAdministratorAndMembers()
        {
            var groups = new GroupOperator();
            var group = new Group { Name = "Class of 2008" };
            // Add is expected to fill in group.ID and make user 1 an Admin member. The later calls
            // depend on that ID.
            Assert.True(groups.Add(group, 1));
            Assert.Equal((int)GroupUserStatus.Admin, groups.GetGroupUser(group.ID, 1).Status);

            Insert(new GroupUser { GroupID = group.ID, UserID = 2, Status = (int)GroupUserStatus.User, AddTime = DateTime.Now },
                new GroupUser { GroupID = group.ID, UserID = 3, Status = (int)GroupUserStatus.NoCheck, AddTime = DateTime.Now });
            // Only user 3's NoCheck membership counts as waiting. GetGroupUser without a user id
            // counts all three members.
            Assert.Equal(1, groups.WaitJoinCount(group.ID));
            Assert.Equal(new[] { "Li Lei", "Han Meimei" }, groups.GetAdmins(group.ID).Select(u => u.Name));
            Assert.Equal(3, groups.GetGroupUser(group.ID).Count);
            Assert.Equal(new[] { "Class of 2008" }, groups.GetList(2, 1, 10).Select(g => g.Name));

            Assert.True(groups.Update(new Group { ID = group.ID, Name = "Class of 2009" }));
            Assert.Equal("", groups.Get(group.ID).Summary);
            Assert.Equal("Class of 2009", groups.Get(group.ID).Name);
            // Updating a group id that doesn't exist returns false.
            Assert.False(groups.Update(new Group { ID = 99 }));
        }

        [Fact]
        public void MessagesAreEncodedAndDeletedPerBox()
        {
            var messages = new MessageOperator();
            // Neither message sets IsHtml, so the first one's title and body are stored
            // HTML-encoded. The second keeps its HTML body.
            messages.Add(new Message { FromID = 1, ToID = 2, Title = "<i>Hi</i>", Body = "<b>bold</b>" }, Server);
            messages.Add(new Message { FromID = 1, ToID = 2, Title = "Page", Body = "<p>kept</p>", IsHtml = true }, Server);

            var inbox = messages.GetInbox(2, 1, 10);
            // The inbox is newest first, and Username is the sender's name.
            Assert.Equal(new[] { "Page", "&lt;i&gt;Hi&lt;/i&gt;" }, inbox.Select(m => m.Title));
            Assert.Equal("Li Lei", inbox[0].Username);
            Assert.Equal("<p>kept</p>", messages.Details(inbox[0].ID, 2).Message.Body);
            Assert.Equal("&lt;b&gt;bold&lt;/b&gt;", messages.Details(inbox[1].ID, 2).Message.Body);

            // These two deletes come from the wrong side, user 1 for the inbox and user 2 for the
            // outbox, so both boxes keep both messages. Each box loses the message only when its
            // own user deletes it.
            messages.Delete(inbox[0].ID, MessageBoxType.Inbox, 1);
            messages.Delete(inbox[0].ID, MessageBoxType.Outbox, 2);
            Assert.Equal(2, messages.GetInbox(2, 1, 10).Count);
            Assert.Equal(2, messages.GetOutbox(1, 1, 10).Count);
            messages.Delete(inbox[0].ID, MessageBoxType.Inbox, 2);
            Assert.Single(messages.GetInbox(2, 1, 10));
            Assert.Equal(2, messages.GetOutbox(1, 1, 10).Count);
            messages.Delete(inbox[0].ID, MessageBoxType.Outbox, 1);
            Assert.Single(messages.GetOutbox(1, 1, 10));
        }

        [Fact]
        public void DetailsMarkAMessageSeenOnlyForItsReceiver()
        {
            var messages = new MessageOperator();
            messages.Add(new Message { FromID = 1, ToID = 2, Title = "Hi", Body = "" }, Server);
            long id = messages.GetOutbox(1, 1, 10)[0].ID;

            // The sender reading the message doesn't mark it seen. The receiver reading it does,
            // and the inbox then shows it as seen.
            var details = messages.Details(id, 1);
            Assert.False(details.Message.IsSee);
            Assert.Equal("Han Meimei", details.UserInbox.Name);
            Assert.Equal("Li Lei", details.UserOutbox.Name);
            Assert.True(messages.Details(id, 2).Message.IsSee);
            Assert.True(messages.GetInbox(2, 1, 10)[0].IsSee);
        }

        [Fact]
        public void VideosTakeTitleAndThumbnailFromTheirPageAreRetitledAndAreRemovedOnlyByTheirOwner()
        {
            var videos = new VideoOperator();
            // The site serves only "a" and "b". A page address for any other id answers 404, which
            // reaches Create as a WebException.
            using (var site = new VideoSite(new Dictionary<string, string> { { "a", "Graduation & party" }, { "b", "Campus" } }))
            {
                videos.Create(new SuperNote { UserID = 1, Url = site.PageOf("a") });
                videos.Create(new SuperNote { UserID = 1, Url = site.PageOf("b"), Title = "Mine" });
                Assert.Throws<System.Net.WebException>(() => videos.Create(new SuperNote { UserID = 1, Url = site.BaseAddress + "v/none" }));

                var list = videos.List(1, 1, 10);
                // Video "a" gave no title, so Create took the page's title, and the encoded "&"
                // comes back as a plain "&". The given title "Mine" was kept. The list is newest
                // first.
                Assert.Equal(new[] { "Mine", "Graduation & party" }, list.Select(v => v.Title));

                long[] ids = list.Select(v => v.ID).ToArray();
                videos.Update(new SuperNote { ID = ids[1], Title = "Graduation" });
                list = videos.List(1, 1, 10);
                Assert.Equal(new[] { "Mine", "Graduation" }, list.Select(v => v.Title));
                // The thumbnail address comes from the page's image_src link, and retitling leaves
                // it in place.
                Assert.Equal(site.ThumbnailOf("a"), list[1].Faceurl);

                // User 2 owns neither video, so removing both ids leaves two. The owner's Remove
                // of the first id removes "Mine".
                videos.Remove(2, ids);
                Assert.Equal(2, videos.List(1, 1, 10).Count);
                videos.Remove(1, ids[0]);
                Assert.Equal(new[] { "Graduation" }, videos.List(1, 1, 10).Select(v => v.Title));
            }
        }

        [Fact]
        public void AlbumsAreAddedUpdatedAndCounted()
        {
            var albums = new AlbumOperator();
            // The Count passed in is not kept; a new album starts at 0.
            albums.Add(new Album { Name = "Campus", Location = "Baoding", Count = 9 }, 1);
            var album = (Album)albums.Items(1).Single();
            Assert.Equal(0, album.Count);

            albums.Update(new Album { ID = album.ID, Name = "Old campus", Location = "Tianjin", Order = 4 });
            var updated = (Album)albums.Get(album.ID);
            // The Order passed to Update is expected to read back as 0, while Name and Location
            // change.
            Assert.Equal(new object[] { "Old campus", "Tianjin", 0 }, new object[] { updated.Name, updated.Location, updated.Order });

            Insert(new Photo { AlbumID = album.ID, UserID = 1 }, new Photo { AlbumID = album.ID, UserID = 1 }, new Photo { AlbumID = album.ID, UserID = 1 });
            Assert.Single(albums.GetPhotos(album.ID, 1, 2, 2));
            Assert.Empty(albums.GetPhotos(album.ID, 2, 1, 10));

            // GetCountChange adds the delta to the stored count but is not expected to go below
            // zero: 0 + 2 = 2, then 2 - 5 gives 0, not -3, and 0 is also what is stored.
            Assert.Equal(2, ((Album)albums.GetCountChange(album.ID, 2)).Count);
            Assert.Equal(0, ((Album)albums.GetCountChange(album.ID, -5)).Count);
            Assert.Equal(0, ((Album)albums.Get(album.ID)).Count);
        }

        [Fact]
        public void EntryVersionsAreAddedPassedLockedAndDeleted()
        {
            var entries = new EntryOperator();
            UserID = 1;
            var first = new EntryVersion();
            // User 1 is not an admin, so the new entry's first version waits for approval and the
            // entry has no current version. The tag string is stored as a JSON list in Ext.
            Assert.True(entries.AddVersion(null, new Entry { Title = "Hebei University" }, first, "school,hebei", this));
            var entry = entries.Get("Hebei University");
            Assert.True(entries.HasTitle("Hebei University"));
            Assert.Null(entry.CurrentID);
            first = (EntryVersion)entries.GetVersion(first.ID);
            Assert.Equal("{\"Tags\":[\"school\",\"hebei\"]}", first.Ext);
            Assert.Equal((int)EntryStatus.Waiting, first.Status);

            UserID = 2;
            IsAdmin = true;
            // An admin's version added to the existing entry by id counts as the second edit and
            // becomes current with Normal status.
            Assert.True(entries.AddVersion(entry.ID, null, new EntryVersion(), "", this));
            entry = entries.Get(entry.ID);
            Assert.Equal(2, entry.EditCount);
            Assert.Equal((int)EntryStatus.Normal, entries.GetVersion(entry.CurrentID.Value).Status);

            // Passing the waiting version makes it the entry's current version with Normal status,
            // and locking it then marks it Vandalized.
            entries.PassWaitVersion(first.ID);
            Assert.Equal(first.ID, entries.Get(entry.ID).CurrentID);
            Assert.Equal((int)EntryStatus.Normal, entries.GetVersion(first.ID).Status);
            entries.LockCommonVersion(first.ID);
            Assert.Equal((int)EntryStatus.Vandalized, entries.GetVersion(first.ID).Status);

            // User 2 did not write this version, so nothing is deleted. When user 1, the author,
            // deletes it, the version and the whole entry are gone.
            entries.DeleteByVersionId(first.ID, 2);
            Assert.NotNull(entries.Get(entry.ID));
            entries.DeleteByVersionId(first.ID, 1);
            Assert.Null(entries.Get(entry.ID));
            Assert.Null(entries.GetVersion(first.ID));
        }

        [Fact]
        public void AddVersionRefusesATitleThatExists()
        {
            var entries = new EntryOperator();
            UserID = 1;
            Assert.True(entries.AddVersion(null, new Entry { Title = "Nankai" }, new EntryVersion(), "", this));
            // The padded title is refused as a title that already exists, yet HasTitle with the
            // same padding reports false.
            Assert.False(entries.AddVersion(null, new Entry { Title = " Nankai " }, new EntryVersion(), "", this));
            Assert.False(entries.HasTitle(" Nankai "));
        }

        /// <summary>The host's server utility, as far as MessageOperator uses it.</summary>
        class Encoder : HttpServerUtilityBase
        {
            /// <summary>
            /// This is the only override, and it encodes with WebUtility.
            /// </summary>
            public override string HtmlEncode(string s) { return WebUtility.HtmlEncode(s); }
        }

        /// <summary>
        /// Each call uses its own context and submits before returning, so the rows are stored
        /// before any operator reads them.
        /// </summary>
        void Insert<T>(params T[] rows) where T : class
        {
            using (var db = new CHSNSDBDataContext(connection))
            {
                db.GetTable<T>().InsertAllOnSubmit(rows);
                db.SubmitChanges();
            }
        }
    }
}
