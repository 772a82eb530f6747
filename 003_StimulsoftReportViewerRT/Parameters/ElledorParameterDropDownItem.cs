/*
 * Gives a parameter field a 32-pixel button that opens a 250×250 list of its allowed values and
 * ranges in a light-dismiss popup. The list and popup are built on the first click from
 * ListValues, ListRanges and IsImageValue, so those must be set before that click. Choosing an
 * item closes the popup and raises ItemChanged with the chosen value or range object.
 */
namespace Stimulsoft.Report.Viewer.RT.Parameters
{
    using System.Collections.Generic;

    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;

    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Controls.RT.Helpers;
    using Stimulsoft.Report.Viewer.RT.Parameters.Range;
    using Stimulsoft.Report.Viewer.RT.Parameters.Value;

    internal sealed class ElledorParameterDropDownItem
    {
        #region Methods
        /// <summary>
        /// Adds the values first and then the ranges, each in list order. Each item's Tag keeps the
        /// source object so the selection handler can pass it on.
        /// </summary>
        private void CreateMenuItems()
        {
            listBox = new ElledorListBox { Width = 250, Height = 250 };

            if (ListValues != null && ListValues.Count > 0)
            {
                for (var index = 0; index < ListValues.Count; index++)
                {
                    var value = ListValues[index];

                    var valueItem = new ElledorListBoxItem { Tag = value };
                    var item = valueItem;
                    
                    // Image values show their Value object as content, and other values show their
                    // ToString text.
                    if (IsImageValue)
                    {
                        item.Content = value.Value;
                    }
                    else
                    {
                        item.Content = value.ToString();
                    }
                    listBox.Items.Add(item);
                }
            }

            if (ListRanges != null && ListRanges.Count > 0)
            {
                foreach (var range in ListRanges)
                {
                    var rangeItem = new ElledorListBoxItem { Content = range.ToString(), Tag = range };
                    var item = rangeItem;
                    listBox.Items.Add(item);                    
                }
            }
            
            popupWindow = new Popup
            {
                IsLightDismissEnabled = true,
                Child = listBox,                
                ChildTransitions = new TransitionCollection { new EntranceThemeTransition() }
            };

            listBox.SelectionChanged += ListBoxSelectionChanged;
        }

        /// <summary>
        /// The popup is closed before the event is raised, and a null or non-ListBoxItem selection
        /// raises nothing.
        /// </summary>
        private void ListBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            popupWindow.IsOpen = false;
            var item = listBox.SelectedItem as ListBoxItem;
            if (item != null) InvokeItemChanged(item.Tag);
        }

        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // Builds the popup only on the first click, and later clicks toggle it open or closed.
            if (popupWindow == null) CreateMenuItems();

            if (popupWindow.IsOpen)
            {
                popupWindow.IsOpen = false;
            }
            else
            {
                var rect = ElledorGlobalHelper.GetElementRect(button);

                // 250 (list width) - 32 (button width) = 218, so the list's right edge lines up
                // with the button's right edge.
                popupWindow.HorizontalOffset = rect.Left - 218;
                // Opens above the button (250 height plus a 2-pixel gap) when opening below would
                // pass the window bottom. With a window 800 high and the button bottom at 600, 850
                // > 800, so the list opens above.
                popupWindow.VerticalOffset =
                    (rect.Bottom + 250 > Window.Current.Bounds.Height ? rect.Y - 252 : rect.Bottom + 2);

                popupWindow.IsOpen = true;
            }
        }

        #endregion

        #region Fields

        private Popup popupWindow;

        private ElledorListBox listBox;

        internal List<ElledorDialogInfoValue> ListValues;

        internal List<ElledorDialogInfoRange> ListRanges;

        internal bool IsImageValue;

        internal ElledorButton button;

        #endregion
        
        internal event ElledorParameterInfoValueEventHandlers ItemChanged;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void InvokeItemChanged(object value)
        {
            if (ItemChanged != null) ItemChanged(this, new ElledorParameterInfoValueEventArgs(value));
        }

        public ElledorParameterDropDownItem()
        {
            ListValues = null;
            ListRanges = null;
            IsImageValue = false;

            button = new ElledorButton
            {
                Width = 32,
                Margin = new Windows.UI.Xaml.Thickness(3, 0, 0, 0),
                FontFamily = new FontFamily("Segoe UI Symbol"),
                Content = "\xE0E5"
            };
            // Only the popup toggle is wired here, and the list's selection handler is hooked when
            // the list is built.
            button.Click += ButtonClick;
        }
    }
}
