/*
 * Creates, edits, deletes and pages video notes in the SuperNote table, each method opening its
 * own database context and disposing it when done. Create fills in time, title, cover and type
 * before inserting; Update changes only the title; Remove and List match by video type and user.
 */
using System;
using System.Linq;
using CYDALIA.Abstractions;
namespace CYDALIA.Operator
{
    /// <summary>
    /// Video相关操作
    /// </summary>
    public class VideoOperator : BaseOperator, ISuperNoteOperator, ICURDOperator<ISuperNote>
    {
        public void Create(ISuperNote content)
        {
            using (var cntext = DBExtInstance)
            {
                content.AddTime = DateTime.Now;
                var m = new CYDALIA.Media(content.Url);
                // The caller's title is kept and the media title is only a fallback, while the
                // cover is always overwritten.
                content.Title = content.Title ?? m.Title;
                content.Faceurl = m.Pic;
                content.Type = (byte)CYDALIANoteType.Video;
                var item = content as SuperNote;
                // The fields above are already set on content, so a non-SuperNote argument is
                // changed but never inserted.
                if (item == null)
                    return;
                cntext.SuperNote.InsertOnSubmit(item);
                cntext.SubmitChanges();
            }
        }

        public void Update(ISuperNote content)
        {
            using (var cntext = DBExtInstance)
            {
                // The ID must also be a video note, and a missing note returns silently.
                var note = cntext.SuperNote.FirstOrDefault(s => s.Type == (byte)CYDALIANoteType.Video && s.ID == content.ID);
                if (note == null)
                    return;
                note.Title = content.Title;
                cntext.SubmitChanges();
            }
        }


        public void Remove(long uid, params long[] uids)
        {
            using (var cntext = DBExtInstance)
            {
                // Only the user's own video notes are deleted, so foreign or non-video IDs are
                // skipped and empty uids deletes nothing.
                var notices = from g in cntext.SuperNote
                              where g.Type == (byte)CYDALIANoteType.Video
                              && g.UserID == uid
                              && uids.Contains(g.ID)
                              select g;
                cntext.SuperNote.DeleteAllOnSubmit(notices);
                cntext.SubmitChanges();

            }
        }



        /// <summary>
        /// 获取视频分页数据
        /// </summary>
        public PagedList<ISuperNote> List(long uid, int p, int ep)
        {
            using (var cntext = DBExtInstance)
            {
                var q = from s in cntext.SuperNote
                        where s.Type == (byte)CYDALIANoteType.Video
                        && s.UserID == uid
                        select s;
                // Notes are ordered newest first before paging.
                return q.OrderByDescending(s => s.AddTime).Cast<ISuperNote>().Pager(p, ep);
            }
        }
    }
}
