/*
 * A LINQ to SQL context over an IDbConnection the caller supplies. It exposes one Table property
 * per record class and a NEWID function that can be used inside queries.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace CYDALIA
{
    public class CHSNSDBDataContext : DataContext
    {
        public CHSNSDBDataContext(IDbConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Each getter calls GetTable on every read. The table name and columns come from the
        /// attributes in Records.cs.
        /// </summary>
        public Table<Event> Event { get { return GetTable<Event>(); } }
        public Table<Profile> Profile { get { return GetTable<Profile>(); } }
        public Table<Friend> Friend { get { return GetTable<Friend>(); } }
        public Table<Group> Group { get { return GetTable<Group>(); } }
        public Table<GroupUser> GroupUser { get { return GetTable<GroupUser>(); } }
        public Table<Message> Message { get { return GetTable<Message>(); } }
        public Table<SuperNote> SuperNote { get { return GetTable<SuperNote>(); } }
        public Table<Album> Album { get { return GetTable<Album>(); } }
        public Table<Photo> Photo { get { return GetTable<Photo>(); } }
        public Table<Entry> Entry { get { return GetTable<Entry>(); } }
        public Table<EntryVersion> EntryVersion { get { return GetTable<EntryVersion>(); } }

        /// <summary>
        /// Because the function is composable, a call inside a query becomes SQL NEWID() on the
        /// server instead of running locally. For example, ordering by it gives a random order. A
        /// direct call runs it through ExecuteMethodCall.
        /// </summary>
        [Function(Name = "NEWID", IsComposable = true)]
        public Guid NEWID()
        {
            return (Guid)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod()).ReturnValue;
        }
    }
}
