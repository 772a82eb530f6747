/*
 * Edits the paper size, orientation and margins of a report page inside the page setup editor,
 * which navigates to it in a frame. On arrival the fields are filled from the report page on the
 * first visit, and from the array saved in the editor's states[0] on later visits. Leaving the
 * page writes that array back. The lockChanges flag silences the paper and orientation handlers
 * while code fills the fields, so loading neither recomputes sizes nor swaps width and height.
 * Choosing a paper fills width and height in report units, and switching orientation swaps them.
 */
#region Using directives

using System.Drawing.Printing;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;

#endregion

namespace Stimulsoft.Report.Design.RT.Editors.PageSetup
{
    /// <summary>
    /// Represents the paper page of the page setup: the paper size, the orientation and the margins of the page.
    /// It keeps its state in the page setup's states[0]: the index of the paper size, the width and the height, the
    /// landscape and portrait checks, the left, right, top and bottom margins (texts, in the units of the report) and
    /// the paper size.
    /// </summary>
    internal sealed class ElledorPaperPage : Page, IElledorEditorPage
    {
        #region Fields
        /// <summary>
        /// Set in OnNavigatedTo. SaveState and the handlers dereference it, so they must not run
        /// before the first navigation.
        /// </summary>
        private ElledorPageSetupPage editorPage;
        private ElledorPage page;
        /// <summary>
        /// True only while code fills the fields, so the change handlers return at once.
        /// </summary>
        private bool lockChanges;

        private readonly ComboBox comboBoxPaperSize = new ComboBox { Width = 300, HorizontalAlignment = HorizontalAlignment.Left };
        private readonly TextBox textBoxWidth = new TextBox { Width = 140 };
        private readonly TextBox textBoxHeight = new TextBox { Width = 140 };
        private readonly RadioButton radioButtonPortrait = new RadioButton { GroupName = "Orientation" };
        private readonly RadioButton radioButtonLandscape = new RadioButton { GroupName = "Orientation" };
        private readonly TextBox textBoxMarginLeft = new TextBox { Width = 140 };
        private readonly TextBox textBoxMarginRight = new TextBox { Width = 140 };
        private readonly TextBox textBoxMarginTop = new TextBox { Width = 140 };
        private readonly TextBox textBoxMarginBottom = new TextBox { Width = 140 };
        #endregion

        #region Methods
        /// <summary>
        /// The state has ten entries: 0 is the selected index, 1 and 2 are the width and height
        /// texts, 3 and 4 are the landscape and portrait checks, 5 to 8 are the left, right, top
        /// and bottom margins, and 9 is the PaperSize. LoadFromState reads entries 0 to 8 by
        /// position, so both methods must keep this order.
        /// </summary>
        public void SaveState()
        {
            // The custom entry (index equal to Count) and no selection (-1) both fall back to a
            // new PaperSize.
            var paperSize = this.comboBoxPaperSize.SelectedIndex >= 0 && this.comboBoxPaperSize.SelectedIndex < PaperSize.PaperSizes.Count
                ? PaperSize.PaperSizes[this.comboBoxPaperSize.SelectedIndex]
                : new PaperSize();

            this.editorPage.states[0] = new object[]
            {
                this.comboBoxPaperSize.SelectedIndex,
                this.textBoxWidth.Text,
                this.textBoxHeight.Text,
                this.radioButtonLandscape.IsChecked,
                this.radioButtonPortrait.IsChecked,
                this.textBoxMarginLeft.Text,
                this.textBoxMarginRight.Text,
                this.textBoxMarginTop.Text,
                this.textBoxMarginBottom.Text,
                paperSize
            };
        }

        private void Build()
        {
            // Combo items follow the order of PaperSizes, so a combo index is also an index into
            // that list. The custom entry is added last, at index Count.
            foreach (var paperSize in PaperSize.PaperSizes)
            {
                this.comboBoxPaperSize.Items.Add(paperSize.ToString());
            }
            this.comboBoxPaperSize.Items.Add(ElledorLocalization.Get("PropertyEnum", "PaperKindCustom"));

            var panel = new StackPanel { Margin = new Thickness(20) };
            panel.Children.Add(new TextBlock { Text = ElledorLocalization.Get("FormPageSetup", "Size") });
            panel.Children.Add(this.comboBoxPaperSize);
            panel.Children.Add(Row(ElledorLocalization.Get("PropertyMain", "Width"), this.textBoxWidth, ElledorLocalization.Get("PropertyMain", "Height"), this.textBoxHeight));

            this.radioButtonPortrait.Content = ElledorLocalization.Get("PropertyEnum", "ElledorPageOrientationPortrait");
            this.radioButtonLandscape.Content = ElledorLocalization.Get("PropertyEnum", "ElledorPageOrientationLandscape");
            panel.Children.Add(new TextBlock { Text = ElledorLocalization.Get("PropertyMain", "Orientation"), Margin = new Thickness(0, 20, 0, 0) });
            panel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Children = { this.radioButtonPortrait, this.radioButtonLandscape } });

            panel.Children.Add(new TextBlock { Text = ElledorLocalization.Get("PropertyMain", "Margins"), Margin = new Thickness(0, 20, 0, 0) });
            panel.Children.Add(Row(ElledorLocalization.Get("PropertyMain", "Left"), this.textBoxMarginLeft, ElledorLocalization.Get("PropertyMain", "Right"), this.textBoxMarginRight));
            panel.Children.Add(Row(ElledorLocalization.Get("PropertyMain", "Top"), this.textBoxMarginTop, ElledorLocalization.Get("PropertyMain", "Bottom"), this.textBoxMarginBottom));

