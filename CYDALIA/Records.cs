/*
 * LINQ to SQL mappings, one class per table in the dbo schema. Each public property marked Column
 * maps to a column of the same name. Keys marked IsDbGenerated are left at 0 on insert, and the
 * database value is read back after SubmitChanges. Profile and Friend keys are not generated, so
 * the caller must set them. DateTime columns are non-nullable, so any that are left unset are
 * written as DateTime.MinValue.
 */
using System;
using System.Data.Linq.Mapping;
using CYDALIA.Abstractions;

namespace CYDALIA
{
    [Table(Name = "dbo.Event")]
    public class Event : IEvent
    {
        /// <summary>
        /// Generated key, so callers leave it at 0, as Program does. After the insert the new value
        /// is read back through SCOPE_IDENTITY(), which the SQL provider in use rewrites for
        /// SQLite.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long OwnerID { get; set; }
        [Column] public long ViewerID { get; set; }
        [Column] public string TemplateName { get; set; }
        [Column] public string Json { get; set; }
        [Column] public int ShowLevel { get; set; }
        [Column] public DateTime AddTime { get; set; }
    }

    [Table(Name = "dbo.Profile")]
    public class Profile : IProfile
    {
        /// <summary>
        /// The key is given by the caller, not generated. Inserting a second Profile with the same
        /// UserID fails on submit.
        /// </summary>
        [Column(IsPrimaryKey = true)] public long UserID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public long ViewCount { get; set; }
        [Column] public int Status { get; set; }
    }

    [Table(Name = "dbo.Friend")]
    public class Friend
    {
        /// <summary>
        /// FromID and ToID together form the key, so each ordered pair has at most one row. The
        /// pairs (1, 2) and (2, 1) are two separate rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public long FromID { get; set; }
        [Column(IsPrimaryKey = true)] public long ToID { get; set; }
        [Column] public bool IsTrue { get; set; }
        [Column] public bool IsCommon { get; set; }
    }

    [Table(Name = "dbo.Group")]
    public class Group : IGroup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int JoinLevel { get; set; }
        [Column] public int ShowLevel { get; set; }
        [Column] public string Summary { get; set; }
    }

    [Table(Name = "dbo.GroupUser")]
    public class GroupUser : IGroupUser
    {
        /// <summary>
        /// Has its own generated ID, so the mapping alone does not stop the same GroupID and UserID
        /// pair from appearing twice.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long GroupID { get; set; }
        [Column] public long UserID { get; set; }
        [Column] public int Status { get; set; }
        [Column] public DateTime AddTime { get; set; }
    }

    [Table(Name = "dbo.Message")]
    public class Message : IMessage
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        /// <summary>
        /// FromID and ToID are columns that IMessage does not carry. The sender must set them on
        /// the Message itself.
        /// </summary>
        [Column] public long FromID { get; set; }
        [Column] public long ToID { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Body { get; set; }
        [Column] public bool IsHtml { get; set; }
        [Column] public bool IsSee { get; set; }
        /// <summary>
        /// There is one delete flag for the recipient and one for the sender, so each side's delete
        /// can be stored separately.
        /// </summary>
        [Column] public bool IsToDel { get; set; }
        [Column] public bool IsFromDel { get; set; }
        [Column] public DateTime SendTime { get; set; }
    }

    [Table(Name = "dbo.SuperNote")]
    public class SuperNote : ISuperNote
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long UserID { get; set; }
        /// <summary>
        /// Stored as a byte, unlike the int Status columns elsewhere.
        /// </summary>
        [Column] public byte Type { get; set; }
        [Column] public string Url { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Faceurl { get; set; }
        [Column] public DateTime AddTime { get; set; }
    }

    [Table(Name = "dbo.Album")]
    public class Album : IAlbum
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long UserID { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string Location { get; set; }
        [Column] public string FaceUrl { get; set; }
        [Column] public int Order { get; set; }
        [Column] public int ShowLevel { get; set; }
        /// <summary>
        /// Count has no counterpart on IAlbum and can only be reached through the Album class.
        /// </summary>
        [Column] public int Count { get; set; }
        [Column] public DateTime AddTime { get; set; }
    }

    [Table(Name = "dbo.Photo")]
    public class Photo : IPhoto
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long AlbumID { get; set; }
        [Column] public long UserID { get; set; }
    }

    [Table(Name = "dbo.Entry")]
    public class Entry : IEntry
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public string Title { get; set; }
        [Column] public int Status { get; set; }
        [Column] public long CreaterID { get; set; }
        [Column] public DateTime UpdateTime { get; set; }
        [Column] public int EditCount { get; set; }
        /// <summary>
        /// Nullable column, so a new entry can be inserted with no version and pointed at one
        /// later.
        /// </summary>
        [Column] public long? CurrentID { get; set; }
    }

    [Table(Name = "dbo.EntryVersion")]
    public class EntryVersion : IEntryVersion
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public long ID { get; set; }
        [Column] public long EntryID { get; set; }
        [Column] public long UserID { get; set; }
        [Column] public int Status { get; set; }
        [Column] public string Reference { get; set; }
        /// <summary>
        /// Ext is a free-text column, and nothing in this mapping enforces its format.
        /// </summary>
        [Column] public string Ext { get; set; }
        [Column] public DateTime AddTime { get; set; }
    }
}
