/*
 * Adds, deletes and pages event records through a context from DBExtInstance that is opened and
 * disposed within each call. Reads filter by owner, sort by descending ID and hand the query to
 * Pager; writes are queued and then committed with SubmitChanges.
 */
using System;
using System.Linq;
using CYDALIA.Model;

namespace CYDALIA.Operator
{
    public class EventOperator : BaseOperator, IEventOperator
    {
        public PagedList<Abstractions.IEvent> GetUsersEvent(long[] ids, int page, int pageSize)
        {
            using (var dbExt = DBExtInstance)
            {
                // An event matches when its OwnerID is in ids, so an empty array returns no
                // events.
                var evts = dbExt.Event.Where(e => ids.Contains(e.OwnerID))
                                .OrderByDescending(e => e.ID).Cast<Abstractions.IEvent>();

                return evts.Pager(page, pageSize);
            }
        }

        public void Delete(long id, long ownerid)
        {
            using (var dbExt = DBExtInstance)
            {
                // Requiring both ID and OwnerID makes another owner's event look missing, so
                // nothing is deleted and no error is raised.
                var e = dbExt.Event.FirstOrDefault(c => c.ID == id && c.OwnerID == ownerid);
                if (e == null)
                    return;

                dbExt.Event.DeleteOnSubmit(e);
                dbExt.SubmitChanges();
            }
        }

        public void Add(Abstractions.IEvent e)
        {
            // Only these six fields are copied into a new entity, so any ID on e is not carried
            // over.
            var ee = new Event()
                {
                    AddTime = e.AddTime,
                    Json = e.Json,
                    OwnerID = e.OwnerID,
                    TemplateName = e.TemplateName,
                    ShowLevel = e.ShowLevel,
                    ViewerID = e.ViewerID
                };

            using (var dbExt = DBExtInstance)
            {
                dbExt.Event.InsertOnSubmit(ee);
                dbExt.SubmitChanges();
            }
        }

        public PagedList<Abstractions.IEvent> GetEvent(long userid, int p, int ep)
        {
            using (var dbExt = DBExtInstance)
            {
                // p and ep go to Pager in the page and page-size positions.
                var evts = dbExt.Event.Where(e => e.OwnerID == userid).OrderByDescending(e => e.ID).Cast<Abstractions.IEvent>();

                return evts.Pager(p, ep);
            }
        }
    }
}
