/*
 * Drives the viewer's ribbon menu. It copies the global viewer options and the state of the loaded
 * report into the visibility and enabled state of each button and group, sets localized labels and
 * tooltips, and hands each click to the viewer control or its content presenter.
 * UpdateControlsState reads the current report, page index and the presenter's bookmark and
 * editable flags, so it has to be run again whenever any of these change. Printing is set up
 * lazily through RegisterPrinting. Pages are one-based on screen and zero-based in
 * CurrentPrintPage, and RefreshPageNofM and ApplyNewPageValue convert between the two.
 */
using System;
using System.IO;
using System.ComponentModel;

using Windows.UI;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.System.Threading;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Media3D;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Input;
using Windows.UI.ViewManagement;

using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base.Drawing;

using Stimulsoft.Report;
using Stimulsoft.Report.Viewer.RT.Print;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer.RT;
using Stimulsoft.Report.RT.Helpers;

using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;

using Stimulsoft.Base.RT.Extensions;

using Color = Windows.UI.Color;
using Colors = Windows.UI.Colors;
using SelectionChangedEventArgs = Windows.UI.Xaml.Controls.SelectionChangedEventArgs;
using Brush = Windows.UI.Xaml.Media.Brush;

namespace Stimulsoft.Report.Viewer.RT.Ribbon
{
    internal sealed partial class ElledorRibbon2013MainMenu : UserControl
    {
        /// <summary>
        /// Holds the loaded report, the current page index and the page count. Every file, edit,
        /// navigation and tools command is delegated to it.
        /// </summary>
        private readonly ElledorViewerControl viewerControl;
        /// <summary>
        /// Owns the find commands, the bookmark and editable-component flags, the quick previous
        /// and next buttons and the top app bar that this menu updates.
        /// </summary>
        private readonly ElledorViewerContentInternalPresenter viewerPresenter;
        /// <summary>
        /// Stays null until RegisterPrinting runs with printing allowed. While it is null,
        /// ButtonPrintClick does nothing.
        /// </summary>
        private Print.ElledorPrintReport printReportHelper;

