/*
 * The operations the site's data layer offers, grouped by feature. Paged reads take a page number
 * and a page size and return a PagedList, which carries the count of all rows for paging. Methods
 * that act for a user take that user's ID as an argument instead of reading it from a context.
 * Callers hold an interface, so the same calls work on any implementation.
 */
using System.Collections.Generic;
using System.Web;
using CYDALIA.Abstractions;
using CYDALIA.Model;

namespace CYDALIA.Operator
{
    public interface IEventOperator
    {
        /// <summary>
        /// Pages through events across several users at once, such as a user and their friends, in
        /// a single query.
        /// </summary>
        PagedList<IEvent> GetUsersEvent(long[] ids, int page, int pageSize);
        void Delete(long id, long ownerid);
        void Add(IEvent e);
        /// <summary>
        /// p and ep are the page number and page size. Program calls GetEvent(1, 1, 10) to read the
        /// first ten events of user 1.
        /// </summary>
        PagedList<IEvent> GetEvent(long userid, int p, int ep);
    }

    public interface IFriendOperator
    {
        IProfile UserFriendInfo(long userid);
        List<long> GetFriendsID(long userid);
        PagedList<UserItemPas> GetFriends(long uid, int page, int pageSize);
        List<UserItemPas> GetRandoms(int n);
        PagedList<UserItemPas> GetRequests(long userid, int page, int pageSize);
        /// <summary>
        /// Each friend call returns a bool for success. Program calls Add(1, 2) first and then
        /// Agree(2, 1), with user 2 as the one who agrees.
        /// </summary>
        bool Add(long FromID, long ToID);
        bool Delete(long FromID, long ToID);
        bool Agree(long OperaterID, long ToID);
        bool Ignore(long FromID, long operaterID);
        bool IgnoreAll(long UserID);
    }

    public interface IGatherOperator
    {
        EventPagePas EventGather(long userid);
    }

    public interface IGolbalOperator
    {
        /// <summary>
        /// The site context is passed on every call rather than held, so an implementation needs no
        /// state to map its config path.
        /// </summary>
        List<Province> Provinces(IContext context);
        List<City> GetCitys(IContext context, int ProvinceID);
    }

    public interface IGroupOperator
    {
        IGroup Get(long groupId);
        bool Add(IGroup group, long uId);
        bool Update(IGroup group);
        IGroupUser GetGroupUser(long gId, long uId);
        int WaitJoinCount(long groupId);
        List<UserItemPas> GetAdmins(long groupId);
        PagedList<IGroup> GetList(long uId, int page, int pageSize);
        List<UserCountPas> GetGroupUser(long groupId);
    }

    public interface IMessageOperator
    {
        PagedList<MessageItemPas> GetInbox(long uid, int page, int pageSize);
        PagedList<MessageItemPas> GetOutbox(long uid, int page, int pageSize);
        /// <summary>
        /// Takes the host's server utility. Program passes an Encoder that overrides only
        /// HtmlEncode.
        /// </summary>
        void Add(IMessage m, HttpServerUtilityBase server);
        void Delete(long id, MessageBoxType t, long uid);
        MessageDetailsPas Details(long id, long uid);
    }

    public interface ICURDOperator<T>
    {
        void Create(T content);
        void Update(T content);
        /// <summary>
        /// Removes the given IDs for user uid. Through params the call accepts one ID, several IDs
        /// or an array.
        /// </summary>
        void Remove(long uid, params long[] uids);
    }

    public interface ISuperNoteOperator
    {
        PagedList<ISuperNote> List(long uid, int p, int ep);
    }

    public interface IAlbumOperator
    {
        List<IAlbum> Items(long uId);
        IAlbum Get(long id);
        void Add(IAlbum album, long uId);
        void Update(IAlbum album);
        /// <summary>
        /// Takes a page and a page size but returns a plain List, so the caller gets no total
        /// count.
        /// </summary>
        List<IPhoto> GetPhotos(long id, long uId, int page, int pageSize);
        IAlbum GetCountChange(long id, int num);
    }

    public interface IEntryOperator
    {
        bool HasTitle(string title);
        void DeleteByVersionId(long versionId, long uId);
        void LockCommonVersion(long versionId);
        void PassWaitVersion(long versionId);
        /// <summary>
        /// Program passes null as id together with a new Entry, a new EntryVersion and
        /// comma-separated tags. It then finds the entry by title.
        /// </summary>
        bool AddVersion(long? id, IEntry entry, IEntryVersion entryVersion, string tags, IUser user);
        IEntryVersion GetVersion(long versionId);
        IEntry Get(long entryId);
        /// <summary>
        /// The entry can be looked up either by its generated ID or by its title.
        /// </summary>
        IEntry Get(string title);
    }
}
