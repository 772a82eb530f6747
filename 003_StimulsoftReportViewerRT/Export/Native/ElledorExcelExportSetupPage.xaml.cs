using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.RT.Exceptions;
using Stimulsoft.Report.RT.HelpOnline;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Controls.RT;

namespace Stimulsoft.Report.Viewer.RT.Export.Native
{
    internal sealed class ElledorExcelExportSetupPage : ElledorPageBase, IComponentConnector
    {
        #region Properties
        private float Resolution
        {
            get
            {
                return float.Parse((string)comboBoxImageResolution.SelectedItem);
            }
        }

        private float ImageQuality
        {
            get
            {
                return (float)(sliderImageQuality.Value / 100);
            }
        }
        #endregion

        #region Methods
        public ElledorExcelExportSetupPage()
        {
            this.InitializeComponent();
            if (!DesignMode.DesignModeEnabled)
            {
                this.Name = "ExcelExportSetupPage";
                this.headerControl = new ElledorPageHeader(this);
                this.headerControl.BackButton.Click += this.BackButtonClick;
                this.gridRoot.Children.Insert(0, headerControl);
                this.Localize();
                this.comboBoxImageResolution.ItemsSource = new string[] { "10", "25", "50", "75", "100", "200", "300", "400", "500" };
                this.comboBoxImageResolution.SelectedIndex = ElledorSettings.GetInt(this.Name, "ImageResolution", 4);
                this.checkBoxOpenAfterExport.IsOn = ElledorSettings.GetBool(this.Name, "OpenAfterExport", false);
                this.sliderImageQuality.Value = ElledorSettings.GetInt(this.Name, "ImageQuality", 75);
                this.checkBoxExportDataOnly.IsOn = ElledorSettings.GetBool(this.Name, "ExportDataOnly", false);
                this.checkBoxUseOnePageHeaderAndFooter.IsOn = ElledorSettings.GetBool(this.Name, "UseOnePageHeaderAndFooter", false);
                this.checkBoxExportEachPageToSheet.IsOn = ElledorSettings.GetBool(this.Name, "ExportEachPageToSheet", false);
                this.checkBoxExportPageBreaks.IsOn = ElledorSettings.GetBool(this.Name, "ExportPageBreaks", false);
            }
        }

        private void SaveSettings()
        {
            ElledorSettings.Set(this.Name, "OpenAfterExport", this.checkBoxOpenAfterExport.IsOn);
            ElledorSettings.Set(this.Name, "ImageResolution", this.comboBoxImageResolution.SelectedIndex);
            ElledorSettings.Set(this.Name, "ImageQuality", (int)this.sliderImageQuality.Value);
            ElledorSettings.Set(this.Name, "ExportDataOnly", this.checkBoxExportDataOnly.IsOn);
            ElledorSettings.Set(this.Name, "UseOnePageHeaderAndFooter", this.checkBoxUseOnePageHeaderAndFooter.IsOn);
            ElledorSettings.Set(this.Name, "ExportEachPageToSheet", this.checkBoxExportEachPageToSheet.IsOn);
            ElledorSettings.Set(this.Name, "ExportPageBreaks", this.checkBoxExportPageBreaks.IsOn);
        }

        protected override void Localize()
        {
            this.headerControl.Title = ElledorLocalization.Get("Export", "title");
            this.checkBoxExportDataOnly.Header = ElledorLocalization.Get("Export", "ExportDataOnly");
            this.checkBoxExportDataOnly.OnContent = ElledorLocalization.Get("FormFormatEditor", "nameOn");
            this.checkBoxExportDataOnly.OffContent = ElledorLocalization.Get("FormFormatEditor", "nameOff");
            this.checkBoxUseOnePageHeaderAndFooter.Header = ElledorLocalization.Get("Export", "UseOnePageHeaderAndFooter");
            this.checkBoxUseOnePageHeaderAndFooter.OnContent = this.checkBoxExportDataOnly.OnContent;
            this.checkBoxUseOnePageHeaderAndFooter.OffContent = this.checkBoxExportDataOnly.OffContent;
            this.checkBoxExportEachPageToSheet.Header = ElledorLocalization.Get("Export", "ExportEachPageToSheet");
            this.checkBoxExportEachPageToSheet.OnContent = this.checkBoxExportDataOnly.OnContent;
            this.checkBoxExportEachPageToSheet.OffContent = this.checkBoxExportDataOnly.OffContent;
            this.checkBoxExportPageBreaks.Header = ElledorLocalization.Get("Export", "ExportPageBreaks");
            this.checkBoxExportPageBreaks.OnContent = this.checkBoxExportDataOnly.OnContent;
            this.checkBoxExportPageBreaks.OffContent = this.checkBoxExportDataOnly.OffContent;
            this.checkBoxOpenAfterExport.Header = ElledorLocalization.GetEx("Export", "OpenAfterExport");
            this.checkBoxOpenAfterExport.OnContent = this.checkBoxExportDataOnly.OnContent;
            this.checkBoxOpenAfterExport.OffContent = this.checkBoxExportDataOnly.OffContent;
            this.expanderExportSettings.Text = ElledorLocalization.Get("Export", "Settings");
            this.groupBoxImageQuality.Text = ElledorLocalization.Get("Export", "ImageQuality");
            this.labelImageResolution.Text = ElledorLocalization.Get("Export", "ImageResolution");
            AutomationProperties.SetName(this.buttonHelp, ElledorLocalization.Get("Buttons", "Help"));
            AutomationProperties.SetName(this.buttonExport, ElledorLocalization.Get("Buttons", "Export"));
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var parameters = (object[])e.Parameter;
            this.viewerControl = (ElledorViewerControl)parameters[0];
            this.exportService = (ElledorExportService)parameters[1];
            this.report = (ElledorReport)parameters[2];
            this.pagesRange.CurrentPage = this.report.CurrentPrintPage;
        }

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