        /// <summary>
        /// Runs in order: it first sets visibility from the options, then enables buttons from the
        /// report state, then calls OnRefreshControlState so the viewer control refreshes after the
        /// ribbon. With no report, only Open stays enabled, and Delete, Size, the navigation
        /// buttons and Find are also disabled.
        /// </summary>
        public void	UpdateControlsState()
		{
            bool reportIsLoaded = viewerControl.actualReport != null;
		    
            #region Ribbon File

		    // Print is visible only when its element option is Visible and AllowPrintReport is
		    // true, so either one alone hides it.
		    buttonPrint.Visibility = (ElledorOptions.Viewer.Elements.ReportPrintButtonVisibility == Visibility.Visible && ElledorOptions.Viewer.AllowPrintReport).ToVisibility();
			buttonOpen.Visibility = ElledorOptions.Viewer.Elements.ReportOpenButtonVisibility;
			buttonSave.Visibility = ElledorOptions.Viewer.Elements.ReportSaveButtonVisibility;
			buttonExport.Visibility = ElledorOptions.Viewer.Elements.ReportExportButtonVisibility;

            // Reads the visibilities set just above, so those assignments must come first. The
            // File group is hidden only when all four of its buttons are hidden.
            ribbonBarFile.Visibility = (buttonPrint.Visibility == Visibility.Visible ||
                buttonOpen.Visibility == Visibility.Visible ||
                buttonSave.Visibility == Visibility.Visible || buttonExport.Visibility == Visibility.Visible).ToVisibility();

            #endregion

            #region Ribbon Edit

			buttonPageNew.Visibility = ElledorOptions.Viewer.Elements.PageNewButtonVisibility;
			buttonPageDelete.Visibility = ElledorOptions.Viewer.Elements.PageDeleteButtonVisibility;
			buttonPageSize.Visibility = ElledorOptions.Viewer.Elements.PageSizeButtonVisibility;

            ribbonBarEdit.Visibility = (buttonPageNew.Visibility == Visibility.Visible ||
                buttonPageDelete.Visibility == Visibility.Visible || buttonPageSize.Visibility == Visibility.Visible).ToVisibility();

            #endregion

            #region Ribbon Tools

            // The bookmarks toggle also needs the presenter to report bookmarks, so it stays
            // hidden for reports that have none, whatever the option says.
            toggleButtonBookmarksSwitch.Visibility = (ElledorOptions.Viewer.Elements.BookmarksPanelVisibility == Visibility.Visible && viewerPresenter.BookmarksIsBookmarksPresent).ToVisibility();
            // The editor toggle follows the same rule as bookmarks: the option must be Visible and
            // the presenter must report editable components.
            toggleButtonEditor.Visibility = (ElledorOptions.Viewer.Elements.ToolEditorButtonVisibility == Visibility.Visible && viewerPresenter.EditableIsEditableComponentsPresent).ToVisibility();

            // This method never sets buttonParameters visibility, so the Tools group uses whatever
            // value that button already has.
            ribbonBarTools.Visibility = (buttonParameters.Visibility == Visibility.Visible ||
                toggleButtonBookmarksSwitch.Visibility == Visibility.Visible || toggleButtonEditor.Visibility == Visibility.Visible).ToVisibility();

            #endregion

            #region Ribbon Find

            ribbonBarFind.Visibility = ElledorOptions.Viewer.Elements.ToolFindButtonVisibility;

			#endregion

			#region Ribbon Navigation

			buttonPageFirst.Visibility = ElledorOptions.Viewer.Elements.PageFirstButtonVisibility;
			buttonPagePrevious.Visibility = ElledorOptions.Viewer.Elements.PagePreviousButtonVisibility;
			buttonPageGoTo.Visibility = ElledorOptions.Viewer.Elements.PageGoToButtonVisibility;
			buttonPageNext.Visibility = ElledorOptions.Viewer.Elements.PageNextButtonVisibility;
            buttonPageLast.Visibility = ElledorOptions.Viewer.Elements.PageLastButtonVisibility;

            // Tests the option values rather than the button visibilities. The result is the same,
            // because those values were copied onto the buttons just above.
            ribbonBarNavigation.Visibility = (ElledorOptions.Viewer.Elements.PageFirstButtonVisibility == Visibility.Visible ||
                ElledorOptions.Viewer.Elements.PagePreviousButtonVisibility == Visibility.Visible ||
                ElledorOptions.Viewer.Elements.PageGoToButtonVisibility == Visibility.Visible ||
                ElledorOptions.Viewer.Elements.PageNextButtonVisibility == Visibility.Visible || ElledorOptions.Viewer.Elements.PageLastButtonVisibility == Visibility.Visible).ToVisibility();
			#endregion
			
			#region Ribbon access

			// Treated as zero with no report, so every page-count test below fails when nothing is
			// loaded.
			int pagesCount = viewerControl.actualReport == null ? 0 : viewerControl.actualReport.RenderedPages.Count;
            
            buttonOpen.IsEnabled = true;
            buttonPrint.IsEnabled = reportIsLoaded;
            buttonSave.IsEnabled = reportIsLoaded;
			buttonExport.IsEnabled = reportIsLoaded;
			buttonPageNew.IsEnabled = reportIsLoaded;
			// Delete needs at least two pages. With a single rendered page it is disabled even
			// though a report is loaded.
			buttonPageDelete.IsEnabled = reportIsLoaded && pagesCount > 1;
            // Page size needs at least one rendered page. A loaded report with zero pages leaves
            // it disabled.
            buttonPageSize.IsEnabled = reportIsLoaded && pagesCount > 0;

			//Navigation
			buttonPageFirst.IsEnabled = reportIsLoaded && pagesCount > 1 && viewerControl.CurrentPrintPage > 0;
			// First and Previous share one rule: several pages and not on the first. With 5 pages,
			// index 0 disables both and index 2 enables both.
			buttonPagePrevious.IsEnabled = buttonPageFirst.IsEnabled;
			buttonPageGoTo.IsEnabled = reportIsLoaded;
			// Next and Last are enabled only before the last zero-based index. With 5 pages, index
			// 3 enables them and index 4 disables them. A single-page report disables all four
			// navigation buttons.
			buttonPageNext.IsEnabled = reportIsLoaded && pagesCount > 1 && viewerControl.CurrentPrintPage < pagesCount - 1;
            buttonPageLast.IsEnabled = buttonPageNext.IsEnabled;
            
            // The presenter's quick previous and next buttons are hidden, not just disabled,
            // whenever the matching ribbon button cannot be used.
            viewerPresenter.buttonQuickPagePrevious.Visibility = buttonPagePrevious.IsEnabled.ToVisibility();
            viewerPresenter.buttonQuickPageNext.Visibility = buttonPageNext.IsEnabled.ToVisibility();

			//Bookmarks
			toggleButtonBookmarksSwitch.IsEnabled = reportIsLoaded;

            //Find
            ribbonBarFind.IsEnabled = reportIsLoaded;

			//Editor
			toggleButtonEditor.IsEnabled = reportIsLoaded;

			//Refresh control state
			viewerControl.OnRefreshControlState();
			
			#endregion
        }

