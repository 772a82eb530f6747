using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// Where an ElledorAppBar is shown.
    /// </summary>
    public enum ElledorAppBarMode
    {
        /// <summary>
        /// As the page's app bar (Page.BottomAppBar or TopAppBar): it opens and closes.
        /// </summary>
        Page,

        /// <summary>
        /// Inside the page's content: it stays open.
        /// </summary>
        External
    }

    /// <summary>
    /// The app bar of the controls: its children (buttons or panels) stand side by side.
    /// </summary>
    [ContentProperty(Name = "Children")]
    public sealed class ElledorAppBar : AppBar
    {
        #region Fields
        /// <summary>
        /// Holds the children; it becomes the bar's Content in the constructor.
        /// </summary>
        private readonly StackPanel panel;
        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
            "Mode", typeof(ElledorAppBarMode), typeof(ElledorAppBar), new PropertyMetadata(ElledorAppBarMode.Page, OnModeChanged));
        #endregion

        #region Properties
        /// <summary>
        /// Where the app bar is shown; External keeps it open.
        /// </summary>
        public ElledorAppBarMode Mode
        {
            get { return (ElledorAppBarMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// The buttons and panels of the app bar.
        /// </summary>
        public UIElementCollection Children
        {
            get { return this.panel.Children; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// External makes the bar sticky and opens it. Going back to Page clears IsSticky but
        /// leaves IsOpen as it was.
        /// </summary>
        private static void OnModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var appBar = (ElledorAppBar)d;
            bool external = (ElledorAppBarMode)e.NewValue == ElledorAppBarMode.External;
            appBar.IsSticky = external;
            if (external) appBar.IsOpen = true;
        }

        /// <summary>
        /// In External mode every close is undone, whatever closed the bar, so it stays open.
        /// </summary>
        protected override void OnClosed(object e)
        {
            base.OnClosed(e);
            if (this.Mode == ElledorAppBarMode.External) this.IsOpen = true;
        }
        #endregion

        #region Constructor
        public ElledorAppBar()
        {
            // The stack is horizontal and right-aligned, so the children line up side by side at
            // the right edge.
            this.panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            this.Content = this.panel;
        }
        #endregion
    }
}
