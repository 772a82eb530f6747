/*
 * Implements a tab whose XAML content fills Content, while its Header appears in one of two
 * template grids. Which grid shows depends on whether the tab is selected. IsSelected swaps the
 * header between those grids. The pointer handlers and the enabled state drive the Normal,
 * PointerOver and Disabled visual states. Pressing an unselected tab finds the owning TabControl
 * and sets its SelectedIndex to this tab's position, and the TabControl then sets IsSelected.
 */
using System;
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
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Controls.RT.Controls
{
    [ContentProperty(Name = "Content")]
    public class TabItem : ContentControl
    {
        /// <summary>
        /// The type is object, so the header can be text or a whole element tree.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(TabItem),
            new PropertyMetadata(null));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        private Grid TemplateBottomUnselected;
        private Grid TemplateBottomSelected;
        private ContentControl HeaderBottomUnselected;
        private ContentControl HeaderBottomSelected;

        private bool pointerEntered;        
        /// <summary>
        /// Internal so that TabControl can read the flag without going through the setter.
        /// </summary>
        internal bool isSelected;

        public TabItem()
        {
            this.DefaultStyleKey = typeof(TabItem);
            this.PointerPressed += this.tabItemPointerPressed;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Repeating the same value skips the template update.
                if(isSelected == value) return;

                isSelected = value;

                UpdateControl();
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            TemplateBottomUnselected = GetTemplateChild("TemplateBottomUnselected") as Grid;
            HeaderBottomUnselected = GetTemplateChild("HeaderBottomUnselected") as ContentControl;

            TemplateBottomSelected = GetTemplateChild("TemplateBottomSelected") as Grid;
            HeaderBottomSelected = GetTemplateChild("HeaderBottomSelected") as ContentControl;

            // Applies the selection to the new template parts, because IsSelected may have been
            // set before the template existed.
            UpdateControl();
            ChangeVisualState();
        }

        protected override void OnPointerEntered(PointerRoutedEventArgs e)
        {
            base.OnPointerEntered(e);

            pointerEntered = true;
            ChangeVisualState();
        }

        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            base.OnPointerExited(e);

            pointerEntered = false;            
            ChangeVisualState();
        }

        internal void UpdateContentAfterChangeHeader()
        {
            // Only the unselected grid is checked for null; the code assumes that the other three
            // parts are present whenever this grid is.
            if (TemplateBottomUnselected == null) return;

            TemplateBottomUnselected.Visibility = Visibility.Collapsed;
            // Clearing both hosts first means UpdateControl assigns Header again, so the header is
            // re-placed even when it is the same object.
            HeaderBottomUnselected.Content = null;

            TemplateBottomSelected.Visibility = Visibility.Collapsed;
            HeaderBottomSelected.Content = null;

            UpdateControl();
        }

        private void UpdateControl()
        {
            if (TemplateBottomUnselected == null) return;
            

            // Each branch clears the hidden host before filling the visible one. An element used
            // as Header can have only one parent, so it must leave the old host first.
            if (isSelected)
            {
                TemplateBottomUnselected.Visibility = Visibility.Collapsed;
                HeaderBottomUnselected.Content = null;

                TemplateBottomSelected.Visibility = Visibility.Visible;
                HeaderBottomSelected.Content = Header;
            }
            else
            {
                TemplateBottomSelected.Visibility = Visibility.Collapsed;
                HeaderBottomSelected.Content = null;

                TemplateBottomUnselected.Visibility = Visibility.Visible;
                HeaderBottomUnselected.Content = Header;                
            }

        }

        private void ChangeVisualState()
        {
            string state;
            if (IsEnabled)
            {
                // Hover only shows on an enabled tab that is not selected. A hovered selected tab
                // stays Normal, and a disabled tab is Disabled whatever the pointer does.
                if (!isSelected && pointerEntered)
                    state = "PointerOver";
                else
                    state = "Normal";
            }
            else
            {
                state = "Disabled";
            }

            VisualStateManager.GoToState(this, state, true);
        }

        private void tabItemPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            if (isSelected) return;

            // The walk starts at the tab itself and stops at the first TabControl found in the
            // visual tree. This covers a tab hosted in the template's panel, whose logical Parent
            // is not the TabControl.
            var parent = Parent as TabControl;
            // The TabControl places its items in the TabPanel of its template: look up the visual tree for it.
            for (DependencyObject element = this; parent == null && element != null; element = VisualTreeHelper.GetParent(element)) parent = element as TabControl;
            if (parent == null) return;

            // A tab that is not in that control's Items gets -1 and is ignored. Otherwise setting
            // SelectedIndex reruns the control's selection pass, which marks this tab selected.
            int index = parent.Items.IndexOf(this);
            if(index != -1)
                parent.SelectedIndex = index;
        }        

        #region SelectedItem Event

        /// <summary>
        /// Raised by TabControl on every selection pass that covers this tab, so it can fire again
        /// for a tab that is already selected.
        /// </summary>
        public event EventHandler SelectedItem;
        internal void InvokeSelectedItem()
        {
            if (SelectedItem != null)
                SelectedItem(this, EventArgs.Empty);
        }

        #endregion


    }
}
