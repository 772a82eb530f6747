/*
 * A tab button in the 2013 main menu that carries its panel as content and keeps its own checked
 * flag instead of being a toggle button. Pressing it checks it. When it becomes checked, it
 * switches to the Checked visual state and asks the nearest ancestor menu control to show its
 * PanelContent and uncheck the other tabs. OnApplyTemplate reapplies the stored state, because a
 * flag set before the template existed could not change a visual state yet.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// XAML content nested inside the tab item becomes PanelContent rather than the button's
    /// content.
    /// </summary>
    [ContentProperty(Name = "PanelContent")]
    public sealed class RibbonMainMenu2013TabItem : Button
    {
        #region Fields

        private bool isChecked;

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty PanelContentProperty = 
            DependencyProperty.Register("PanelContent", typeof(object), typeof(RibbonMainMenu2013TabItem), null);

        #endregion

        #region Properties

        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                // Repeated assignments are ignored, so pressing a tab that is already checked does
                // not notify the menu again.
                if (this.isChecked == value) return;
                this.isChecked = value;

                if (value)
                {
                    this.SetCheckedState();
                }
                else
                {
                    VisualStateManager.GoToState(this, "Unchecked", true);
                }
            }
        }

        public object PanelContent
        {
            get
            {
                return this.GetValue(PanelContentProperty);
            }
            set
            {
                this.SetValue(PanelContentProperty, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets state of checking.
        /// </summary>
        private void SetCheckedState()
        {
            VisualStateManager.GoToState(this, "Checked", true);
            var ribbonMainMenu = this.GetRibbonMainMenu2010Control();
            if (ribbonMainMenu != null) ribbonMainMenu.SetSelectedTabItem(this);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (this.isChecked)
            {
                this.SetCheckedState();
            }
            else
            {
                VisualStateManager.GoToState(this, "Unchecked", true);
            }
        }

        private RibbonMainMenu2013Control GetRibbonMainMenu2010Control()
        {
            FrameworkElement parent = this.Parent as FrameworkElement;
            while (true)
            {
                if (parent is RibbonMainMenu2013Control)
                    return parent as RibbonMainMenu2013Control;

                // The walk stops with null at the top of the tree or at an ancestor that is not a
                // FrameworkElement.
                if (parent == null || parent.Parent == null) return null;

                parent = parent.Parent as FrameworkElement;
            }
        }

        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            base.OnPointerPressed(e);
            this.IsChecked = true;
        }

        #endregion
    }
}
