using System;
using System.Collections.Generic;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Viewer.RT.Find
{
    /// <summary>
    /// Finds a text in the rendered components of the viewer's report: every component that holds it is highlighted,
    /// the current one is active, and each find moves to the next (or previous) one, on its page.
    /// </summary>
    internal sealed class ElledorFindHelper
    {
        #region Fields
        private ElledorReport lastReport;
        private string lastText;
        private bool lastMatchCase;
        private bool lastWholeWord;
        /// <summary>
        /// -1 means no component is active, and Current then returns null.
        /// </summary>
        private int index = -1;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the rendered components that hold the text, page after page; null before a find.
        /// </summary>
        public List<ElledorComponent> FindedComponents { get; private set; }

        /// <summary>
        /// Gets the found component that is active; null when none is.
        /// </summary>
        public ElledorComponent Current
        {
            get
            {
                return this.FindedComponents != null && this.index >= 0 && this.index < this.FindedComponents.Count
                    ? this.FindedComponents[this.index] : null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Finds the next component that holds the text and shows its page.
        /// </summary>
        public void StartFind(ElledorViewerControl viewerControl, string text, bool matchCase, bool wholeWord)
        {
            this.Start(viewerControl, text, matchCase, wholeWord, true);
        }

        /// <summary>
        /// Finds the previous component that holds the text and shows its page.
        /// </summary>
        public void StartFindPrevious(ElledorViewerControl viewerControl, string text, bool matchCase, bool wholeWord)
        {
            this.Start(viewerControl, text, matchCase, wholeWord, false);
        }

        private void Start(ElledorViewerControl viewerControl, string text, bool matchCase, bool wholeWord, bool forward)
        {
            var report = viewerControl.Report;
            if (report == null) return;

            var comp = this.Find(report, viewerControl.CurrentPrintPage, text, matchCase, wholeWord, forward);
            if (comp != null)
                viewerControl.CurrentPrintPage = report.RenderedPages.IndexOf(comp.Page);
        }

        /// <summary>
        /// Finds the next (or previous) rendered component that holds a text. A new text (or report, or option) is
        /// looked for in all the rendered pages, from the shown page on (or back); the same again moves to the next
        /// (or previous) found component, round from the last to the first.
        /// </summary>
        /// <returns>The found component, now active; null when no component holds the text.</returns>
        public ElledorComponent Find(ElledorReport report, int currentPage, string text, bool matchCase, bool wholeWord, bool forward)
        {
            var current = this.Current;
            // The previous active component drops back to plain highlight before the next one
            // becomes active.
            if (current != null) current.HighlightState = ElledorHighlightState.Show;

            // Any change of report, text or option starts a new search. Only an identical repeat
            // steps through the existing list.
            if (this.FindedComponents == null || report != this.lastReport || text != this.lastText ||
                matchCase != this.lastMatchCase || wholeWord != this.lastWholeWord)
            {
                // CloseFind clears the last* fields, so they must be assigned after it, never
                // before.
                this.CloseFind(report);
                this.lastReport = report;
                this.lastText = text;
                this.lastMatchCase = matchCase;
                this.lastWholeWord = wholeWord;
                this.FindedComponents = new List<ElledorComponent>();

                var firstOnPage = new List<int>();
                foreach (ElledorPage page in report.RenderedPages)
                {
                    // Each entry is the list index of the first match on that page. A page with no
                    // match points at the next page's first one. For example, hits of 2, 0 and 1
                    // per page give [0, 2, 2] with Count 3.
                    firstOnPage.Add(this.FindedComponents.Count);
                    foreach (ElledorComponent comp in page.GetComponents())
                    {
                        var textComp = comp as IElledorText;
                        if (textComp == null || textComp.Text == null || !Contains(textComp.Text.Value, text, matchCase, wholeWord)) continue;

                        comp.HighlightState = ElledorHighlightState.Show;
                        this.FindedComponents.Add(comp);
                    }
                }
                if (this.FindedComponents.Count == 0) return null;

                // The first found component on or after the shown page, or the last on or before it.
                int pageIndex = Math.Max(0, Math.Min(currentPage, firstOnPage.Count - 1));
                if (forward)
                {
                    // An entry equal to Count means no match on or after the page, so the search
                    // wraps to the first match.
                    this.index = firstOnPage[pageIndex] < this.FindedComponents.Count ? firstOnPage[pageIndex] : 0;
                }
                else
                {
                    int next = pageIndex + 1 < firstOnPage.Count ? firstOnPage[pageIndex + 1] : this.FindedComponents.Count;
                    // next of 0 means no match on or before the page, so the search wraps to the
                    // last match.
                    this.index = next > 0 ? next - 1 : this.FindedComponents.Count - 1;
                }
            }
            else
            {
                // A search with no hits leaves an empty list, so an identical repeat returns null
                // here without scanning again.
                if (this.FindedComponents.Count == 0) return null;

                int count = this.FindedComponents.Count;
                // The index wraps both ways. With Count 3, forward from 2 goes to 0, and backward
                // from 0 goes to 2.
                this.index = forward ? (this.index + 1) % count : (this.index - 1 + count) % count;
            }

            current = this.Current;
            // Current is non-null here because every path above sets index inside the list.
            current.HighlightState = ElledorHighlightState.Active;
            return current;
        }

        /// <summary>
        /// Ends the find: no component of the report is highlighted.
        /// </summary>
        public void CloseFind(ElledorReport report)
        {
            if (this.FindedComponents != null)
            {
                foreach (ElledorComponent comp in this.FindedComponents)
                {
                    comp.HighlightState = ElledorHighlightState.Hide;
                }
            }

            // Nulling the list alone forces the next Find to search anew, even though the match
            // and word options keep their values.
            this.FindedComponents = null;
            this.lastReport = null;
            this.lastText = null;
            this.index = -1;
        }

        /// <summary>
        /// Returns whether a value holds a text; as a whole word: not inside a longer word.
        /// </summary>
        internal static bool Contains(string value, string text, bool matchCase, bool wholeWord)
        {
            // A null or empty text never matches, so an empty search finds nothing.
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(text)) return false;

            var comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int start = value.IndexOf(text, comparison);
            while (start >= 0)
            {
                if (!wholeWord) return true;

                int end = start + text.Length;
                bool wordBefore = start > 0 && IsWordChar(value[start - 1]);
                bool wordAfter = end < value.Length && IsWordChar(value[end]);
                if (!wordBefore && !wordAfter) return true;

                // The next search starts one character on, so overlapping hits are also tried; for
                // example "aa" is checked at both 0 and 1 in "aaa".
                start = value.IndexOf(text, start + 1, comparison);
            }
            return false;
        }

        private static bool IsWordChar(char c)
        {
            // Only letters, digits and '_' join words, so "cat" counts as a whole word in "cat's"
            // but not in "cat_1".
            return char.IsLetterOrDigit(c) || c == '_';
        }
        #endregion
    }
}
