using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// The tab control of a ribbon. Its pin button (template part "PinButton") sets IsPin: a pinned ribbon stays
    /// shown, an unpinned one hides after use. PinChecked occurs when the user changes it.
    /// </summary>
    [TemplatePart(Name = "PinButton", Type = typeof(ToggleButton))]
    [TemplatePart(Name = "ApplicationButton", Type = typeof(ButtonBase))]
    public sealed class RibbonMainTabControl : TabControl
    {
        #region Fields
        private ToggleButton pinButton;
        private ButtonBase applicationButton;
        /// <summary>
        /// The text is kept so that a template applied after SetApplicationButtonText still shows
        /// it.
        /// </summary>
        private string applicationButtonText;
        #endregion

        #region Dependency Properties
        /// <summary>
        /// Defaults to true, so a new ribbon starts pinned.
        /// </summary>
        public static readonly DependencyProperty IsPinProperty = DependencyProperty.Register(
            "IsPin", typeof(bool), typeof(RibbonMainTabControl), new PropertyMetadata(true, OnIsPinChanged));
        #endregion

        #region Properties
        /// <summary>
        /// Whether the ribbon stays shown (the default) or hides after use.
        /// </summary>
        public bool IsPin
        {
            get { return (bool)GetValue(IsPinProperty); }
            set { SetValue(IsPinProperty, value); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the user pins or unpins the ribbon.
        /// </summary>
        public event EventHandler PinChecked;

        /// <summary>
        /// Occurs when the user clicks the application button (the "File" tab that opens the main menu).
        /// </summary>
        public event EventHandler ApplicationButtonClick;
        #endregion

        #region Methods
        /// <summary>
        /// Sets the text of the application button.
        /// </summary>
        public void SetApplicationButtonText(string text)
        {
            this.applicationButtonText = text;
            if (this.applicationButton != null) this.applicationButton.Content = text;
        }

        private void ApplicationButtonClicked(object sender, RoutedEventArgs e)
        {
            if (this.ApplicationButtonClick != null) this.ApplicationButtonClick(this, EventArgs.Empty);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The old part is detached before it is replaced, so re-templating leaves no handler
            // on a discarded button.
            if (this.applicationButton != null) this.applicationButton.Click -= this.ApplicationButtonClicked;
            this.applicationButton = GetTemplateChild("ApplicationButton") as ButtonBase;
            if (this.applicationButton != null)
            {
                this.applicationButton.Content = this.applicationButtonText;
                this.applicationButton.Click += this.ApplicationButtonClicked;
            }

            if (this.pinButton != null)
            {
                this.pinButton.Checked -= this.PinButtonCheckedChanged;
                this.pinButton.Unchecked -= this.PinButtonCheckedChanged;
            }

            this.pinButton = GetTemplateChild("PinButton") as ToggleButton;
            if (this.pinButton == null) return;

            // The button is synced to IsPin before the handlers are attached, so this first
            // assignment does not raise PinChecked.
            this.pinButton.IsChecked = this.IsPin;
            this.pinButton.Checked += this.PinButtonCheckedChanged;
            this.pinButton.Unchecked += this.PinButtonCheckedChanged;
        }

        private static void OnIsPinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tabControl = (RibbonMainTabControl)d;
            // The button is set only when it differs. The resulting Checked/Unchecked finds IsPin
            // already equal and returns, so code that sets IsPin never raises PinChecked.
            if (tabControl.pinButton != null && tabControl.pinButton.IsChecked != (bool)e.NewValue)
                tabControl.pinButton.IsChecked = (bool)e.NewValue;
        }

        private void PinButtonCheckedChanged(object sender, RoutedEventArgs e)
        {
            // An indeterminate (null) check counts as unpinned.
            bool isPin = this.pinButton.IsChecked == true;
            // This stops the round trip with OnIsPinChanged and keeps PinChecked to user toggles.
            if (this.IsPin == isPin) return;

            this.IsPin = isPin;
            if (this.PinChecked != null) this.PinChecked(this, EventArgs.Empty);
        }
        #endregion

        public RibbonMainTabControl()
        {
            this.DefaultStyleKey = typeof(RibbonMainTabControl);
        }
    }
}
