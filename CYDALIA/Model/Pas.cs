/*
 * Plain data shapes that operators return. None of them has any behaviour.
 */
using System;
using System.Collections.Generic;

namespace CYDALIA.Model
{
    /// <summary>
    /// The user row that friend lists, random picks, friend requests, group admins and both sides
    /// of a message detail return.
    /// </summary>
    public class UserItemPas
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string ShowText { get; set; }
        public DateTime ShowTextTime { get; set; }
    }

    /// <summary>
    /// Returned by IGroupOperator.GetGroupUser(groupId), which pairs a user's ID and name with a
    /// count.
    /// </summary>
    public class UserCountPas
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long Count { get; set; }
    }

    public class MessageItemPas
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string Username { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public bool IsHtml { get; set; }
        public bool IsSee { get; set; }
        public DateTime SendTime { get; set; }
    }

    /// <summary>
    /// Holds the message together with a user row for each box, so one call gives both parties and
    /// the text.
    /// </summary>
    public class MessageDetailsPas
    {
        public UserItemPas UserInbox { get; set; }
        public UserItemPas UserOutbox { get; set; }
        public MessageItemPas Message { get; set; }
    }

    public class EventPagePas
    {
        /// <summary>
        /// Both are typed object, so nothing checks their shape at compile time.
        /// </summary>
        public object NewReply { get; set; }
        public object RssSource { get; set; }
        public long ViewCount { get; set; }
    }

    public class Province
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class City
    {
        public int ID { get; set; }
        public int PID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Tags is a List that starts out null until it is assigned.
    /// </summary>
    public class EntryExt
    {
        public List<string> Tags { get; set; }
    }
}
