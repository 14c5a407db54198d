/*
 * Reads and writes album rows, and each method opens its own data context and disposes it on
 * return. Add and Update copy chosen fields from an IAlbum onto the stored row. GetPhotos pages
 * the photos of one album for one user, and GetCountChange adjusts the stored Count by a signed
 * amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using CYDALIA.Operator;
using CYDALIA.Abstractions;
using CYDALIA.Model;

namespace CYDALIA.SQLServerImplement
{
    /// <summary>
    /// 相册操作类(取出,保存,更新)
    /// </summary>
    public class AlbumOperator : BaseOperator, IAlbumOperator
    {
        public List<IAlbum> Items(long uId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return (from a in db.Album where a.UserID.Equals(uId) select a).Cast<IAlbum>().ToList();
            }
        }

        public IAlbum Get(long id)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                return db.Album.FirstOrDefault(a => a.ID.Equals(id));
            }
        }

        public void Add(IAlbum album, long uId)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // The owner comes from uId, not from the passed album, and a new album starts with
                // Count 0 and the current local time.
                Album a = new Album();
                a.AddTime = DateTime.Now;
                a.UserID = uId;
                a.Count = 0;
                a.Description = album.Description;
                a.FaceUrl = album.FaceUrl;
                a.Location = album.Location;
                a.Name = album.Name;
                a.Order = album.Order;
                a.ShowLevel = album.ShowLevel;
                db.Album.InsertOnSubmit(a);
                db.SubmitChanges();
            }
        }

        public void Update(IAlbum album)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // The album must already exist. Only Location, Description, ShowLevel and Name are
                // copied, so FaceUrl, Order and Count keep their stored values.
                var a = db.Album.FirstOrDefault(m => m.ID == album.ID);
                a.Location = album.Location;
                a.Description = album.Description;
                a.ShowLevel = album.ShowLevel;
                a.Name = album.Name;
                db.SubmitChanges();
            }
        }

        public List<IPhoto> GetPhotos(long id, long uId, int page, int pageSize)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Both the album ID and the owner must match, so another user's album ID returns
                // no photos.
                return db.Photo.Where(ph => ph.AlbumID == id && ph.UserID == uId).Cast<IPhoto>().Pager(page, pageSize);
            }
        }

        public IAlbum GetCountChange(long id, int num)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                var a = db.Album.FirstOrDefault(c => c.ID.Equals(id));
                // A zero change skips the write and only returns the album. Otherwise the count is
                // clamped at zero: Count 2 with num -5 gives -3, which is stored as 0.
                if (num != 0)
                {
                    a.Count += num;
                    if (a.Count<0)
                    {
                        a.Count = 0;
                    }
                    db.SubmitChanges();
                }
                return a;
            }
        }
    }
}
