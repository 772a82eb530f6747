/*
 * Edits a report page's column settings (count, width, gaps, right-to-left) as one tab of a
 * page-setup editor. On arrival it reads the owning editor and the report page from the navigation
 * parameter. It then fills the controls from the editor's saved state in slot 1, or from the
 * report page on a first visit. On leaving, it writes the control values back to slot 1 so that
 * edits survive switching tabs.
 */
#region Using directives

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base;
using Stimulsoft.Report.Components;

#endregion

namespace Stimulsoft.Report.Design.RT.Editors.PageSetup
{
    internal sealed partial class ElledorColumnsPage : Page, IElledorEditorPage
    {
        /// <summary>
        /// Owning setup editor; slot 1 of its states array holds this tab's pending values between
        /// visits.
        /// </summary>
        private ElledorPageSetupPage editorPage;
        /// <summary>
        /// Seeds the controls when no saved state exists; this class only reads it.
        /// </summary>
        private Stimulsoft.Report.Components.ElledorPage page;


        public ElledorColumnsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values go in a fixed order (count, width text, gaps text, right-to-left flag), and
        /// OnNavigatedTo reads them back by the same indexes, so the two must change together.
        /// Width and gaps are stored as raw text, so unparsed input is kept as typed.
        /// </summary>
        public void SaveState()
        {
            object[] state = new object[]
            {
                this.intUpDownNumberOfColumns.Value,
                this.textBoxColumnWidth.Text,
                this.textBoxColumnGaps.Text,
                this.checkBoxRightToLeft.IsChecked,
            };
            this.editorPage.states[1] = state;
        }

        private void Localize()
        {
            this.groupBoxPageColumns.Text = ElledorLocalization.Get("FormPageSetup", "Columns");
            this.labelNumberOfColumns.Text = ElledorLocalization.Get("FormPageSetup", "NumberOfColumns");
            this.labelColumnWidth.Text = ElledorLocalization.Get("FormPageSetup", "labelColumnWidth");
            this.labelColumnGaps.Text = ElledorLocalization.Get("FormPageSetup", "labelColumnGaps");
            this.checkBoxRightToLeft.Content = ElledorLocalization.Get("PropertyMain", "RightToLeft");
            this.checkBoxRightToLeft.Content = ElledorLocalization.Get("PropertyMain", "RightToLeft");
            this.groupBoxPageColumns.Text = ElledorLocalization.Get("FormPageSetup", "groupColumns");
        }

        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // The parameter is expected to be an object array with the editor at index 0 and the
            // report page at index 2; any other shape throws on the cast.
            object[] pageParam = (object[])e.Parameter;
            this.editorPage = (ElledorPageSetupPage)pageParam[0];
            this.page = (Stimulsoft.Report.Components.ElledorPage)pageParam[2];

            Localize();

            // Null means a first visit, so values come from the report page; otherwise earlier
            // edits are restored.
            if (this.editorPage.states[1] == null)
            {
                this.intUpDownNumberOfColumns.Value = this.page.Columns;
                this.textBoxColumnWidth.Text = this.page.ColumnWidth.ToString();
                this.textBoxColumnGaps.Text = this.page.ColumnGaps.ToString();
                this.checkBoxRightToLeft.IsChecked = this.page.RightToLeft;
            }
            else
            {
                object[] state = (object[])this.editorPage.states[1];
                this.intUpDownNumberOfColumns.Value = (int)state[0];
                this.textBoxColumnWidth.Text = (string)state[1];
                this.textBoxColumnGaps.Text = (string)state[2];
                // The cast is bool? because IsChecked is nullable.
                this.checkBoxRightToLeft.IsChecked = (bool?)state[3];
            }
        }

        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // Saving on every exit keeps edits when the user moves to another tab.
            this.SaveState();
        }
    }
}
