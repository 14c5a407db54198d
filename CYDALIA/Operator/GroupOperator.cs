/*
 * Reads and writes groups and their membership rows, with each method opening its own data context
 * from DBExtInstance and disposing it before returning. Add inserts the group and then a
 * membership row that makes the creator an admin. Update copies editable fields onto the stored
 * row. The remaining methods query membership rows, alone or joined with profiles or groups.
 * Membership status is stored as the integer value of GroupUserStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDALIA.Abstractions;
using CYDALIA.Model;

namespace CYDALIA.Operator
{
    public class GroupOperator : BaseOperator, IGroupOperator
    {
        /// <summary>
        /// 根据Id获取一个组对象
        /// </summary>
        /// <param name="groupId">组Id</param>
        /// <returns>组对象</returns>
        public IGroup Get(long groupId)
        {
            using (var dc = DBExtInstance)
            {
                // Returns null when no group has this ID.
                return dc.Group.FirstOrDefault(c => c.ID == groupId);
            }
        }

        /// <summary>
        /// 添加一个群组
        /// </summary>
        /// <param name="group">群组</param>
        /// <param name="uId">创建者Id</param>
        /// <returns>是否添加成功</returns>
        public bool Add(IGroup group, long uId)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                dc.Group.InsertOnSubmit(group as Group);
                // The membership row below reads group.ID, so the group must be submitted first
                // for any ID assigned on insert to be set.
                dc.SubmitChanges();
                // The creator joins immediately with admin status, stamped with local server time.
                GroupUser gu = new GroupUser()
                {
                    GroupID = group.ID,
                    Status = (int)GroupUserStatus.Admin,
                    UserID = uId,
                    AddTime = DateTime.Now,
                };
                dc.GroupUser.InsertOnSubmit(gu);
                // The second submit writes only the membership row; the group was already saved by
                // the first.
                dc.SubmitChanges();
            }
            // True whenever no exception is thrown; there is no false path.
            return true;
        }

        /// <summary>
        /// 更新一个组
        /// </summary>
        /// <param name="group">要更新的组</param>
        /// <returns>是否更新成功</returns>
        public bool Update(IGroup group)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                Group g = dc.Group.Where(c => c.ID == group.ID).FirstOrDefault();
                // An unknown ID yields false and nothing is saved.
                if (g == null) return false;
                // Only name, join level, show level and summary are copied; other stored fields
                // keep their values.
                g.Name = group.Name;
                g.JoinLevel = group.JoinLevel;
                g.ShowLevel = group.ShowLevel;
                // A null summary is stored as an empty string.
                g.Summary = group.Summary ?? "";
                dc.SubmitChanges();
                return true;
            }
        }

        #region IGroup Members


        /// <summary>
        /// 获取组成员
        /// </summary>
        /// <param name="gId">组Id</param>
        /// <param name="uId">用户Id</param>
        /// <returns>组成员对象</returns>
        public IGroupUser GetGroupUser(long gId, long uId)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                // Null when the user has no membership row in this group, whatever its status.
                return dc.GroupUser.Where(gu => gu.UserID == uId && gu.GroupID == gId).FirstOrDefault();
            }
        }


        /// <summary>
        /// 获取等待审核数量
        /// </summary>
        /// <param name="groupId">群ID</param>
        /// <returns>等待审核数量</returns>
        public int WaitJoinCount(long groupId)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                // Counts membership rows in the group whose status is NoCheck, that is, join
                // requests awaiting review.
                return dc.GroupUser.Where(c => c.GroupID == groupId && c.Status.Equals(GroupUserStatus.NoCheck)).Count();
            }
        }
        /// <summary>
        /// 获取备选群管理员
        /// </summary>
        /// <param name="groupId">群ID</param>
        /// <returns>备选群管理员</returns>
        public List<UserItemPas> GetAdmins(long groupId)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                // Joins membership with profile by user ID and keeps only admins and ordinary
                // users, ordered by numeric status value, highest first.
                return (from gu in dc.GroupUser
                        join a in dc.Profile on gu.UserID equals a.UserID
                        where gu.GroupID == groupId && (gu.Status.Equals(GroupUserStatus.Admin) || gu.Status.Equals(GroupUserStatus.User))
                        orderby gu.Status descending
                        select new UserItemPas
                        {
                            Name = a.Name,
                            ID = a.UserID,
                        }).ToList();
            }
        }
        /// <summary>
        /// 获取群组
        /// </summary>
        /// <param name="uId">用户Id</param>
        /// <param name="page">当前页码</param>
        /// <param name="pageSize">页面大小</param>
        /// <returns>群组分页列表</returns>
        public PagedList<IGroup> GetList(long uId, int page, int pageSize)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                // Includes every group the user has a membership row in, regardless of that row's
                // status.
                IQueryable<IGroup> groups = (from gu in dc.GroupUser
                                             join g in dc.Group on gu.GroupID equals g.ID
                                             where gu.UserID == uId
                                             select g).Cast<IGroup>();
                // Ordering by ID before paging keeps the same order from one page to the next.
                groups = groups.OrderBy(c => c.ID);
                return groups.Pager(page, pageSize);
            }
        }
        /// <summary>
        /// 根据组标识获取组成员
        /// </summary>
        /// <param name="groupId">数据库中存储的Id</param>
        /// <returns>组成员列表</returns>
        public List<UserCountPas> GetGroupUser(long groupId)
        {
            using (CHSNSDBDataContext dc = DBExtInstance)
            {
                // Covers members of every status, pending ones included, each joined to its
                // profile.
                IQueryable<UserCountPas> gus = (from g in dc.GroupUser
                                                join u in dc.Profile on g.UserID equals u.UserID
                                                where g.GroupID == groupId
                                                select new UserCountPas
                                                {
                                                    ID = u.UserID,
                                                    Name = u.Name,
                                                    Count = g.Status
                                                });
                return gus.ToList();
            }
        }
        #endregion
    }
}
