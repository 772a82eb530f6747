/*
 * Runs a page-setup screen in the report viewer where the user edits one page's size, orientation
 * and margins, then writes them back to the report. OnNavigatedTo unpacks the viewer, page and
 * report from the navigation parameter. It records the page's starting values and fills the text
 * boxes and the paper-size list. Toggling orientation swaps width and height and rotates the
 * margin fields. OK validates all six numbers, stores them on the current page and calls
 * ApplyResult, which either rebuilds the report or changes rendered pages in place, then refreshes
 * the viewer and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Stimulsoft.Helper.RT.Helpers;

namespace Stimulsoft.Report.Viewer.RT.Viewer
{
    internal sealed partial class ElledorPageSizePage :
        ElledorPageBase
    {
        #region Fields
        /// <summary>
        /// Created only outside design mode, so in the designer it stays null and nothing that
        /// touches it may run.
        /// </summary>
        private readonly ElledorPageHeader headerControl;
        private ElledorViewerControl viewerControl;

        /// <summary>
        /// The page being edited; ButtonOkClick writes the validated values to it before
        /// ApplyResult copies them onto other pages.
        /// </summary>
        private ElledorPage currentPage;
        private ElledorReport report;
        /// <summary>
        /// Snapshot taken in OnNavigatedTo before any edit; ApplyResult divides the new width and
        /// height by these to get scaling ratios.
        /// </summary>
        private double lastPageWidth;
        private double lastPageHeight;
        /// <summary>
        /// Original margins, restored by ApplyResult when content scaling is on and the orientation
        /// was changed.
        /// </summary>
        private ElledorMargins lastMargins;
        private ElledorPageOrientation lastOrientation;
        #endregion

        public ElledorPageSizePage()
        {
            InitializeComponent();

            // In the designer the constructor stops here, skipping header creation, localization
            // and input-scope setup.
            if (DesignMode.DesignModeEnabled)
                return;

            headerControl = new ElledorPageHeader(this);
            headerControl.BackButton.Click += BackButtonClick;

            // Index 0 places the header before the page's existing content in the root grid.
            gridRoot.Children.Insert(0, headerControl);
            Localize();

            textBoxWidth.InputScope = ElledorInputScopeHelpers.Number;
            textBoxHeight.InputScope = ElledorInputScopeHelpers.Number;
            textBoxLeft.InputScope = ElledorInputScopeHelpers.Number;
            textBoxTop.InputScope = ElledorInputScopeHelpers.Number;
            textBoxRight.InputScope = ElledorInputScopeHelpers.Number;
            textBoxBottom.InputScope = ElledorInputScopeHelpers.Number;
        }

        #region Methods
        /// <summary>
        /// The flag is ignored; blocking only disables the app bar and the scrollable form.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.appBar.IsEnabled = false;
            this.scrollViewer.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.appBar.IsEnabled = true;
            this.scrollViewer.IsEnabled = true;
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("FormTitles", "PageSizeForm");
            
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));

            this.labelGroupBoxPaper.Text = ElledorLocalization.Get("PropertyMain", "Paper");
            this.labelSize.Text = ElledorLocalization.Get("PropertyMain", "Size");
            this.labelWidth.Text = ElledorLocalization.Get("FormPageSetup", "Width");
            this.labelHeight.Text = ElledorLocalization.Get("FormPageSetup", "Height");

            this.labelGroupBoxOrientation.Text = ElledorLocalization.Get("PropertyMain", "Orientation");
            this.radioPortrait.Content = ElledorLocalization.Get("FormPageSetup", "PageOrientationPortrait");
            this.radioLandscape.Content = ElledorLocalization.Get("FormPageSetup", "PageOrientationLandscape");

            
            this.labelGroupBoxMargins.Text = ElledorLocalization.Get("PropertyMain", "Margins");
            this.labelLeft.Text = ElledorLocalization.Get("FormPageSetup", "Left");
            this.labelTop.Text = ElledorLocalization.Get("FormPageSetup", "Top");
            this.labelRight.Text = ElledorLocalization.Get("FormPageSetup", "Right");
            this.labelBottom.Text = ElledorLocalization.Get("FormPageSetup", "Bottom");

            this.labelGroupApplyTo.Text = ElledorLocalization.Get("FormPageSetup", "ApplyTo");
            this.checkBoxScaleContent.Header = ElledorLocalization.Get("FormPageSetup", "ScaleContent");
            this.checkBoxScaleContent.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxScaleContent.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");

            this.checkBoxRebuildReport.Header = ElledorLocalization.Get("FormPageSetup", "RebuildReport");
            // The rebuild switch reuses the on/off captions already loaded for the scale switch.
            this.checkBoxRebuildReport.OnContent = this.checkBoxScaleContent.OnContent;
            this.checkBoxRebuildReport.OffContent = this.checkBoxScaleContent.OffContent;
            this.radioApplyToAll.Content = ElledorLocalization.Get("Report", "RangeAll");
            this.radioApplyToCurrentPage.Content = ElledorLocalization.Get("Report", "RangeCurrentPage");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter must be an object array holding, in this order, the viewer control,
            // the page and the report; any other shape throws on the casts.
            var array = (object[]) e.Parameter;
            this.viewerControl = (ElledorViewerControl) array[0];
            this.currentPage = (ElledorPage) array[1];
            this.report = (ElledorReport) array[2];
            this.lastPageWidth = this.currentPage.PageWidth;
            this.lastPageHeight = this.currentPage.PageHeight;
            this.lastMargins = this.currentPage.Margins;
            this.lastOrientation = this.currentPage.Orientation;

            // Rebuilding is offered only when the page's report is not a loaded document.
            // ApplyResult checks IsEnabled as well as IsOn, so the rebuild path cannot run
            // otherwise.
            this.checkBoxRebuildReport.IsEnabled = !this.currentPage.Report.IsDocument;

            // The radio buttons are set before their Checked handlers are attached below, so this
            // initial selection does not swap the size and margin boxes.
            if (this.currentPage.Orientation == ElledorPageOrientation.Portrait)
                this.radioPortrait.IsChecked = true;
            if (this.currentPage.Orientation == ElledorPageOrientation.Landscape)
                this.radioLandscape.IsChecked = true;
            this.radioPortrait.Checked += this.ButtonOrientationToggled;
            this.radioLandscape.Checked += this.ButtonOrientationToggled;

            // Values are formatted with the current culture, matching the culture-dependent
            // double.TryParse in ButtonOkClick.
            this.textBoxWidth.Text = this.currentPage.PageWidth.ToString();
            this.textBoxHeight.Text = this.currentPage.PageHeight.ToString();
            this.textBoxLeft.Text = this.currentPage.Margins.Left.ToString();
            this.textBoxRight.Text = this.currentPage.Margins.Right.ToString();
            this.textBoxTop.Text = this.currentPage.Margins.Top.ToString();
            this.textBoxBottom.Text = this.currentPage.Margins.Bottom.ToString();

            // Attached before Scan, so the selection Scan makes also loads that entry's width and
            // height into the boxes.
            this.comboBoxSize.SelectionChanged += this.ComboBoxSizeSelectionChanged;

            this.Scan();

            this.radioApplyToAll.IsChecked = true;
        }

        /// <summary>
        /// Returns the viewer's root frame to the previous page.
        /// </summary>
        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        private void Scan()
        {
            // The first entry is built from the page's own dimensions and acts as the fallback
            // selection when no standard size matches.
            this.comboBoxSize.Items.Add(new PaperSize(this.currentPage.PageWidth, this.currentPage.PageHeight));

            var paperSizes = PaperSize.PaperSizes;
            var num = 0;
            var count = paperSizes.Count;
            while (num < count)
            {
                var paperSize = paperSizes[num];
                this.comboBoxSize.Items.Add(paperSize);
                // Exact double comparison; if several standard sizes match, the last one added
                // stays selected. For example, a 210 × 297 page selects a 210 × 297 entry if the
                // list has one.
                if (this.currentPage.PageWidth == paperSize.Width && this.currentPage.PageHeight == paperSize.Height)
                    this.comboBoxSize.SelectedIndex = this.comboBoxSize.Items.Count - 1;
                num++;
            }
            // No standard size matched, so the custom entry at index 0 is selected.
            if (this.comboBoxSize.SelectedIndex == -1)
                this.comboBoxSize.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns false and shows an error in the header when parsing failed or the value is out
        /// of range. With lessThanEqual true, zero and negatives are rejected (page sizes); with
        /// false, only negatives are rejected (margins). For example, width "0" fails, but left
        /// margin "0" passes.
        /// </summary>
        private bool CheckValue(bool result, double outValue, string propName, bool lessThanEqual)
        {
            var flag = true;
            if (result)
            {
                if (lessThanEqual)
                {
                    if (outValue <= 0.0)
                        flag = false;
                }
                else
                {
                    if (outValue < 0.0)
                        flag = false;
                }
            }
            else
                flag = false;
            if (!flag)
            {
                var str = $"The property value '{propName}' is not correct.";
                this.headerControl.ShowError(str);
            }
            return flag;
        }

        /// <summary>
        /// An async void method, so ButtonOkClick cannot await it. The viewer refresh at the end
        /// runs only after the re-render finishes, while the caller has already navigated back.
        /// </summary>
        private async void ApplyResult()
        {
            // Rebuild path: copies the settings onto the report's page templates and re-renders,
            // instead of changing the pages already rendered.
            if (this.checkBoxRebuildReport.IsEnabled && this.checkBoxRebuildReport.IsOn)
            {
                using (var enumerator = this.report.Pages.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var current = enumerator.Current;
                        // Template pages are matched to the edited page by Name; in apply-to-all
                        // mode every template is changed.
                        if (current.Name == this.currentPage.Name || this.radioApplyToAll.IsChecked == true)
                        {
                            current.Orientation = this.currentPage.Orientation;
                            current.Width = this.currentPage.Width;
                            current.Height = this.currentPage.Height;
                            // Each page gets its own ElledorMargins built from the edited values.
                            current.Margins = new ElledorMargins(this.currentPage.Margins.Left,
                                this.currentPage.Margins.Right, this.currentPage.Margins.Top,
                                this.currentPage.Margins.Bottom);
                            // In current-page mode, stop after the first template whose name
                            // matches.
                            if (this.radioApplyToAll.IsChecked != true)
                                break;
                        }
                    }
                }
                // The rendered flag is cleared before RenderAsync is awaited, so the report
                // renders again with the changed templates.
                this.report.IsRendered = false;
                await this.report.RenderAsync();
            }
            else
            {
                // With scaling on and the orientation changed, the margins typed on the form are
                // discarded and the page's margins from before the edit are put back.
                if (this.checkBoxScaleContent.IsOn &&
                    this.lastOrientation != this.currentPage.Orientation)
                {
                    this.currentPage.Margins = new ElledorMargins(this.lastMargins.Left, this.lastMargins.Right,
                        this.lastMargins.Top, this.lastMargins.Bottom);
                }
                if (this.radioApplyToAll.IsChecked == true)
                {
                    using (var enumerator = this.report.RenderedPages.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            var current = enumerator.Current;
                            // The edited page already holds the new values, so only the other
                            // rendered pages are updated.
                            if (current != this.currentPage)
                            {
                                current.Orientation = this.currentPage.Orientation;
                                current.Margins = new ElledorMargins(this.currentPage.Margins.Left,
                                    this.currentPage.Margins.Right, this.currentPage.Margins.Top,
                                    this.currentPage.Margins.Bottom);
                                current.Width = this.currentPage.Width;
                                current.Height = this.currentPage.Height;
                            }
                        }
                    }
                }
                if (this.checkBoxScaleContent.IsOn)
                {
                    // Ratios come from the edited page alone, even when they are applied to every
                    // page. For example, A4 portrait 210 × 297 switched to 297 × 210 gives num1 ≈
                    // 1.414 and num2 ≈ 0.707.
                    var num1 = this.currentPage.PageWidth / this.lastPageWidth;
                    var num2 = this.currentPage.PageHeight / this.lastPageHeight;
                    if (this.radioApplyToAll.IsChecked == true)
                    {
                        using (var enumerator = this.report.RenderedPages.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                                enumerator.Current.ResizePage(num1, num2);
                        }
                    }
                    else
                        this.currentPage.ResizePage(num1, num2);
                }
            }
            // Redraws the visible page and updates the "page N of M" display in the ribbon.
            this.viewerControl.UpdateCurrentVisualPageContent();
            this.viewerControl.viewerPresenter.ribbon2013MainMenu.RefreshPageNofM();
        }
        #endregion

        #region Handlers
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        /// <summary>
        /// Fires for the button that became checked. It swaps width and height and rotates the
        /// margins a quarter turn. For example, L1 R2 T3 B4 becomes L3 R4 T2 B1 when switching to
        /// landscape, and switching back to portrait restores L1 R2 T3 B4.
        /// </summary>
        private void ButtonOrientationToggled(object sender, RoutedEventArgs e)
        {
            var str1 = this.textBoxLeft.Text;
            var str2 = this.textBoxRight.Text;
            var str3 = this.textBoxTop.Text;
            var str4 = this.textBoxBottom.Text;
            var str5 = this.textBoxHeight.Text;
            this.textBoxHeight.Text = this.textBoxWidth.Text;
            this.textBoxWidth.Text = str5;
            if (this.radioPortrait.IsChecked.GetValueOrDefault())
            {
                this.textBoxLeft.Text = str4;
                this.textBoxRight.Text = str3;
                this.textBoxTop.Text = str1;
                this.textBoxBottom.Text = str2;
            }
            else
            {
                this.textBoxLeft.Text = str3;
                this.textBoxRight.Text = str4;
                this.textBoxTop.Text = str2;
                this.textBoxBottom.Text = str1;
            }
        }

        private void ComboBoxSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the event firing with the selection cleared.
            if (this.comboBoxSize.SelectedIndex == -1) return;
            // Every item added by Scan is a PaperSize, so the cast is expected to succeed.
            var selectedItem = this.comboBoxSize.SelectedItem as PaperSize;
            this.textBoxWidth.Text = selectedItem.Width.ToString();
            this.textBoxHeight.Text = selectedItem.Height.ToString();
        }

        /// <summary>
        /// Fields are checked width, height, then the left, right, top and bottom margins. The
        /// first invalid field shows its error and returns before anything is written to the page.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            this.headerControl.HideError();

            double outValue;
            var result = double.TryParse(this.textBoxWidth.Text, out outValue);
            double num1;
            if (this.CheckValue(result, outValue, "PageWidth", true))
                num1 = outValue;
            else
                return;
            result = double.TryParse(this.textBoxHeight.Text, out outValue);
            double num2;
            if (this.CheckValue(result, outValue, "PageHeight", true))
                num2 = outValue;
            else
                return;
            result = double.TryParse(this.textBoxLeft.Text, out outValue);
            double num3;
            if (this.CheckValue(result, outValue, "Margins.Left", false))
                num3 = outValue;
            else
                return;
            result = double.TryParse(this.textBoxRight.Text, out outValue);
            double num4;
            if (this.CheckValue(result, outValue, "Margins.Right", false))
                num4 = outValue;
            else
                return;
            result = double.TryParse(this.textBoxTop.Text, out outValue);
            double num5;
            if (this.CheckValue(result, outValue, "Margins.Top", false))
                num5 = outValue;
            else
                return;
            result = double.TryParse(this.textBoxBottom.Text, out outValue);
            double num6;
            if (this.CheckValue(result, outValue, "Margins.Bottom", false))
                num6 = outValue;
            else
                return;

            // Any state other than portrait checked, including neither button checked, results in
            // landscape.
            this.currentPage.Orientation = this.radioPortrait.IsChecked == true
                ? ElledorPageOrientation.Portrait
                : ElledorPageOrientation.Landscape;
            this.currentPage.PageWidth = num1;
            this.currentPage.PageHeight = num2;
            this.currentPage.Margins = new ElledorMargins(num3, num4, num5, num6);
            // ApplyResult is not awaited. GoBack runs as soon as its synchronous part returns, so
            // a rebuild may still be rendering.
            this.ApplyResult();
            this.GoBack();
        }
        #endregion
    }
}
