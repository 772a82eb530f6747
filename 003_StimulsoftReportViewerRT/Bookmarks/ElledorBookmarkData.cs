/*
 * Wraps a bookmark node for display, exposing its caption plus child count, footer visibility and
 * icon, the latter three read live from its child list.
 */
using Stimulsoft.Report.Components;
using Windows.UI.Xaml;

namespace Stimulsoft.Report.Viewer.RT.Bookmarks
{
    internal sealed class ElledorBookmarkData
	{
        public readonly ElledorBookmark Bookmark;
        /// <summary>
        /// Copied once in the constructor, so later changes to the bookmark's text do not show
        /// here.
        /// </summary>
        private readonly string text;

        public string Text => this.text;

        public int Count
        {
            get
            {
                return this.Bookmark.Bookmarks.Count;
            }
        }

        public Visibility FooterVisibility
        {
            get
            {
                return this.Bookmark.Bookmarks.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public string Image
        {
            get
            {
                // One glyph marks a leaf without children, the other a node with children.
                return this.Bookmark.Bookmarks.Count == 0 ? "\uE155" : "\uE158";
            }
        }

        public ElledorBookmarkData(ElledorBookmark bookmark)
        {
            this.text = bookmark.Text;
            this.Bookmark = bookmark;
        }
	}
}
