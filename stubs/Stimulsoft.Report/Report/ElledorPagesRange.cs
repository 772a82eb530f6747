// Stand-in for the report engine: the rendered pages an export takes (all, the current one, or a list such as "1,3-5").
using System;
using System.Collections.Generic;
using System.Linq;

namespace Stimulsoft.Report
{
    public class ElledorPagesRange
    {
        #region Properties
        public ElledorRangeType RangeType { get; private set; }

        /// <summary>
        /// Gets the list of pages for ElledorRangeType.Pages: numbers from 1 and ranges "from-to", separated by commas.
        /// </summary>
        public string PageRanges { get; private set; }

        /// <summary>
        /// Gets the index (from 0) of the page for ElledorRangeType.CurrentPage.
        /// </summary>
        public int CurrentPage { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the indexes (from 0), in order and once each, of the pages of the range among pageCount pages; a part
        /// of the list that is no number or "from-to" (a range from high to low counts from low to high), and a page
        /// past the last one, are left out.
        /// </summary>
        public List<int> GetSelectedPages(int pageCount)
        {
            if (this.RangeType == ElledorRangeType.All) return Enumerable.Range(0, pageCount).ToList();

            var pages = new SortedSet<int>();
            if (this.RangeType == ElledorRangeType.CurrentPage)
            {
                pages.Add(this.CurrentPage);
            }
            else
            {
                foreach (string part in (this.PageRanges ?? string.Empty).Split(','))
                {
                    string[] ends = part.Split('-');
                    int from, to;
                    if (ends.Length > 2 || !int.TryParse(ends[0].Trim(), out from)) continue;
                    if (ends.Length == 1) to = from;
                    else if (!int.TryParse(ends[1].Trim(), out to)) continue;

                    for (int page = Math.Max(1, Math.Min(from, to)); page <= Math.Min(pageCount, Math.Max(from, to)); page++) pages.Add(page - 1);
                }
            }
            return pages.Where(index => index >= 0 && index < pageCount).ToList();
        }
        #endregion

        #region Constructors
        public ElledorPagesRange()
            : this(ElledorRangeType.All, string.Empty, 0)
        {
        }

        public ElledorPagesRange(ElledorRangeType rangeType, string pageRanges, int currentPage)
        {
            this.RangeType = rangeType;
            this.PageRanges = pageRanges;
            this.CurrentPage = currentPage;
        }
        #endregion
    }
}
