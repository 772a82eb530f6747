using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Viewer.RT.Helpers
{
    /// <summary>
    /// The rules of the viewer that need no control: which page it can show, the "page N of M" text, where a bookmark
    /// points to.
    /// </summary>
    internal static class ElledorViewerHelper
    {
        #region Methods.Pages
        /// <summary>
        /// Returns the index of the page the viewer shows for a wanted index: the first or the last page when the
        /// index is out of the pages.
        /// </summary>
        public static int ClampPageIndex(int value, int pageCount)
        {
            if (value < 0)
                value = 0;
            else if (value >= pageCount)
                value = pageCount - 1;

            return value;
        }

        /// <summary>
        /// Returns the text "page N of M" for the index of the shown page; empty when there is no page.
        /// </summary>
        public static string GetPageNofM(int pageIndex, int pageCount)
        {
            if (pageIndex < 0 || pageCount <= 0) return string.Empty;

            return string.Format(ElledorLocalization.Get("FormViewer", "PageNofM"), pageIndex + 1, pageCount);
        }

        /// <summary>
        /// Returns the components of the rendered pages, page after page.
        /// </summary>
        public static ElledorComponentsCollection GetComponentsOnPages(ElledorReport report)
        {
            var comps = new ElledorComponentsCollection();
            foreach (ElledorPage page in report.RenderedPages)
            {
                comps.AddRange(page.GetComponents());
            }
            return comps;
        }
        #endregion

        #region Methods.Bookmarks
        /// <summary>
        /// Returns the rendered page or component that a bookmark points to; null when there is none.
        /// </summary>
        /// <param name="report">The rendered report.</param>
        /// <param name="steps">The bookmarks from the root (the report) down to the chosen one, which is the last.</param>
        public static ElledorComponent FindBookmarkComponent(ElledorReport report, IList<ElledorBookmark> steps)
        {
            ElledorComponentsCollection components = GetComponentsOnPages(report);
            var bookmark = steps[steps.Count - 1];

            if (!string.IsNullOrEmpty(bookmark.ComponentGuid))
            {
                ElledorComponent finded = report.RenderedPages.FirstOrDefault(page => page.Guid == bookmark.ComponentGuid);
                if (finded == null)
                    finded = components.FirstOrDefault(component => component.Guid == bookmark.ComponentGuid);

                return finded;
            }

            if (bookmark.IsManualBookmark)
            {
                ElledorComponent item = report.RenderedPages.FirstOrDefault(page => page.BookmarkValue != null && page.BookmarkValue.ToString() == bookmark.Text);
                if (item == null)
                    item = components.FirstOrDefault(component => component.BookmarkValue != null && component.BookmarkValue.ToString() == bookmark.Text);

                return item;
            }

            // The texts from the chosen bookmark up to the root; each is looked for from where its parent was found.
            var texts = new List<string>();
            int index = steps.Count;
            while (--index >= 0)
            {
                texts.Add(steps[index].Text);
            }

            int componentStart = 0;
            ElledorComponent findComponent = null;
            ElledorPage lastPage = null;

            index = texts.Count;
            while (--index >= 0)
            {
                string text = texts[index];

                while (componentStart < components.Count)
                {
                    ElledorComponent component = components[componentStart];

                    if (lastPage != component.Page)
                    {
                        lastPage = component.Page;
                        if (lastPage.BookmarkValue != null && lastPage.BookmarkValue.ToString() == text)
                        {
                            findComponent = lastPage;
                            break;
                        }
                    }

                    if (component.BookmarkValue != null && component.BookmarkValue.ToString() == text)
                    {
                        findComponent = component;
                        break;
                    }

                    componentStart++;
                }

                if (findComponent == null)
                    componentStart = 0;
            }

            return findComponent;
        }
        #endregion
    }
}
