using Stimulsoft.Base.Localization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Stimulsoft.Controls.RT.Controls
{
    /// <summary>
    /// What an ElledorPageBase shows instead of its content while the application is snapped:
    /// a message asking to widen the application.
    /// </summary>
    public sealed class ElledorLockControl : UserControl
    {
        #region Fields
        internal const string DefaultMessage = "Please widen the application to work with it.";

        private readonly TextBlock labelMessage;
        #endregion

        #region Methods
        /// <summary>
        /// Returns the message in the current language, or in English when it is not translated.
        /// </summary>
        internal static string GetMessage()
        {
            return ElledorLocalization.Get("NavigatorRT", "SnappedViewMessage", false) ?? DefaultMessage;
        }

        /// <summary>
        /// Shows the message in the current language.
        /// </summary>
        public void Localize()
        {
            this.labelMessage.Text = GetMessage();
        }
        #endregion

        public ElledorLockControl()
        {
            this.labelMessage = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(20),
                FontSize = 20
            };

            this.Content = new Grid { Children = { this.labelMessage } };
            this.Localize();
        }
    }
}
