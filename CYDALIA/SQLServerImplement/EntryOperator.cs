/*
 * Manages entries and their versions. AddVersion creates the entry when no id is given, then
 * stores a version that is live at once for admins and waiting otherwise. PassWaitVersion later
 * marks a version normal and makes it current, while LockCommonVersion marks one as vandalized.
 * DeleteByVersionId removes a whole entry with every version, but only when the caller created it.
 */
using System;
using System.Linq;
using CYDALIA.Operator;
using CYDALIA.Abstractions;
using Newtonsoft.Json;
using CYDALIA.Model;

namespace CYDALIA.SQLServerImplement
{
    /// <summary>
    /// 词条操作类(取出,保存,更新)
    /// </summary>
    public class EntryOperator : BaseOperator, IEntryOperator
    {
        public bool HasTitle(string title)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return db.Entry.Where(c => c.Title == title).Count() != 0;
            }
        }

        public void DeleteByVersionId(long versionId, long uId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                var ev = db.EntryVersion.FirstOrDefault(c => c.ID == versionId);
                if (ev == null)
                    return;

                var e = db.Entry.FirstOrDefault(c => c.ID == ev.EntryID);
                if (e == null)
                    return;

                // This query is deferred and runs only at DeleteAllOnSubmit. A caller who is not
                // the entry's creator returns silently with nothing deleted.
                var evs = db.EntryVersion.Where(c => c.EntryID == e.ID);
                if (e.CreaterID != uId)
                    return;


                // Any version ID of the entry deletes all its versions along with the entry
                // itself, in one submit.
                db.EntryVersion.DeleteAllOnSubmit(evs);
                db.Entry.DeleteOnSubmit(e);
                db.SubmitChanges();

            }
        }


        public void LockCommonVersion(long versionId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                var ev = db.EntryVersion.FirstOrDefault(c => c.ID == versionId);
                // The version must exist. Only its status changes, so the entry's CurrentID is
                // left as it was.
                ev.Status = (int)EntryStatus.Vandalized;
                db.SubmitChanges();
            }
        }

        public void PassWaitVersion(long versionId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                //更新状态
                var ev = db.EntryVersion.FirstOrDefault(c => c.ID == versionId);
                ev.Status = (int)EntryStatus.Normal;

                //更新当前版本
                var entry = db.Entry.Where(c => c.ID == ev.EntryID).SingleOrDefault();
                // The status change and the new current version are saved together by the single
                // SubmitChanges below.
                entry.CurrentID = ev.ID;

                db.SubmitChanges();
            }
        }

        public bool AddVersion(long? id, IEntry entry, IEntryVersion entryVersion, string tags, IUser user)
        {
            var time = DateTime.Now;
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                if (id.HasValue)
                {
                    // With an id, the passed entry is replaced by the stored one, and only its
                    // UpdateTime and EditCount change. The title is not checked again.
                    entry = db.Entry.Where(c => c.ID == id.Value).FirstOrDefault();
                    entry.UpdateTime = time;
                    entry.EditCount += 1;
                }
                else
                {
                    //插入Entry
                    entry.Title = entry.Title.Trim();
                    // The trimmed title is compared, so "  Foo " clashes with an existing "Foo".
                    // On a clash nothing is written and false is returned.
                    if (db.Entry.Where(c => c.Title == entry.Title).Count() > 0)//标题重复
                        return false;

                    entry.Status = (int)EntryStatus.Normal;
                    entry.CreaterID = user.UserID;
                    entry.UpdateTime = time;
                    entry.EditCount = 1;

                    db.Entry.InsertOnSubmit(entry as Entry);
                    // Saved before the version is built, so that entry.ID is set when
                    // entryVersion.EntryID copies it.
                    db.SubmitChanges();
                }

                //插入version
                entryVersion.UserID = user.UserID;
                entryVersion.Status = user.IsAdmin ?
                    (int)EntryStatus.Normal : (int)EntryStatus.Waiting;
                entryVersion.EntryID = entry.ID;
                entryVersion.AddTime = time;
                entryVersion.Reference = entryVersion.Reference ?? "";
                // Tags are split on commas without trimming: "a, b" gives ["a", " b"], and an
                // empty string gives [""].
                entryVersion.Ext = JsonConvert.SerializeObject(new EntryExt { Tags = tags.Split(',').ToList() });

                db.EntryVersion.InsertOnSubmit(entryVersion as EntryVersion);
                db.SubmitChanges();

                //更新当前版本
                // A waiting version becomes current only when PassWaitVersion approves it.
                if (user.IsAdmin)
                    entry.CurrentID = entryVersion.ID;
                // Saves the CurrentID change; for non-admins there is nothing left to write.
                db.SubmitChanges();
            }
            return true;
        }

        public IEntryVersion GetVersion(long versionId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return db.EntryVersion.FirstOrDefault(c => c.ID == versionId);
            }
        }


        public IEntry Get(long entryId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return db.Entry.FirstOrDefault(c => c.ID == entryId);
            }
        }

        public IEntry Get(string title)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return db.Entry.FirstOrDefault(c => c.Title == title);
            }
        }
    }
}
