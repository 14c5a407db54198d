using System;
using System.Collections.Generic;
using System.Linq;

namespace CYDALIA
{
    /// <summary>
    /// One page of a query: its rows, the page number (from 1), the page size and the count of
    /// all rows.
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public PagedList(IEnumerable<T> items, int pageIndex, int pageSize, int totalCount) : base(items)
        {
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalCount = totalCount;
        }

        public int PageIndex { get; private set; }
        public int PageSize { get; private set; }
        public int TotalCount { get; private set; }
    }

    public static class PagerExt
    {
        public static PagedList<T> Pager<T>(this IQueryable<T> source, int page, int pageSize)
        {
            return new PagedList<T>(source.Skip((page - 1) * pageSize).Take(pageSize).ToList(), page, pageSize, source.Count());
        }
    }
}
