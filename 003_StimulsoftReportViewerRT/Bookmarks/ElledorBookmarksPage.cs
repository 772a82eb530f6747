/*
 * Lets the user browse a report's bookmark tree one level at a time in a grid and jump to a chosen
 * entry in the viewer. The steps list works as a navigation stack. OnNavigatedTo pushes the root
 * bookmark, and clicking an item with children pushes that item and rebuilds the grid from its
 * children. The back button pops one level. Select pushes the selected item, then GotoBookmark
 * resolves the top of the stack to a rendered component and the page returns to the viewer's
 * frame.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design;

namespace Stimulsoft.Report.Viewer.RT.Bookmarks
{
    internal sealed partial class ElledorBookmarksPage
    {
        #region Fields
        readonly ElledorPageHeader headerControl;

        ElledorReport report;
        /// <summary>
        /// Path from the root bookmark to the current level; index 0 holds the root pushed in
        /// OnNavigatedTo, and the last element is the level shown or, after Select, the chosen
        /// bookmark.
        /// </summary>
        readonly List<ElledorBookmark> steps;
        ElledorViewerControl viewerControl;
        #endregion

        #region Ctor
        public ElledorBookmarksPage()
        {
            this.steps = new List<ElledorBookmark>();

            InitializeComponent();
            // In the designer the page stops here, so headerControl stays null and Localize is not
            // called.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            this.rootGrid.Children.Insert(0, this.headerControl);
            Localize();
        }
        #endregion

        #region Methods.Override
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.appBar.IsEnabled = false;
            this.itemGridView.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.itemGridView.IsEnabled = true;
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormViewer", "Bookmarks");
            // The localized back caption becomes the automation name with its leading "< "
            // removed.
            AutomationProperties.SetName(this.buttonBack, ElledorLocalization.GetEx("Wizards", "ButtonBack").Replace("< ", string.Empty));
            AutomationProperties.SetName(this.buttonSelect, "Select");
        }

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The navigation parameter is expected to be an object array holding the report at
            // index 0 and the viewer control at index 1.
            var par = (object[]) e.Parameter;
            this.report = (ElledorReport) par[0];
            this.viewerControl = (ElledorViewerControl) par[1];

            this.steps.Add(this.report.Bookmark);
            BuildBookmark(this.report.Bookmark);
            UpdateState();
        }
        #endregion

        private void BuildBookmark(ElledorBookmark bk)
        {
            // A null bookmark yields an empty grid; otherwise there is one data item per direct
            // child, and deeper levels are built only when the user drills in.
            var items = new ObservableCollection<ElledorBookmarkData>();
            if (bk != null)
            {
                foreach (ElledorBookmark it in bk.Bookmarks)
                {
                    items.Add(new ElledorBookmarkData(it));
                }
            }

            this.itemGridView.SelectionChanged += this.ItemGridViewSelectionChanged;
            this.itemGridView.ItemsSource = items;
        }

        private void UpdateState()
        {
            this.buttonBack.IsEnabled = false;
            this.buttonSelect.IsEnabled = false;

            var selected = this.itemGridView.SelectedItem as ElledorBookmarkData;
            if (selected != null)
                this.buttonSelect.IsEnabled = true;

            // Back is offered only above the root: with steps [Root, A] the count is 2 and the
            // button is enabled, while right after OnNavigatedTo, at [Root], it is disabled.
            this.buttonBack.IsEnabled = this.steps.Count > 1;
        }

        /// <summary>
        /// Resolves the last entry of steps to a component and shows it in the viewer. It tries, in
        /// order, a GUID match (rendered pages, then components on pages), a manual bookmark
        /// matched by text against BookmarkValue, and otherwise a match along the whole path.
        /// </summary>
        private void GotoBookmark()
        {
            var report = viewerControl.Report;
            if (report == null) return;

            ElledorComponentsCollection components = viewerControl.GetComponentsOnPages();
            var bookmark = this.steps[this.steps.Count - 1];                

            if (!string.IsNullOrEmpty(bookmark.ComponentGuid))
            {
                ElledorComponent finded = report.RenderedPages.FirstOrDefault(page => page.Guid == bookmark.ComponentGuid);
                if (finded == null)
                    finded = components.FirstOrDefault(component => component.Guid == bookmark.ComponentGuid);

                if (finded != null)
                    viewerControl.ShowBookmark(finded);
            }
            else if (bookmark.IsManualBookmark)
            {
                ElledorComponent item = report.RenderedPages.FirstOrDefault(page => page.BookmarkValue != null && page.BookmarkValue.ToString() == bookmark.Text);
                if (item == null)
                    item = components.FirstOrDefault(component => component.BookmarkValue != null && component.BookmarkValue.ToString() == bookmark.Text);

                if (item != null)
                    viewerControl.ShowBookmark(item);
            }
            else
            {
                // Copies the path texts in reverse, and the loop below walks this copy from its
                // end. Levels are therefore visited root to leaf: steps [Root, A, B] become ["B",
                // "A", "Root"] and are read as Root, A, B.
                var steps = new List<string>();
                int index = this.steps.Count;
                while (--index >= 0)
                {
                    steps.Add(this.steps[index].Text);
                }

                int componentStart = 0;
                ElledorComponent findComponent = null;
                ElledorPage lastPage = null;

                index = steps.Count;
                while (--index >= 0)
                {
                    string text = steps[index];

                    // Each level resumes at componentStart, where the previous level matched, so a
                    // child is searched at or after its parent; a page's own BookmarkValue is
                    // checked when the scan first reaches a component on it.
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

                    if (findComponent != null)
                        viewerControl.ShowBookmark(findComponent);
                    else
                        componentStart = 0;
                }
            }
        }

        #region Event handlers
        void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        void ItemGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateState();
        }

        void ButtonBackClick(object sender, RoutedEventArgs e)
        {
            // The back button is enabled only when steps has more than one entry, so Count - 2 is
            // the parent level to rebuild.
            var selected = this.steps[this.steps.Count - 2];
            this.steps.RemoveAt(this.steps.Count - 1);
            BuildBookmark(selected);
            UpdateState();
        }

        void ItemGridViewItemClick(object sender, ItemClickEventArgs e)
        {
            var item = e.ClickedItem as ElledorBookmarkData;
            // Items without child bookmarks are not drilled into; they stay in the grid to be
            // selected.
            if (item == null || item.Bookmark.Bookmarks.Count <= 0) return;

            this.steps.Add(item.Bookmark);
            this.BuildBookmark(item.Bookmark);
            UpdateState();
        }

        void ButtonSelectClick(object sender, RoutedEventArgs e)
        {
            // Select is enabled only while UpdateState saw a selected bookmark item.
            var selected = (ElledorBookmarkData) this.itemGridView.SelectedItem;

            // Pushed so that GotoBookmark, which reads the last entry of steps, targets the
            // selected bookmark; the page then returns to the viewer.
            this.steps.Add(selected.Bookmark);
            this.GotoBookmark();
            this.GoBack();
        }
        #endregion
    }
}
