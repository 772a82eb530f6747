/*
 * Hosts the page setup editor, which edits the paper, column and watermark settings of one report
 * page through sub-pages shown in rootFrame. On arrival it takes the designer and page from the
 * navigation parameter, saves the designer's right panel state and locks the designer. On leaving
 * it restores that panel state and unlocks the designer. Checking a tab navigates the frame to the
 * matching sub-page, passing this editor, the designer and the page. The OK button asks the
 * current sub-page to save its state, then copies every non-null slot of states onto the page and
 * returns through the designer.
 */
using System;
using System.CodeDom.Compiler;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.RT.HelpOnline;
using Windows.UI.Xaml.Automation;
using Stimulsoft.Report.Design.RT.Editors.PageSetup;
using System.Drawing;
using Windows.UI.Xaml.Media.Imaging;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Report.Design.RT.Editors
{
    /// <summary>
    /// Represents a support routine for a report page setup.
    /// </summary>
    internal sealed partial class ElledorPageSetupPage : ElledorPageBase, IComponentConnector
    {
        #region Fields

        internal readonly ElledorPageHeader headerControl;
        private ElledorDesignerControl designerControl;
        private ElledorPage page;
        private int pageIndex;
        private bool updatePageVisual;
        private ElledorDesignerRightPanelState lastDesignerPanelState;

        /// <summary>
        /// Slot 0 holds paper values, slot 1 column values and slot 2 watermark values, each as an
        /// object array. A slot left null leaves that group of page settings unchanged on OK.
        /// </summary>
        internal object[] states;
        #endregion

        #region Methods
        protected override void Localize()
        {
            // The title includes the page name, so this must run only after page has been
            // assigned.
            headerControl.Title = $"{ElledorLocalization.Get("FormPageSetup", "title")} - {this.page.Name}";
            this.tabItemPaper.Content = ElledorLocalization.Get("PropertyMain", "Paper");
            this.tabItemColumns.Content = ElledorLocalization.Get("PropertyMain", "Columns");
            this.tabItemWatermark.Content = ElledorLocalization.Get("PropertyMain", "Watermark");
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The expected layout is designer, page, then an optional tab index and an update
            // flag. The index and the flag are read together once the array has more than two
            // items.
            object[] p = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)p[0];
            this.page = (ElledorPage)p[1];
            // The panel state is captured before locking, so OnNavigatedFrom can put the panel
            // back as it was.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();
            if (p.Length > 2)
            {
                this.pageIndex = (int)p[2];
                this.updatePageVisual = (bool)p[3];
            }

            // Localize runs here rather than in the constructor because it needs the page.
            this.Localize();

            ((RibbonTabControlRadioButton)this.panelPages.Children[this.pageIndex]).IsChecked = true;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        /// <summary>
        /// Disables the app bar, all three tabs, the sub-page frame and the back button, so no edit
        /// or navigation can start while the page is blocked.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.bottomAppBar.IsEnabled = false;
            this.tabItemPaper.IsEnabled = false;
            this.tabItemColumns.IsEnabled = false;
            this.tabItemWatermark.IsEnabled = false;
            this.rootFrame.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.tabItemPaper.IsEnabled = true;
            this.tabItemColumns.IsEnabled = true;
            this.tabItemWatermark.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            this.designerControl.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_watermarks_watermark_property.htm");
        }

        private async void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // The undo snapshot is taken before any page property is changed, so one undo restores
            // all of the settings.
            await designerControl.UndoRedoSaveAsync(true);

            ((IElledorEditorPage)this.rootFrame.Content).SaveState();

            // Orientation is Landscape only when state[3] is true; a false or null value gives
            // Portrait.
            if (this.states[0] != null)
            {
                object[] state = (object[])this.states[0];

                this.page.Orientation = (bool?)state[3] == true ? ElledorPageOrientation.Landscape : ElledorPageOrientation.Portrait;

                double val;
                // Text that does not parse leaves the current width or height as it is.
                if (double.TryParse((string)state[1], out val)) this.page.PageWidth = val;
                if (double.TryParse((string)state[2], out val)) this.page.PageHeight = val;

                double left, right, top, bottom;
                // Each margin falls back to its own current value. For example, if state[5] is
                // "abc" and state[6] is "10", only the right margin changes.
                if (!double.TryParse((string)state[5], out left)) left = this.page.Margins.Left;
                if (!double.TryParse((string)state[6], out right)) right = this.page.Margins.Right;
                if (!double.TryParse((string)state[7], out top)) top = this.page.Margins.Top;
                if (!double.TryParse((string)state[8], out bottom)) bottom = this.page.Margins.Bottom;

                // All four sides are written back as one new margins object.
                this.page.Margins = new ElledorMargins(left, right, top, bottom);

                var paperSize = (System.Drawing.Printing.PaperSize)state[9];
                this.page.PaperSize = paperSize.Kind;
            }

            if (this.states[1] != null)
            {
                object[] state = (object[])this.states[1];
                // Values here are unboxed directly, so state[0] must hold an int and state[3] a
                // bool.
                this.page.Columns = (int)state[0];
                double val;
                if (double.TryParse((string)state[1], out val)) this.page.ColumnWidth = val;
                if (double.TryParse((string)state[2], out val)) this.page.ColumnGaps = val;
                this.page.RightToLeft = (bool)state[3];
            }

            if (this.states[2] != null)
            {
                object[] state = (object[])this.states[2];

                this.page.Watermark.Image = (WriteableBitmap)state[13];
                this.page.Watermark.Text = (string)state[0];
                this.page.Watermark.Angle = (int)state[1];
                this.page.Watermark.Font = (Font)state[12];
                this.page.Watermark.TextBrush = (ElledorBrush)state[14];
                this.page.Watermark.Enabled = (bool)state[2];
                this.page.Watermark.RightToLeft = (bool)state[3];
                this.page.Watermark.ShowBehind = (bool)state[4];
                // state[5] is a position in this table: 0 gives BottomCenter, 3 MiddleCenter and 8
                // TopRight. Any index outside 0 to 8 throws.
                this.page.Watermark.ImageAlignment = new[] { ContentAlignment.BottomCenter, ContentAlignment.BottomLeft, ContentAlignment.BottomRight, ContentAlignment.MiddleCenter, ContentAlignment.MiddleLeft, ContentAlignment.MiddleRight, ContentAlignment.TopCenter, ContentAlignment.TopLeft, ContentAlignment.TopRight }[(int)state[5]];
                this.page.Watermark.ShowImageBehind = (bool)state[9];
                this.page.Watermark.AspectRatio = (bool)state[8];
                this.page.Watermark.ImageStretch = (bool)state[10];
                this.page.Watermark.ImageTiling = (bool)state[11];
                double val;
                if (double.TryParse((string)state[6], out val)) this.page.Watermark.ImageMultipleFactor = val;
                // state[7] must be a boxed double; the cast to int then truncates it, so 45.7
                // becomes 45.
                this.page.Watermark.ImageTransparency = (int)(double)state[7];
            }

            // The redraw is applied only when the caller asked for it, and it is done for the
            // report's current page.
            if (this.updatePageVisual) this.designerControl.CurrentPageViewControl.PageVisual.ApplyNewPageSize(this.designerControl.Report.GetCurrentPage());

            this.GoBack();
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private void PagesChecked(object sender, RoutedEventArgs e)
        {
            // Each sub-page receives this editor, the designer and the page being edited.
            var pars = new object[] { this, this.designerControl, this.page };

            if (sender == this.tabItemPaper)
            {
                this.rootFrame.Navigate(typeof(ElledorPaperPage), pars);
            }
            else if (sender == this.tabItemColumns)
            {
                this.rootFrame.Navigate(typeof(ElledorColumnsPage), pars);
            }
            else if (sender == this.tabItemWatermark)
            {
                this.rootFrame.Navigate(typeof(ElledorWatermarkPage), pars);
            }
        }
        #endregion

        public ElledorPageSetupPage()
        {
            // The three state slots exist before the components are created and stay null until
            // filled.
            this.states = new object[3];
            this.InitializeComponent();

            // In design mode the header is not created, so headerControl stays null there.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            this.rootGrid.Children.Insert(0, this.headerControl);
        }

    }
}
