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
        public PagedList<MessageItemPas> GetInbox(long uid, int page, int pageSize)
        {
            PagedList<MessageItemPas> pagedList;
            IQueryable<MessageItemPas> query;
            using (CHSNSDBDataContext context = base.DBExtInstance)
            {
                query = from m in context.Message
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
                pagedList = query.Pager<MessageItemPas>(page, pageSize);
            }
            return pagedList;
        }

        public PagedList<MessageItemPas> GetOutbox(long uid, int page, int pageSize)
        {
            PagedList<MessageItemPas> pagedList;
            IQueryable<MessageItemPas> query;
            using (CHSNSDBDataContext context = base.DBExtInstance)
            {
                query = from m in context.Message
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
                pagedList = query.Pager<MessageItemPas>(page, pageSize);
            }
            return pagedList;
        }

        public void Add(IMessage m, HttpServerUtilityBase server)
        {
            using (CHSNSDBDataContext context = base.DBExtInstance)
            {
                m.Title = (m.Title == null) ? server.HtmlEncode("") : server.HtmlEncode(m.Title);
                m.Body = m.IsHtml ? m.Body : server.HtmlEncode(m.Body);
                m.SendTime = DateTime.Now;
                context.Message.InsertOnSubmit(m as Message);
                context.SubmitChanges();
            }
        }

        public void Delete(long id, MessageBoxType t, long uid)
        {
            using (CHSNSDBDataContext context = base.DBExtInstance)
            {
                Message message = context.Message.FirstOrDefault<Message>(m => (m.ID == id));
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

        public MessageDetailsPas Details(long id, long uid)
        {
            MessageDetailsPas pas;
            using (CHSNSDBDataContext context = base.DBExtInstance)
            {
                var type = (from m in context.Message
                            where m.ID == id
                            join pout in context.Profile on m.FromID equals pout.UserID
                            join pin in context.Profile on m.ToID equals pin.UserID
                            select new { m, pout, pin }).FirstOrDefault();
                if (type == null)
                    return null;
                if ((type.pin.UserID == uid) && !type.m.IsSee)
                {
                    type.m.IsSee = true;
                    context.SubmitChanges();
                }
                pas = new MessageDetailsPas {
                    UserInbox = new UserItemPas {
                        ID = type.pin.UserID,
                        Name = type.pin.Name
                    },
                    UserOutbox = new UserItemPas {
                        ID = type.pout.UserID,
                        Name = type.pout.Name
                    },
                    Message = new MessageItemPas { 
                        Body = type.m.Body,
                        ID = type.m.ID,
                        IsSee = type.m.IsSee,
                        SendTime = type.m.SendTime,
                        Title = type.m.Title,
                        IsHtml = type.m.IsHtml
                    }
                };
            }
            return pas;
        }
    }
}
