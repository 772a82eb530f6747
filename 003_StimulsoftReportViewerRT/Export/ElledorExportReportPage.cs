/*
 * Shows the available export formats grouped by category in a semantic zoom view and starts an
 * export when a format is clicked. OnNavigatedTo receives the viewer control, fills the collection
 * view source with the grouped formats and gives the zoomed-out view the group list. A click maps
 * the item's format to a new export service, which exports the viewer's actualReport. Formats
 * without a service send the page back to the viewer's frame.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report.Viewer.RT.Export
{
    internal sealed partial class ElledorExportReportPage
    {
        readonly ElledorPageHeader headerControl;
        ElledorViewerControl viewerControl;

        #region Constructor

        public ElledorExportReportPage()
        {
            InitializeComponent();
            // Design mode stops here, leaving headerControl null.
            if (DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += this.BackButtonClick;
            this.gridRoot.Children.Insert(0, this.headerControl);
            Localize();
        }
        #endregion

        #region Methods.Override
        /// <summary>
        /// Blocking disables the whole semantic zoom, so neither view takes clicks.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.semanticZoom.IsEnabled = false;
        }

        protected override void UnblockPage()
        {
            this.semanticZoom.IsEnabled = true;
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("NavigatorRT", "PageExportReport");

            // cvs1.Source is still null when the constructor calls Localize, since it is only set
            // in OnNavigatedTo; on later calls OnPropertyChanged is raised on every item of every
            // group.
            if (cvs1.Source != null)
            {
                foreach (var item in (List<ElledorExportData.ElledorGroupInfoList>)cvs1.Source)
                {
                    foreach (var it in item)
                    {
                        it.OnPropertyChanged();
                    }
                }
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Unlike the bookmarks page, the parameter here is the viewer control itself, not an
            // object array.
            this.viewerControl = (ElledorViewerControl) e.Parameter;

            // The grouped list becomes the source, and the view's CollectionGroups, built from
            // that source, feed the zoomed-out view of the semantic zoom.
            this.cvs1.Source = ElledorExportData.GetGroupsByCategory();
            ((ListViewBase)this.semanticZoom.ZoomedOutView).ItemsSource = this.cvs1.View.CollectionGroups;
        }
        #endregion

        #region Methods
        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }
        #endregion

        #region Events
        void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        void ItemsGridItemClick(object sender, ItemClickEventArgs e)
        {
            var item = e.ClickedItem as ElledorExportItem;
            if (item == null) return;

            ElledorExportService service = null;
            // Each click creates a fresh service instance for the chosen format; Txt, Pptx, Html,
            // Word2007, Excel, ExcelXml, Excel2007, Csv, Dbf and Pdf are mapped.
            switch (item.Service.ExportFormat)
            {
                case ElledorExportFormat.Txt:
                    service = new ElledorTxtExportService();
                    break;

                case ElledorExportFormat.Pptx:
                    service = new ElledorPpt2007ExportService();
                    break;

                case ElledorExportFormat.Html:
					service = new ElledorHtmlExportService();
					break;

                case ElledorExportFormat.Word2007:
					service = new ElledorWord2007ExportService();
					break;

                case ElledorExportFormat.Excel:
					service = new ElledorExcelExportService();
					break;

                case ElledorExportFormat.ExcelXml:
					service = new ElledorExcelXmlExportService();
					break;

                case ElledorExportFormat.Excel2007:
					service = new ElledorExcel2007ExportService();
					break;

                case ElledorExportFormat.Csv:
					service = new ElledorCsvExportService();
					break;

                case ElledorExportFormat.Dbf:
					service = new ElledorDbfExportService();
					break;

                case ElledorExportFormat.Pdf:
					service = new ElledorPdfExportService();
		            break;

                // Image formats, like any format not listed, leave service null, so the page just
                // navigates back without exporting.
                case ElledorExportFormat.ImageTiff:
                case ElledorExportFormat.ImageBmp:
                case ElledorExportFormat.ImageGif:
                case ElledorExportFormat.ImagePng:
                case ElledorExportFormat.ImagePcx:
                case ElledorExportFormat.ImageSvg:
                case ElledorExportFormat.ImageSvgz:
                    break;
            }

            //Export
            if (service != null)
                service.Export(this.viewerControl.actualReport, this.viewerControl);
            else
                GoBack();
        }
        #endregion
    }
}