        /// <summary>
        /// Sets every header, label and tooltip from the current localization. Run it again after
        /// the language changes.
        /// </summary>
        public void Localize()
        {
            this.tabItemPreview.Header = ElledorLocalization.Get("FormDesigner", "Preview");

            //File
            this.ribbonBarFile.Header = ElledorLocalization.Get("PropertyMain", "File");
            this.buttonPrintLabel.Text = ElledorLocalization.Get("Buttons", "Print");
            this.buttonOpenLabel.Text = ElledorLocalization.Get("Buttons", "Open");
            this.buttonSaveLabel.Text = ElledorLocalization.Get("Buttons", "Save");
            this.buttonExportLabel.Text = ElledorLocalization.Get("Buttons", "Export");
            
            //Edit
            this.ribbonBarEdit.Header = ElledorLocalization.Get("MainMenu", "menuEditEdit");
            this.buttonPageNewLabel.Text = ElledorLocalization.Get("FormViewer", "PageNew");            
            this.buttonPageDeleteLabel.Text = ElledorLocalization.Get("FormViewer", "PageDelete");
            this.buttonPageSizeLabel.Text = ElledorLocalization.GetEx("FormViewer", "PageSize", 2);
            
            //Tools
            this.ribbonBarTools.Header = ElledorLocalization.GetEx("MainMenu", "menuTools", 0);
            this.toggleButtonEditorLabel.Text = ElledorLocalization.Get("FormViewer", "Editor");
            this.toggleButtonBookmarksSwitchLabel.Text = ElledorLocalization.Get("FormViewer", "Bookmarks");
            this.buttonParametersLabel.Text = ElledorLocalization.Get("FormViewer", "Parameters");

            //Find
            this.ribbonBarFind.Header = ElledorLocalization.GetEx("FormViewer", "Find", 2);

            this.labelFindWhat.Text = ElledorLocalization.Get("FormViewerFind", "FindWhat");
            this.buttonFindPreviousLabel.Text = ElledorLocalization.Get("FormViewerFind", "FindPrevious");
            this.buttonFindNextLabel.Text = ElledorLocalization.Get("FormViewerFind", "FindNext");
            this.checkBoxMatchCase.Content = ElledorLocalization.GetEx("Editor", "MatchCase", 0);
            this.checkBoxWholeWord.Content = ElledorLocalization.GetEx("Editor", "MatchWholeWord", 0);

            //Navigate
            this.ribbonBarNavigation.Header = ElledorLocalization.Get("PropertyCategory", "NavigationCategory");
            this.buttonPageFirstLabel.Text = ElledorLocalization.Get("FormViewer", "FirstPage");
            this.buttonPagePreviousLabel.Text = ElledorLocalization.Get("FormViewer", "PrevPage");
            this.buttonPageNextLabel.Text = ElledorLocalization.Get("FormViewer", "NextPage");
            this.buttonPageLastLabel.Text = ElledorLocalization.Get("FormViewer", "LastPage");
            this.buttonFindCloseLabel.Text = ElledorLocalization.Get("NavigatorRT", "FinishSearch");
            ElledorGotoPageControl.Collect();
            // Rebuilds the page label so its format string comes from the newly selected language.
            RefreshPageNofM();

            #region ToolTips

            // This relative help path goes with every tooltip for the file, edit, tools and find
            // buttons. It is replaced below before the navigation tooltips are set.
            string helpUrl = @"user-manual/viewing_reports_basic_toolbar_of_report_viewer.htm";

            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPrint, this.RootTabControl            , ElledorLocalization.GetEx("FormViewer", "Print", 2), ElledorLocalization.Get("HelpViewer", "Print"), helpUrl);
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonOpen, this.RootTabControl             , ElledorLocalization.GetEx("FormViewer", "Open", 2), ElledorLocalization.Get("HelpViewer", "Open"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonSave, this.RootTabControl             , ElledorLocalization.GetEx("FormViewer", "Save", 2), ElledorLocalization.Get("HelpViewer", "Save"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonExport, this.RootTabControl             , ElledorLocalization.GetEx("FormViewer", "Save", 2), ElledorLocalization.Get("HelpViewer", "Save"), helpUrl);            
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageNew, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "PageNew"), ElledorLocalization.Get("HelpViewer", "PageNew"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageDelete, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "PageDelete"), ElledorLocalization.Get("HelpViewer", "PageDelete"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageSize, this.RootTabControl             , ElledorLocalization.GetEx("FormViewer", "PageSize", 2), ElledorLocalization.Get("HelpViewer", "PageSize"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.toggleButtonBookmarksSwitch, this.RootTabControl              , ElledorLocalization.Get("FormViewer", "Bookmarks"), ElledorLocalization.Get("HelpViewer", "Bookmarks"), helpUrl);                        
            this.viewerControl.tooltipService.SetDesignerToolTip(this.textBoxFind, this.RootTabControl              , ElledorLocalization.Get("FormViewer", "Find"), ElledorLocalization.Get("HelpViewer", "Find"), helpUrl);            
            this.viewerControl.tooltipService.SetDesignerToolTip(this.toggleButtonEditor, this.RootTabControl              , ElledorLocalization.Get("FormViewer", "Editor"), ElledorLocalization.Get("HelpViewer", "Edit"), helpUrl);                                                

            // The navigation buttons point their tooltips at a different help page.
            helpUrl = @"user-manual/viewing_reports_page_navigation.htm";

            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageFirst, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "FirstPage"), ElledorLocalization.Get("HelpViewer", "PageFirst"), helpUrl);            
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPagePrevious, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "PrevPage"), ElledorLocalization.Get("HelpViewer", "PagePrevious"), helpUrl);            
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageGoTo, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "GoToPage"), ElledorLocalization.Get("HelpViewer", "PageGoTo"), helpUrl);                                    
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageNext, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "NextPage"), ElledorLocalization.Get("HelpViewer", "PageNext"), helpUrl);
            this.viewerControl.tooltipService.SetDesignerToolTip(this.buttonPageLast, this.RootTabControl             , ElledorLocalization.Get("FormViewer", "LastPage"), ElledorLocalization.Get("HelpViewer", "PageLast"), helpUrl);
            
            #endregion

            #region Refresh text and localization

            // Run after all headers and labels are assigned, so the tab control refreshes once
            // with the final texts.
            this.RootTabControl.UpdateAfterChenges();

            #endregion
        }
        
        /// <summary>
        /// Does nothing when printing is disallowed, which leaves the helper null. The helper is
        /// created once and reused, so later calls only register it again.
        /// </summary>
        internal void RegisterPrinting()
        {
            if (!ElledorOptions.Viewer.AllowPrintReport) return;

            if (this.printReportHelper == null) this.printReportHelper = new Print.ElledorPrintReport(this.viewerControl);
            printReportHelper.RegisterForPrinting();
        }

        /// <summary>
        /// Does nothing if RegisterPrinting never created the helper.
        /// </summary>
        internal void UnregisterPrinting()
        {
            if (this.printReportHelper != null) this.printReportHelper.UnregisterForPrinting();
        }

        /// <summary>
        /// Shows the one-based page number. For example, CurrentPrintPage 2 with TotalPageCount 10
        /// passes 3 and 10 into the localized PageNofM pattern. With zero pages the label is set to
        /// empty.
        /// </summary>
        internal void RefreshPageNofM()
        {
            string text = string.Empty;
            if (this.viewerControl.TotalPageCount > 0)
                text = string.Format(ElledorLocalization.Get("FormViewer", "PageNofM"), this.viewerControl.CurrentPrintPage + 1 , this.viewerControl.TotalPageCount);
            this.buttonPageGoToLabel.Text = text;
        }

        /// <summary>
        /// Callback for the go-to-page popup, which works in one-based numbers. Entering 3 sets
        /// CurrentPrintPage to 2.
        /// </summary>
        private void ApplyNewPageValue(int value)
        {
            this.viewerControl.CurrentPrintPage = value - 1;
        }

        #region Ribbon Navigate

        private void ButtonPageLastClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageLast();
        }

        private void ButtonPageGoToChecked(object sender, RoutedEventArgs e)
        {
            // Passes the page count, the one-based current page and ApplyNewPageValue, so the
            // popup's choice comes back through that callback.
            ElledorGotoPageControl.Show(this.buttonPageGoTo, this.viewerControl.TotalPageCount, this.viewerControl.CurrentPrintPage + 1, ApplyNewPageValue);
        }

        private void ButtonPageFirstClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageFirst();
        }

        #endregion

        #region Ribbon File

        /// <summary>
        /// Does nothing while the helper is null, that is, before RegisterPrinting or when printing
        /// is not allowed.
        /// </summary>
        private async void ButtonPrintClick(object sender, RoutedEventArgs e)
        {
            if (this.printReportHelper != null) await this.printReportHelper.PrintAsync();
        }

        /// <summary>
        /// An async void handler, so any exception from the open operation is not returned to a
        /// caller.
        /// </summary>
        private async void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            await this.viewerControl.InvokeReportOpenAsync();
        }

        private async void ButtonSaveClick(object sender, RoutedEventArgs e)
        {
            await this.viewerControl.InvokeReportSaveAsync();
        }

        private void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokeReportExport();
        }

        #endregion

        #region Ribbon Edit

        private void ButtonPageNewClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageNew();
        }
        
        private void ButtonPageDeleteClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageDelete();
        }

        private void ButtonPageSizeClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageSize();
        }

        #endregion

        #region Ribbon Tools

        private void ToggleButtonBookmarksClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokeShowBookmarks();
        }

        private void ToggleButtonEditorClick(object sender, RoutedEventArgs e)
        {
            viewerControl.OnToolEditorSwitch();
        }

        private void ButtonParametersClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokeParameters();
        }

        #endregion

        #region Ribbon Navigation/TopAppBar

        /// <summary>
        /// Internal, unlike the other handlers, so code outside this control can call it directly.
        /// </summary>
        internal void ButtonPagePreviousClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePagePrevious();
        }

        internal void ButtonPageNextClick(object sender, RoutedEventArgs e)
        {
            viewerControl.InvokePageNext();
        }

        #endregion
        #region Ribbon Find

        /// <summary>
        /// Handled is set before the await, because an async handler returns to event routing at
        /// its first await. Setting it later would not stop the Enter key from being handled again.
        /// </summary>
        private async void TextBoxFindKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if(e.Key == Windows.System.VirtualKey.Enter)
            {
                e.Handled = true;

                // Enter runs the same presenter search as the Find Next button.
                await this.viewerPresenter.InvokeFindNextAsync();
            }
        }

        private async void ButtonFindPreviousClick(object sender, RoutedEventArgs e)
        {
            await this.viewerPresenter.InvokeFindPreviousAsync();
        }

        private async void ButtonFindNextClick(object sender, RoutedEventArgs e)
        {
            await this.viewerPresenter.InvokeFindNextAsync();
        }

        private void ButtonFindCloseClick(object sender, RoutedEventArgs e)
        {
            this.viewerPresenter.InvokeFindClose();
        }
        #endregion

        /// <summary>
        /// Saves the pin state under ViewerRT so it can be restored later. Unpinning also closes
        /// the presenter's top app bar.
        /// </summary>
        private void RootTabControlPinChecked(object sender, EventArgs e)
        {
            ElledorSettings.Set("ViewerRT", "RootTabControlIsPin", this.RootTabControl.IsPin);

            if(!this.RootTabControl.IsPin)
                this.viewerPresenter.topAppBar.IsOpen = false;
        }

        /// <summary>
        /// The two image stores are initialized one after the other when the control is loaded.
        /// </summary>
        private async void ThisLoaded(object sender, RoutedEventArgs e)
        {
            //Init stores
            await ElledorReportImagesStore.InitStoreAsync();
            await ElledorIndicatorsImagesStore.InitStoreAsync();
        }
    }
}
