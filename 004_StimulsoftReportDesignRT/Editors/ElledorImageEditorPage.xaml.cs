/*
 * Edits where an image component gets its picture, offering four tabs: a stored image, a data
 * column, an image-data expression and an image-URL expression. On arrival the page takes the
 * designer control, the component and a start tab from the navigation parameter. It saves the
 * designer's right panel state, locks the designer and checks one tab. Checking a tab loads the
 * matching sub-page into the inner frame. OK writes back only the checked tab's value and goes
 * back, and leaving the page restores the saved panel state and unlocks the designer.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Stimulsoft.Report.Design.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Base.Localization;
using Windows.UI.Xaml.Automation;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.Editors.ImageEditor;
using Stimulsoft.Report.Design.RT.Controls;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Report.RT.HelpOnline;

#pragma warning disable 1591

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorImageEditorPage : ElledorPageBase
    {
        #region Fields
  	    /// <summary>
  	    /// Assigned only in the constructor after the design-mode check, so it stays null when the
  	    /// page is built in design mode.
  	    /// </summary>
  	    internal readonly ElledorPageHeader headerControl;
        internal object[] states;
        private ElledorDesignerControl designerControl;
        private ElledorImage imageComp;
        /// <summary>
        /// Captured in OnNavigatedTo before the designer is locked and handed back to the designer
        /// in OnNavigatedFrom.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;

        /// <summary>
        /// None makes OnNavigatedTo choose the tab from whichever source the component already has
        /// set.
        /// </summary>
        public enum StartTab
        {
            None = 0,
            Image,
            ImageData,
            ImageURL,
            DataColumn
        }
        #endregion

        #region Constructor
        public ElledorImageEditorPage()
        {
            this.states = new object[4];
            this.InitializeComponent();

            // Returns before the header is created, so the back button and its handler are absent
            // at design time.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            // Inserted at index 0, so the header becomes the first child of the root grid.
            this.rootGrid.Children.Insert(0, this.headerControl);
        }
        #endregion

        #region Methods
        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("PropertyMain", "Image");

            this.pageImage.Content = ElledorLocalization.Get("PropertyMain", "Image");
            this.pageDataColumn.Content = ElledorLocalization.Get("PropertyMain", "DataColumn");
            this.pageImageData.Content = ElledorLocalization.Get("PropertyMain", "ImageData");
            this.pageImageURL.Content = ElledorLocalization.Get("PropertyMain", "ImageURL");

            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Expects an object array holding the designer at index 0, the image component at 1
            // and a StartTab at 2; any other shape fails the casts.
            var parameters = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)parameters[0];
            this.imageComp = (ElledorImage)parameters[1];
            var startTab = (StartTab)parameters[2];

            // Saved before LockDesignerControl so the state from before the editor opened is the
            // one restored on leaving.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();
            this.Localize();

            if (startTab == StartTab.None)
            {
                // Sources are tried in the order Image, DataColumn, ImageData, ImageURL, and
                // whitespace-only text counts as empty. For example, with no Image, a DataColumn
                // of "  " and a non-blank ImageURL, the URL tab is checked. If nothing is set, no
                // tab is checked and the frame stays empty.
                if (this.imageComp.Image != null)
                    this.pageImage.IsChecked = true;
                else if (this.imageComp.DataColumn != null && this.imageComp.DataColumn.Trim().Length > 0)
                    this.pageDataColumn.IsChecked = true;
                else if (this.imageComp.ImageData != null && this.imageComp.ImageData.Value.Trim().Length > 0)
                    this.pageImageData.IsChecked = true;
                else if (this.imageComp.ImageURL != null && this.imageComp.ImageURL.Value.Trim().Length > 0)
                    this.pageImageURL.IsChecked = true;
            }
            else
            {
                switch (startTab)
                {
                    case StartTab.Image:
                        this.pageImage.IsChecked = true;
                        break;

                    case StartTab.ImageURL:
                        this.pageImageURL.IsChecked = true;
                        break;

                    case StartTab.ImageData:
                        this.pageImageData.IsChecked = true;
                        break;

                    case StartTab.DataColumn:
                        this.pageDataColumn.IsChecked = true;
                        break;
                }
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // The panel layout is restored first, then the designer is unlocked.
            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }

        protected override void BlockPage(bool useDictionaryPanel)
        {
            // Disables the app bar, all four tabs, the inner frame and the back button, so nothing
            // can be committed or navigated while blocked; UnblockPage re-enables the same set.
            this.bottomAppBar.IsEnabled = false;
            this.pageImage.IsEnabled = false;
            this.pageDataColumn.IsEnabled = false;
            this.pageImageData.IsEnabled = false;
            this.pageImageURL.IsEnabled = false;
            this.rootFrame.IsEnabled = false;
            this.headerControl.BackButton.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.bottomAppBar.IsEnabled = true;
            this.pageImage.IsEnabled = true;
            this.pageDataColumn.IsEnabled = true;
            this.pageImageData.IsEnabled = true;
            this.pageImageURL.IsEnabled = true;
            this.rootFrame.IsEnabled = true;
            this.headerControl.BackButton.IsEnabled = true;
        }

        protected override void GoBack()
        {
            // Going back is handled by the designer control, not by this page's own frame.
            this.designerControl.GoBack();
        }
        #endregion

        #region Handlers
        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_graphic_information_output_resources_of_images.htm");
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private void PagesChecked(object sender, RoutedEventArgs e)
        {
            // Every sub-page receives the same array: this editor, the designer and the component
            // being edited.
            var parameter = new object[] { this, this.designerControl, this.imageComp };

            if (sender == this.pageImage)
                this.rootFrame.Navigate(typeof(ElledorImagePage), parameter);

            if (sender == this.pageDataColumn)
                this.rootFrame.Navigate(typeof(ElledorDataColumnPage), parameter);

            if (sender == this.pageImageData)
                this.rootFrame.Navigate(typeof(ElledorImageDataPage), parameter);

            if (sender == this.pageImageURL)
                this.rootFrame.Navigate(typeof(ElledorImageURLPage), parameter);
        }

        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // GetValueOrDefault treats a null IsChecked as unchecked, and the first checked tab
            // wins. The frame content is cast to the sub-page type that PagesChecked navigated to
            // for that tab.
            if (this.pageImage.IsChecked.GetValueOrDefault())
            {
                this.imageComp.Image = ((ElledorImagePage)this.rootFrame.Content).ImageGdi;
            }
            else if (this.pageDataColumn.IsChecked.GetValueOrDefault())
            {
                this.imageComp.DataColumn = ((ElledorDataColumnPage)this.rootFrame.Content).GetDataColumnText();
            }
            else if (this.pageImageData.IsChecked.GetValueOrDefault())
            {
                // The expression text from the sub-page is unpacked against the designer before it
                // is stored in the component's ImageData value.
                this.imageComp.ImageData.Value = ElledorExpressionPacker.UnPackExpression(
                    ((ElledorImageDataPage)this.rootFrame.Content).codeEditorExpression.Text, this.designerControl, true);
            }
            else if (this.pageImageURL.IsChecked.GetValueOrDefault())
            {
                this.imageComp.ImageURL.Value = ElledorExpressionPacker.UnPackExpression(
                    ((ElledorImageURLPage)this.rootFrame.Content).codeEditorExpression.Text, this.designerControl, true);
            }

            // Runs even when no tab is checked, in which case nothing is written to the component.
            this.GoBack();
        }
        #endregion
    }
}

#pragma warning restore 1591