            this.Content = new ScrollViewer { Content = panel };

            this.comboBoxPaperSize.SelectionChanged += this.ComboBoxPaperSizeSelectionChanged;
            this.radioButtonPortrait.Checked += this.RadioButtonOrientationChecked;
            this.radioButtonLandscape.Checked += this.RadioButtonOrientationChecked;
        }

        /// <summary>
        /// One row of two labelled text boxes. The labels are 100 wide so that the rows line up.
        /// </summary>
        private static StackPanel Row(string label1, TextBox textBox1, string label2, TextBox textBox2)
        {
            return new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0, 10, 0, 0),
                Children =
                {
                    new TextBlock { Text = label1, Width = 100, VerticalAlignment = VerticalAlignment.Center }, textBox1,
                    new TextBlock { Text = label2, Width = 100, Margin = new Thickness(20, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center }, textBox2
                }
            };
        }

        private void LoadFromPage()
        {
            // A paper kind not found in the list selects the custom entry at index Count, which
            // the selection handler ignores, so the page's own width and height remain.
            int index = PaperSize.PaperSizes.FindIndex(size => size.Kind == this.page.PaperSize);
            this.comboBoxPaperSize.SelectedIndex = index >= 0 ? index : PaperSize.PaperSizes.Count;
            this.textBoxWidth.Text = this.page.PageWidth.ToString();
            this.textBoxHeight.Text = this.page.PageHeight.ToString();
            this.radioButtonLandscape.IsChecked = this.page.Orientation == ElledorPageOrientation.Landscape;
            // Portrait is checked for every orientation other than Landscape, so exactly one
            // button is checked.
            this.radioButtonPortrait.IsChecked = this.page.Orientation != ElledorPageOrientation.Landscape;
            this.textBoxMarginLeft.Text = this.page.Margins.Left.ToString();
            this.textBoxMarginRight.Text = this.page.Margins.Right.ToString();
            this.textBoxMarginTop.Text = this.page.Margins.Top.ToString();
            this.textBoxMarginBottom.Text = this.page.Margins.Bottom.ToString();
        }

        private void LoadFromState(object[] state)
        {
            // The casts expect the array written by SaveState. Entry 0 may be -1 if nothing was
            // selected.
            this.comboBoxPaperSize.SelectedIndex = (int)state[0];
            this.textBoxWidth.Text = (string)state[1];
            this.textBoxHeight.Text = (string)state[2];
            this.radioButtonLandscape.IsChecked = (bool?)state[3];
            this.radioButtonPortrait.IsChecked = (bool?)state[4];
            this.textBoxMarginLeft.Text = (string)state[5];
            this.textBoxMarginRight.Text = (string)state[6];
            this.textBoxMarginTop.Text = (string)state[7];
            this.textBoxMarginBottom.Text = (string)state[8];
        }
        #endregion

        #region Handlers
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var parameters = (object[])e.Parameter;
            this.editorPage = (ElledorPageSetupPage)parameters[0];
            this.page = (ElledorPage)parameters[2];

            // Without the lock, setting the combo and radio buttons would fire their handlers and
            // overwrite the width and height that were just loaded.
            this.lockChanges = true;
            // A null slot means this page has not been left yet in this editor, so the values come
            // from the report page.
            if (this.editorPage.states[0] == null) this.LoadFromPage();
            else this.LoadFromState((object[])this.editorPage.states[0]);
            this.lockChanges = false;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Saving on leave keeps the edits when the user switches to another page of the setup
            // editor.
            this.SaveState();
        }

        /// <summary>
        /// Shows the size of the chosen paper, in the units of the report, turned as the orientation says.
        /// </summary>
        private void ComboBoxPaperSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores loading, no selection and the custom entry, so a typed custom size is left
            // as it is.
            if (this.lockChanges || this.comboBoxPaperSize.SelectedIndex < 0 || this.comboBoxPaperSize.SelectedIndex >= PaperSize.PaperSizes.Count) return;

            var paperSize = PaperSize.PaperSizes[this.comboBoxPaperSize.SelectedIndex];
            // The paper's dimensions are converted into the page's units. Portrait puts the
            // smaller value in width and the larger in height, and landscape does the reverse:
            // 8.27 and 11.69 give a width of 11.69 and a height of 8.27.
            double width = this.page.Unit.ConvertFromHInches(paperSize.Width);
            double height = this.page.Unit.ConvertFromHInches(paperSize.Height);
            bool landscape = this.radioButtonLandscape.IsChecked == true;
            this.textBoxWidth.Text = (landscape ? System.Math.Max(width, height) : System.Math.Min(width, height)).ToString();
            this.textBoxHeight.Text = (landscape ? System.Math.Min(width, height) : System.Math.Max(width, height)).ToString();
        }

        /// <summary>
        /// Turns the paper: swaps the width and the height.
        /// </summary>
        private void RadioButtonOrientationChecked(object sender, RoutedEventArgs e)
        {
            // Only the button that becomes checked raises Checked, so one orientation change swaps
            // the values once.
            if (this.lockChanges) return;

            var width = this.textBoxWidth.Text;
            this.textBoxWidth.Text = this.textBoxHeight.Text;
            this.textBoxHeight.Text = width;
        }
        #endregion

        #region Constructor
        public ElledorPaperPage()
        {
            // When the XAML designer creates the page, Build is skipped and the page stays empty.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.Build();
        }
        #endregion
    }
}
