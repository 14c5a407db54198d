/*
 * Interfaces that describe stored records by the columns operators read and write. The classes in
 * Records.cs implement them, so an operator can hand a mapped row out as an interface. Where a
 * record has more columns than its interface, such as Event's ID or Message's FromID and ToID,
 * callers reach those only through the concrete class.
 */
using System;

namespace CYDALIA.Abstractions
{
    public interface IEvent
    {
        long OwnerID { get; set; }
        long ViewerID { get; set; }
        string TemplateName { get; set; }
        string Json { get; set; }
        int ShowLevel { get; set; }
        DateTime AddTime { get; set; }
    }

    public interface IProfile
    {
        long UserID { get; set; }
        string Name { get; set; }
    }

    public interface IGroup
    {
        long ID { get; set; }
        string Name { get; set; }
        int JoinLevel { get; set; }
        int ShowLevel { get; set; }
        string Summary { get; set; }
    }

    public interface IGroupUser
    {
        long GroupID { get; set; }
        long UserID { get; set; }
        int Status { get; set; }
    }

    /// <summary>
    /// Has no sender or recipient, so code that sends a message builds a Message and sets FromID
    /// and ToID on it directly.
    /// </summary>
    public interface IMessage
    {
        string Title { get; set; }
        string Body { get; set; }
        bool IsHtml { get; set; }
        DateTime SendTime { get; set; }
    }

    public interface ISuperNote
    {
        long ID { get; set; }
        byte Type { get; set; }
        string Url { get; set; }
        string Title { get; set; }
        string Faceurl { get; set; }
        DateTime AddTime { get; set; }
    }

    public interface IAlbum
    {
        long ID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Location { get; set; }
        string FaceUrl { get; set; }
        int Order { get; set; }
        int ShowLevel { get; set; }
    }

    public interface IPhoto
    {
        long AlbumID { get; set; }
        long UserID { get; set; }
    }

    /// <summary>
    /// CurrentID is nullable, so an entry can exist with no current version. Reading
    /// CurrentID.Value on such an entry throws InvalidOperationException.
    /// </summary>
    public interface IEntry
    {
        long ID { get; set; }
        string Title { get; set; }
        int Status { get; set; }
        long CreaterID { get; set; }
        DateTime UpdateTime { get; set; }
        int EditCount { get; set; }
        long? CurrentID { get; set; }
    }

    public interface IEntryVersion
    {
        long ID { get; set; }
        long EntryID { get; set; }
        long UserID { get; set; }
        int Status { get; set; }
        string Reference { get; set; }
        string Ext { get; set; }
        DateTime AddTime { get; set; }
    }

    /// <summary>
    /// Read-only, unlike the other interfaces. The host supplies the acting user, and AddVersion
    /// takes it to act for that user.
    /// </summary>
    public interface IUser
    {
        long UserID { get; }
        bool IsAdmin { get; }
    }
}
