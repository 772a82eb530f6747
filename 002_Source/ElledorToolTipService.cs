using Stimulsoft.Controls.RT.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT
{
    /// <summary>
    /// Sets a plain text tool tip on an element; without a placement it opens below the element.
    /// </summary>
    public static class ElledorRTToolTipService
    {
        public static void SetToolTip(DependencyObject element, string text, PlacementMode? placement = null)
        {
            var toolTip = new ElledorToolTip { Content = text, Placement = (placement != null) ? (PlacementMode)placement : PlacementMode.Bottom };
            ToolTipService.SetToolTip(element, toolTip);
        }
    }
}

namespace Stimulsoft.Controls.RT
{
    /// <summary>
    /// The tool tips of one viewer or designer: a title, a description and the help page, on its ribbon's controls.
    /// The tool tips close when the ribbon shows another tab; Clean removes them all (before they are set again in
    /// another language), Dispose removes them and forgets the ribbons.
    /// </summary>
    public sealed class ElledorToolTipService : System.IDisposable
    {
        #region Fields
        /// <summary>
        /// Each control is listed once, so Clean and tab changes reach every tool tip this service
        /// set.
        /// </summary>
        private readonly System.Collections.Generic.List<DependencyObject> elements = new System.Collections.Generic.List<DependencyObject>();
        /// <summary>
        /// Each tab control is listed once, so its handler is attached once and detached in
        /// Dispose.
        /// </summary>
        private readonly System.Collections.Generic.List<TabControl> tabControls = new System.Collections.Generic.List<TabControl>();
        #endregion

        #region Methods
        /// <summary>
        /// Sets the tool tip of a ribbon's control.
        /// </summary>
        /// <param name="element">The control.</param>
        /// <param name="tabControl">The ribbon's tab control: the tool tip closes when it shows another tab.</param>
        /// <param name="header">The title of the tool tip.</param>
        /// <param name="text">The description.</param>
        /// <param name="helpUrl">The help page about the control, relative to the online help.</param>
        public void SetDesignerToolTip(DependencyObject element, TabControl tabControl, string header, string text, string helpUrl)
        {
            this.SetToolTip(element, header, text, helpUrl, 0, PlacementMode.Bottom, 0);
            this.CloseOnTabChange(tabControl);
        }

        /// <summary>
        /// Sets the tool tip of a ribbon's control whose description is given room of the given height.
        /// </summary>
        public void SetToolTipOld(DependencyObject element, TabControl tabControl, string header, string text, double textHeight)
        {
            this.SetToolTip(element, header, text, null, textHeight, PlacementMode.Bottom, 0);
            this.CloseOnTabChange(tabControl);
        }

        private void CloseOnTabChange(TabControl tabControl)
        {
            // A null tab control sets the tool tip without closing it on a tab change; a tab
            // control seen before is not subscribed again.
            if (tabControl != null && !this.tabControls.Contains(tabControl))
            {
                this.tabControls.Add(tabControl);
                tabControl.SelectionChanged += this.TabControlSelectionChanged;
            }
        }

        /// <summary>
        /// Sets the tool tip of a control that has a picture of what it does (its file name) above its description.
        /// </summary>
        public void SetToolTip(DependencyObject element, string header, string text, string image, string helpUrl, double textHeight)
        {
            this.SetToolTip(element, header, text, helpUrl, textHeight, PlacementMode.Bottom, 0);
        }

        /// <summary>
        /// Sets a tool tip of a title alone (a panel's tab), at the given offset from the control.
        /// </summary>
        public void SetToolTipEx(DependencyObject element, string header, string helpUrl, double offset = 0, PlacementMode placement = PlacementMode.Bottom)
        {
            this.SetToolTip(element, header, null, helpUrl, 0, placement, offset);
        }

        private void SetToolTip(DependencyObject element, string header, string text, string helpUrl, double textHeight, PlacementMode placement, double offset)
        {
            // The width is capped at 300 so long titles and descriptions wrap instead of widening
            // the tool tip.
            var panel = new StackPanel { MaxWidth = 300 };
            panel.Children.Add(new TextBlock { Text = header ?? string.Empty, FontWeight = Windows.UI.Text.FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
            // Without a description only the bold title is shown, and textHeight then has no
            // effect.
            if (!string.IsNullOrEmpty(text))
                panel.Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 0), MinHeight = textHeight });

            // The help page is kept in Tag; VerticalOffset moves the tool tip away from the
            // control.
            var toolTip = new ElledorToolTip { Content = panel, Placement = placement, VerticalOffset = offset, Tag = helpUrl };
            ToolTipService.SetToolTip(element, toolTip);

            // Setting a tool tip again on the same control replaces it, so the control stays
            // listed once.
            if (!this.elements.Contains(element)) this.elements.Add(element);
        }

        /// <summary>
        /// Removes the tool tips set by this service.
        /// </summary>
        public void Clean()
        {
            foreach (var element in this.elements)
                ToolTipService.SetToolTip(element, null);

            // Cleared so that later tab changes and Clean calls leave the removed controls alone.
            this.elements.Clear();
        }

        public void Dispose()
        {
            // The tool tips are removed before the tab controls are unsubscribed and forgotten.
            this.Clean();

            foreach (var tabControl in this.tabControls)
                tabControl.SelectionChanged -= this.TabControlSelectionChanged;

            this.tabControls.Clear();
        }

        private void TabControlSelectionChanged(object sender, TabItem item)
        {
            foreach (var element in this.elements)
            {
                // Content set as something other than a ToolTip gives null here and is skipped.
                var toolTip = ToolTipService.GetToolTip(element) as ToolTip;
                if (toolTip != null) toolTip.IsOpen = false;
            }
        }
        #endregion
    }
}
