/*
 * Moves its TabItem entries into the template's TabPanelBottom and shows the selected item's
 * Content in ContentBottom. Selection is a plain integer index into Items. Applying the template
 * or any change to Items refills the panel and reapplies the selection. Each pass marks tabs
 * selected or unselected and raises SelectionChanged or UnselectionChanged.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Controls.RT.Controls
{
    public class TabControl : ItemsControl
    {
        TabPanel TabPanelBottom;
        ContentPresenter ContentBottom;

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // In the designer the parts are never fetched, so TabPanelBottom stays null and every
            // later selection update returns early.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
                return;


            TabPanelBottom = GetTemplateChild("TabPanelBottom") as TabPanel;
            ContentBottom = GetTemplateChild("ContentBottom") as ContentPresenter;

            // The panel must be filled and its reference set before UpdateSelectedIndex runs,
            // since that method does nothing while TabPanelBottom is null.
            FillTabPanel();

            UpdateSelectedIndex();


            // Removing before adding keeps one subscription even if the template is applied more
            // than once.
            Items.VectorChanged -= ItemsVectorChanged;
            Items.VectorChanged += ItemsVectorChanged;
        }

        /// <summary>
        /// Makes every TabItem re-place its Header in the template; items that are not TabItem are
        /// skipped.
        /// </summary>
        public void UpdateAfterChenges()
        {
            int i = 0;
            int count = Items.Count;
            while (i < count)
            {
                var item = Items[i] as TabItem;
                if (item != null)
                    item.UpdateContentAfterChangeHeader();

                i++;
            }
        }

        #region SelectedIndex

        public int SelectedIndex
        {
            get { return selectedIndex;  }
            set
            {
                // Setting the current value raises no events, even if items changed meanwhile.
                if (selectedIndex == value) return;

                selectedIndex = value;
                
                UpdateSelectedIndex();
            }
        }

        /// <summary>
        /// Starts at 0, so the first item is selected when the template is applied; a value that
        /// matches no position unselects every tab and leaves ContentBottom's content unchanged.
        /// </summary>
        private int selectedIndex;

        private void UpdateSelectedIndex()
        {
            if (TabPanelBottom == null) return;

            int i = 0;
            int count = Items.Count;
            while (i < count)
            {
                var item = Items[i] as TabItem;
                if (item == null)
                {
                    i++;
                    continue;
                }

                // The index counts every entry in Items, including ones that are not TabItem. For
                // example, with Items [A, "x", B], index 2 selects B.
                if (i == selectedIndex)
                {
                    // The SelectedItem event fires before IsSelected becomes true.
                    // SelectionChanged is raised on every pass, even for a tab that was already
                    // selected.
                    item.InvokeSelectedItem();
                    item.IsSelected = true;
                    ContentBottom.Content = item.Content;
                    InvokeSelectionChanged(item);
                }
                else
                {
                    // Only a tab that was actually selected raises UnselectionChanged, so
                    // untouched tabs produce no events.
                    if (item.isSelected)
                    {
                        item.IsSelected = false;
                        InvokeUnselectionChanged(item);
                    }
                }

                i++;
            }
        }

        private void FillTabPanel()
        {
            if (TabPanelBottom != null)
            {
                // The panel is rebuilt from scratch each time, so it always mirrors the current
                // TabItems in Items order.
                TabPanelBottom.Children.Clear();
                foreach (var item in Items)
                {
                    var tabItem = item as TabItem;
                    if (tabItem != null)
                        TabPanelBottom.Children.Add(tabItem);
                }
            }
        }

        /// <summary>
        /// The index is not adjusted after an insert or removal. If B at index 1 is selected and a
        /// tab is inserted at 0, the item now at index 1 becomes selected.
        /// </summary>
        private void ItemsVectorChanged(Windows.Foundation.Collections.IObservableVector<object> sender, Windows.Foundation.Collections.IVectorChangedEventArgs e)
        {
            FillTabPanel();

            UpdateSelectedIndex();
        }

        #endregion

        #region Selection

        #region SelectionChanged

        /// <summary>
        /// Represents the method that handles the selection or unselection of a tab.
        /// </summary>
        public delegate void SelectionChangedEventHandler(TabControl sender, TabItem item);

        public event SelectionChangedEventHandler SelectionChanged;

        private void InvokeSelectionChanged(TabItem item)
        {
            if (SelectionChanged != null)
                this.SelectionChanged(this, item);
        }

        #endregion

        #region UnselectionChanged

        public event SelectionChangedEventHandler UnselectionChanged;

        private void InvokeUnselectionChanged(TabItem item)
        {
            if (UnselectionChanged != null)
                this.UnselectionChanged(this, item);
        }

        #endregion

        #endregion

        public TabControl()
        {
            // Makes the platform look up the style keyed on this TabControl type, which provides
            // TabPanelBottom and ContentBottom.
            this.DefaultStyleKey = typeof(TabControl);
        }
    }
}
