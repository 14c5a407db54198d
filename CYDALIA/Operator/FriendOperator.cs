/*
 * Keeps friendships as Friend rows, each linking a FromID to a ToID with an IsTrue flag, where
 * false marks a pending request and true a confirmed friendship. The read methods query one or
 * both directions of those rows to list confirmed friends, list pending requests addressed to a
 * user, pick random normal users or fetch a bare profile. The write methods (add, delete, agree,
 * ignore) each open their own data context from DBExtInstance, stage their inserts, updates or
 * deletes and submit them once. GetFriends calls GetFriendsID first, so it uses two contexts one
 * after the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDALIA.Model;

namespace CYDALIA.Operator
{
    public class FriendOperator : BaseOperator, IFriendOperator
    {
        /// <summary>
        /// 获取用户的最基础信息
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public Abstractions.IProfile UserFriendInfo(long userid)
        {
            using (CHSNSDBDataContext db = DBExtInstance)
            {

                // Only UserID and Name are projected, so the returned Profile has just those two
                // members set and every other property keeps its default.
                var item = db.Profile.Where(p => p.UserID == userid).Select(p => new { UserID = userid, p.Name }).FirstOrDefault();
                if (item == null)
                    return null;

                //构造强类型对象Profile
                Profile user = new Profile
                {
                    UserID = item.UserID,
                    Name = item.Name
                };

                return user;
            }

        }

        /// <summary>
        /// 获取用户的好友
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public List<long> GetFriendsID(long userid)
        {
            using (CHSNSDBDataContext db = DBExtInstance)
            {
                // A pair of users shares one row whoever asked first, so confirmed rows are read
                // in both directions. For user 5, a row 5→8 yields 8 and a row 3→5 yields 3. Union
                // also drops an ID that turns up from both directions.
                return
                    db.Friend.Where(f1 => f1.FromID == userid && f1.IsTrue).Select(f1 => f1.ToID).Union(db.Friend.Where(f1 => f1.ToID == userid && f1.IsTrue).Select(f1 => f1.FromID)).ToList();

            }
        }

        /// <summary>
        /// 获取用户好友
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PagedList<UserItemPas> GetFriends(long uid, int page, int pageSize)
        {
            // The friend IDs come back as an in-memory list from their own context, and
            // ids.Contains then filters the profile query by them. With no friends, the page is
            // empty.
            List<long> ids = GetFriendsID(uid);
            using (CHSNSDBDataContext db = DBExtInstance)
            {
                // Ordering by UserID gives the paged query a fixed sequence, so the same page
                // number returns the same rows.
                var item = db.Profile.Where(c => ids.Contains(c.UserID)).OrderBy(c => c.UserID).Select(c => new UserItemPas
                {
                    ID = c.UserID,
                    Name = c.Name,
                });

                // item is still an unexecuted query here, and it runs inside the open context.
                return item.Pager(page, pageSize);
            }
        }



        /// <summary>
        /// 获取随机的N个用户
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public List<UserItemPas> GetRandoms(int n)
        {
            using (CHSNSDBDataContext db = DBExtInstance)
            {
                // Only profiles with Normal status are taken. Ordering by db.NEWID() per row
                // shuffles them before Take(n), and fewer than n come back if fewer match.
                var item = db.Profile.Where(p => p.Status.Equals(CYDALIA.RoleType.Normal)).OrderBy(p => db.NEWID()).Select(p => new UserItemPas
                {
                    ID = p.UserID,
                    Name = p.Name
                }).Take(n).ToList();

                return item;
            }
        }

        /// <summary>
        /// 获取用户好友请求列表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PagedList<UserItemPas> GetRequests(long userid, int page, int pageSize)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Requests are unconfirmed rows whose ToID is this user. The join on FromID
                // supplies the requester's name, and the results are ordered by requester ID,
                // highest first.
                var item = db.Friend.Join(db.Profile, f1 => f1.FromID, p1 => p1.UserID, (f1, p1) => new { f1, p1 }).Where(h => h.f1.ToID == userid && h.f1.IsTrue == false).OrderByDescending(h => h.p1.UserID).Select(h => new UserItemPas
                {
                    ID = h.p1.UserID,
                    Name = h.p1.Name,
                    ShowText = "",
                    ShowTextTime = DateTime.Now
                });

                return item.Pager(page, pageSize);

            }
        }

        #region 对好友的操作[添加,删除,通过，忽略]


        /// <summary>
        /// 添加好友申请
        /// </summary>
        /// <param name="FromID"></param>
        /// <param name="ToID"></param>
        /// <returns></returns>
        public bool Add(long FromID, long ToID)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                //查找记录 已有，添加 已经添加的话IsTrue=True
                Friend f = db.Friend.FirstOrDefault(c => (c.ToID == ToID && c.FromID == FromID) || (c.ToID == FromID && c.FromID == ToID));

                // With no row for the pair, a pending request from FromID to ToID is created.
                if (f == null)
                {
                    //插入数据库
                    Friend addfriend = new Friend() { FromID = FromID, ToID = ToID, IsTrue = false, IsCommon = true };
                    db.Friend.InsertOnSubmit(addfriend);
                }
                else
                {
                    // If the other user had already asked, adding back confirms the friendship.
                    // For example, with row 3→8 pending, Add(8, 3) finds FromID 3 equal to ToID
                    // and sets IsTrue. If FromID had asked before, nothing changes and true is
                    // still returned.
                    if (f.FromID == ToID)
                        f.IsTrue = true;
                }

                db.SubmitChanges();

                return true;

            }
        }

        /// <summary>
        /// 删除好友
        /// </summary>
        /// <param name="FromID"></param>
        /// <param name="ToID"></param>
        /// <returns></returns>
        public bool Delete(long FromID, long ToID)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // This matches a FromID→ToID row in any state, or the reverse row only when it is
                // confirmed. Otherwise false is returned.
                Friend f = db.Friend.FirstOrDefault(c => (c.ToID == ToID && c.FromID == FromID) || (c.ToID == FromID && c.FromID == ToID && c.IsTrue));
                if (f == null)
                    return false;
                //删除
                db.Friend.DeleteOnSubmit(f);
                db.SubmitChanges();

                return true;
            }
        }

        /// <summary>
        /// 同意加好友
        /// </summary>
        /// <param name="OperaterID"></param>
        /// <param name="ToID"></param>
        /// <returns></returns>
        public bool Agree(long OperaterID, long ToID)
        {
            string IMUsername = string.Empty; //返回IM账号
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Only a pending request sent by ToID to OperaterID can be agreed. A confirmed or
                // reversed row gives false.
                Friend f = db.Friend.FirstOrDefault(c => c.ToID == OperaterID && c.FromID == ToID && c.IsTrue == false);

                if (f == null)
                    return false;
                else
                    f.IsTrue = true;

                //提交并获取IM账号
                db.SubmitChanges();
                // After the submit, the requester's Name is read into IMUsername.
                IMUsername = db.Profile.Where(q => q.UserID == ToID).Select(q => q.Name).FirstOrDefault();

                return true;
            }
        }

        /// <summary>
        /// 忽略加好友
        /// </summary>
        /// <param name="FromID"></param>
        /// <param name="operaterID"></param>
        /// <returns></returns>
        public bool Ignore(long FromID, long operaterID)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Ignoring deletes the pending row instead of flagging it, so the requester can
                // later send a new request through Add.
                Friend f = db.Friend.FirstOrDefault(c => c.ToID == operaterID && c.FromID == FromID && c.IsTrue == false);

                if (f == null)
                    return false;

                //删除
                db.Friend.DeleteOnSubmit(f);
                db.SubmitChanges();

                return true;

            }
        }

        /// <summary>
        /// 忽略全部的请求
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public bool IgnoreAll(long UserID)
        {
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Every pending request addressed to UserID is removed in one submit, and true is
                // returned even when there are none.
                var fl = db.Friend.Where(c => c.ToID == UserID && c.IsTrue == false);

                //删除
                db.Friend.DeleteAllOnSubmit(fl);
                db.SubmitChanges();
                return true;
            }
        }

        #endregion
    }
}