        protected override void GoBack()
        {
            this.viewerControl.rootFrame.GoBack();
        }

        private async void buttonHelpClick(object sender, RoutedEventArgs e)
        {
            string url = this.exportService is ElledorExcel2007ExportService ? @"user-manual/exports_spreadsheets_excel2007_2010.htm" : @"user-manual/exports_spreadsheets_excel.htm";
            await ElledorHelpProvider.ShowHelpViewerAsync(url);
        }

        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private async void ButtonExportClick(object sender, RoutedEventArgs e)
        {
            StorageFile file = await this.exportService.GetFileStream(this.report.ReportName);
            if (file != null)
            {
                this.viewerControl.ShowProgressBar(null);
                try
                {
                    if (this.exportService is ElledorExcelExportService)
                    {
                        var excelSettings = new ElledorExcelExportSettings()
                        {
                            PageRange = this.pagesRange.GetPagesRange(),
                            UseOnePageHeaderAndFooter = this.checkBoxUseOnePageHeaderAndFooter.IsOn,
                            ExportDataOnly = this.checkBoxExportDataOnly.IsOn,
                            ExportEachPageToSheet = this.checkBoxExportEachPageToSheet.IsOn,
                            ExportPageBreaks = this.checkBoxExportPageBreaks.IsOn,
                            ImageResolution = this.Resolution,
                            ImageQuality = this.ImageQuality,
                            OpenAfterExport = this.checkBoxOpenAfterExport.IsOn,
                        };
                        await (this.exportService as ElledorExcelExportService).ExportExcelAsync(this.report, file, excelSettings);
                    }
                    else if (this.exportService is ElledorExcel2007ExportService)
                    {
                        var excel2007Settings = new ElledorExcel2007ExportSettings()
                        {
                            PageRange = this.pagesRange.GetPagesRange(),
                            UseOnePageHeaderAndFooter = this.checkBoxUseOnePageHeaderAndFooter.IsOn,
                            ExportDataOnly = this.checkBoxExportDataOnly.IsOn,
                            ExportEachPageToSheet = this.checkBoxExportEachPageToSheet.IsOn,
                            ExportPageBreaks = this.checkBoxExportPageBreaks.IsOn,
                            ImageResolution = this.Resolution,
                            ImageQuality = this.ImageQuality,
                            OpenAfterExport = this.checkBoxOpenAfterExport.IsOn,
                        };
                        await (this.exportService as ElledorExcel2007ExportService).ExportExcelAsync(this.report, file, excel2007Settings);
                    }
                }
                catch (Exception ex)
                {
                    ElledorExceptionProvider.Show(ex);
                    return;
                }
                finally
                {
                    this.viewerControl.HideProgressBar();
                }
                this.SaveSettings();
                this.GoBack();
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("ms-appx:///Stimulsoft.Report.Viewer.RT/Export/Native/ElledorExcelExportSetupPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);

            this.appBar = (ElledorAppBar)this.FindName("appBar");
            this.buttonExport = (ElledorAppBarButton)this.FindName("buttonExport");
            this.buttonHelp = (ElledorAppBarButton)this.FindName("buttonHelp");
            this.gridRoot = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("gridRoot");
            this.scrollViewer = (global::Windows.UI.Xaml.Controls.ScrollViewer)this.FindName("scrollViewer");
            this.pagesRange = (ElledorPagesRangeControl)this.FindName("pagesRange");
            this.expanderExportSettings = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("expanderExportSettings");
            this.groupBoxImageQuality = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("groupBoxImageQuality");
            this.checkBoxOpenAfterExport = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("checkBoxOpenAfterExport");
            this.checkBoxExportEachPageToSheet = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("checkBoxExportEachPageToSheet");
            this.checkBoxExportPageBreaks = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("checkBoxExportPageBreaks");
            this.checkBoxExportDataOnly = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("checkBoxExportDataOnly");
            this.checkBoxUseOnePageHeaderAndFooter = (global::Windows.UI.Xaml.Controls.ToggleSwitch)this.FindName("checkBoxUseOnePageHeaderAndFooter");
            this.sliderImageQuality = (ElledorSlider)this.FindName("sliderImageQuality");
            this.labelImageResolution = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("labelImageResolution");
            this.comboBoxImageResolution = (ElledorComboBox)this.FindName("comboBoxImageResolution");
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    (target as global::Windows.UI.Xaml.Controls.Primitives.ButtonBase).Click += this.ButtonExportClick;
                    break;
                case 2:
                    (target as global::Windows.UI.Xaml.Controls.Primitives.ButtonBase).Click += this.buttonHelpClick;
                    break;
            }
            this._contentLoaded = true;
        }
        #endregion

        #region Fields
        readonly ElledorPageHeader headerControl;
        ElledorViewerControl viewerControl;
        ElledorExportService exportService;
        ElledorReport report;

        #pragma warning disable 649
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorAppBar appBar;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorAppBarButton buttonExport;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorAppBarButton buttonHelp;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid gridRoot;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ScrollViewer scrollViewer;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorPagesRangeControl pagesRange;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock expanderExportSettings;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock groupBoxImageQuality;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch checkBoxOpenAfterExport;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch checkBoxExportEachPageToSheet;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch checkBoxExportPageBreaks;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch checkBoxExportDataOnly;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ToggleSwitch checkBoxUseOnePageHeaderAndFooter;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorSlider sliderImageQuality;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock labelImageResolution;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ElledorComboBox comboBoxImageResolution;
        [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;
        #pragma warning restore 649
        #endregion
    }
}
