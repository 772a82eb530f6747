using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Design.RT.Editors;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Stimulsoft.Report.Design.RT.Pages
{
    /// <summary>
    /// The description page of the report setup: the report's name, alias and description.
    /// </summary>
    internal sealed class ElledorReportSetup2Page : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// Set in OnNavigatedTo from the navigation parameter. SaveState before navigation would
        /// dereference null.
        /// </summary>
        private ElledorReport currentReport;
        private readonly TextBlock labelReportName = new TextBlock();
        private readonly TextBox textBoxReportName = new TextBox();
        private readonly TextBlock labelReportAlias = new TextBlock();
        private readonly TextBox textBoxReportAlias = new TextBox();
        private readonly TextBlock labelReportDescription = new TextBlock();
        /// <summary>
        /// Multi-line description box with a fixed height of 120 and wrapping text.
        /// </summary>
        private readonly TextBox textBoxReportDescription = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, Height = 120 };
        #endregion

        #region Methods
        /// <summary>
        /// Writes the edited texts back into the report. An empty box writes an empty string, never
        /// null.
        /// </summary>
        public void SaveState()
        {
            this.currentReport.ReportName = this.textBoxReportName.Text;
            this.currentReport.ReportAlias = this.textBoxReportAlias.Text;
            this.currentReport.ReportDescription = this.textBoxReportDescription.Text;
        }

        private void Localize()
        {
            this.labelReportName.Text = ElledorLocalization.Get("PropertyMain", "ReportName");
            this.labelReportAlias.Text = ElledorLocalization.Get("PropertyMain", "ReportAlias");
            this.labelReportDescription.Text = ElledorLocalization.Get("PropertyMain", "ReportDescription");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The navigation parameter must be the report being edited; the cast throws for any
            // other type. Null properties are shown as empty text.
            this.currentReport = (ElledorReport)e.Parameter;
            this.textBoxReportName.Text = this.currentReport.ReportName ?? string.Empty;
            this.textBoxReportAlias.Text = this.currentReport.ReportAlias ?? string.Empty;
            this.textBoxReportDescription.Text = this.currentReport.ReportDescription ?? string.Empty;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Controls are built in code. Labels are localized once here, so a later change of
        /// language does not update them.
        /// </summary>
        public ElledorReportSetup2Page()
        {
            var panel = new StackPanel { Margin = new Thickness(20) };
            panel.Children.Add(this.labelReportName);
            panel.Children.Add(this.textBoxReportName);
            panel.Children.Add(this.labelReportAlias);
            panel.Children.Add(this.textBoxReportAlias);
            panel.Children.Add(this.labelReportDescription);
            panel.Children.Add(this.textBoxReportDescription);
            this.Content = panel;
            this.Localize();
        }
        #endregion
    }
}
