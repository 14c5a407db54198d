/*
 * Reads one user's profile view count and wraps it in an EventPagePas, leaving the reply and feed
 * parts empty. The result is null when the user has no profile row.
 */
using System.Linq;
using CYDALIA.Operator;

namespace CYDALIA.Operator
{
    public class GatherOperator : BaseOperator, IGatherOperator
    {
        /// <summary>
        /// 仅获取当前用户访问人数
        /// </summary>
        public CYDALIA.Model.EventPagePas EventGather(long userid)
        {
            CYDALIA.Model.EventPagePas pas = null;
            using (CHSNSDBDataContext db = this.DBExtInstance)
            {
                // Projects only ViewCount, so the query fetches one column rather than the whole
                // profile.
                var pf = from p in db.Profile where p.UserID == userid select new
                {
                    ViewCount = p.ViewCount
                };
                var pfile = pf.FirstOrDefault();
                if (pfile != null)
                {   
                    pas = new Model.EventPagePas
                    {
                        NewReply = null,
                        RssSource = null,
                        ViewCount = pfile.ViewCount
                    };
                }
            }
            return pas;
        }
    }
}
