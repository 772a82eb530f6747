/*
 * A main-menu button that acts on pointer press rather than on a completed click. It closes the
 * nearest enclosing Popup, found by walking up the Parent chain, and then raises ButtonClick with
 * null event arguments.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;

namespace Stimulsoft.Controls.RT.Controls
{
    public sealed class RibbonMainMenu2013Button : Button
    {
        #region Methodds

        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            base.OnPointerPressed(e);

            var parentPopup = this.FindParentPopup();
            if (parentPopup != null) parentPopup.IsOpen = false;

            if (ButtonClick != null) ButtonClick(this, null);
        }

        private Popup FindParentPopup()
        {
            var parent = this.Parent as FrameworkElement;
            while (true)
            {
                // The walk ends with null when an ancestor is missing or is not a
                // FrameworkElement.
                if (parent == null) return null;
                if (parent is Popup)
                    return parent as Popup;

                parent = parent.Parent as FrameworkElement;
            }
        }

        #endregion

        #region Events

        public event EventHandler ButtonClick;

        #endregion
    }
}
