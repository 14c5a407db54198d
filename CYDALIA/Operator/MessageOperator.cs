/*
 * Stores and reads private messages between users, with each method opening and disposing its own
 * data context. A message has separate delete flags for its recipient and its sender, so the inbox
 * and outbox hide it independently and no row is removed here. When the recipient opens a message
 * it is marked read, which moves it down in the inbox order.
 */
namespace CYDALIA.Operator
{
    using CYDALIA;
    using CYDALIA.Abstractions;
    using CYDALIA.Model;
    using System;
    using System.Linq;
    using System.Web;

    public class MessageOperator : BaseOperator, IMessageOperator
    {
        /// <summary>
        /// Lists messages sent to uid that the recipient has not deleted, paired with the sender's
        /// profile. Messages whose sender has no profile row are left out by the inner join.
        /// Sorting by IsSee first puts unread messages (false) ahead of read ones, and newest first
        /// within each group.
        /// </summary>
        public PagedList<MessageItemPas> GetInbox(long uid, int page, int pageSize)
        {
            using (CHSNSDBDataContext context = DBExtInstance)
            {
                var query = from m in context.Message
                            join p1 in context.Profile on m.FromID equals p1.UserID
                            where m.ToID == uid && !m.IsToDel
                            orderby m.IsSee, m.ID descending
                            select new MessageItemPas {
                                ID = m.ID,
                                Username = p1.Name,
                                UserID = p1.UserID,
                                Title = m.Title,
                                SendTime = m.SendTime,
                                IsSee = m.IsSee
                            };
                return query.Pager(page, pageSize);
            }
        }

        /// <summary>
        /// Username and UserID here describe the recipient, not the sender as in the inbox. Only
        /// the sender's delete flag hides a row, so it stays listed after the recipient deletes it.
        /// </summary>
        public PagedList<MessageItemPas> GetOutbox(long uid, int page, int pageSize)
        {
            using (CHSNSDBDataContext context = DBExtInstance)
            {
                var query = from m in context.Message
                            join p1 in context.Profile on m.ToID equals p1.UserID
                            where m.FromID == uid && !m.IsFromDel
                            orderby m.ID descending
                            select new MessageItemPas {
                                ID = m.ID,
                                Username = p1.Name,
                                UserID = p1.UserID,
                                Title = m.Title,
                                SendTime = m.SendTime,
                                IsSee = m.IsSee
                            };
                return query.Pager(page, pageSize);
            }
        }

        /// <summary>
        /// A null title is stored as an encoded empty string. The body is encoded only when IsHtml
        /// is false, so HTML bodies are saved as given. SendTime is always replaced with the
        /// server's local time, whatever the caller set.
        /// </summary>
        public void Add(IMessage m, HttpServerUtilityBase server)
        {
            using (CHSNSDBDataContext context = DBExtInstance)
            {
                m.Title = (m.Title == null) ? server.HtmlEncode("") : server.HtmlEncode(m.Title);
                m.Body = m.IsHtml ? m.Body : server.HtmlEncode(m.Body);
                m.SendTime = DateTime.Now;
                context.Message.InsertOnSubmit(m as Message);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Marks only the caller's side as deleted, leaving the other side's view alone. It does
        /// nothing if the id is unknown or uid is not that side's owner. Any box type other than
        /// Inbox is treated as the outbox.
        /// </summary>
        public void Delete(long id, MessageBoxType t, long uid)
        {
            using (CHSNSDBDataContext context = DBExtInstance)
            {
                Message message = context.Message.FirstOrDefault(m => m.ID == id);
                if (null != message)
                {
                    if (t == MessageBoxType.Inbox)
                    {
                        if (message.ToID != uid)
                        {
                            return;
                        }
                        message.IsToDel = true;
                    }
                    else
                    {
                        if (message.FromID != uid)
                        {
                            return;
                        }
                        message.IsFromDel = true;
                    }
                    context.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// Returns null when the message is missing or either profile is missing, because of the
        /// inner joins.
        /// </summary>
        public MessageDetailsPas Details(long id, long uid)
        {
            using (CHSNSDBDataContext context = DBExtInstance)
            {
                var item = (from m in context.Message
                            where m.ID == id
                            join pout in context.Profile on m.FromID equals pout.UserID
                            join pin in context.Profile on m.ToID equals pin.UserID
                            select new { m, pout, pin }).FirstOrDefault();
                if (item == null)
                    return null;
                // Only the recipient viewing an unread message sets it as read. The returned IsSee
                // therefore already shows true on the first open.
                if ((item.pin.UserID == uid) && !item.m.IsSee)
                {
                    item.m.IsSee = true;
                    context.SubmitChanges();
                }
                return new MessageDetailsPas {
                    UserInbox = new UserItemPas {
                        ID = item.pin.UserID,
                        Name = item.pin.Name
                    },
                    UserOutbox = new UserItemPas {
                        ID = item.pout.UserID,
                        Name = item.pout.Name
                    },
                    Message = new MessageItemPas { 
                        Body = item.m.Body,
                        ID = item.m.ID,
                        IsSee = item.m.IsSee,
                        SendTime = item.m.SendTime,
                        Title = item.m.Title,
                        IsHtml = item.m.IsHtml
                    }
                };
            }
        }
    }
}
