using System;
using System.Linq;
using Windows.UI;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.ViewManagement;
using System.Threading.Tasks;
using Stimulsoft.Base.Localization;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Report;
using Stimulsoft.Report.RT.Exceptions;

namespace Stimulsoft.Report.Design.RT
{
    internal static class ElledorReportOpenDialog
    {
        #region Methods
        public static async Task OpenReportTask(ElledorDesignerControl designer)
        {
#if WinRT
            if (ApplicationView.Value == ApplicationViewState.Snapped) return;

            if (designer.Report != null && designer.Report.IsModified)
            {
                var result = await ElledorMessageBox.ShowAsync(string.Format(ElledorLocalization.Get("Questions", "qnSaveChanges"), designer.Report.ReportFile), ElledorLocalization.Get("FormDesigner", "title"), ElledorMessageBoxButton.YesNoCancel);
                if (result == ElledorMessageBoxResult.Yes)
                {
                    var saveResult = await ElledorActions.MainMenu.InvokeReportSaveAsAsync(designer);
                    if (saveResult)
                    {
                        var dialogResult = await ElledorMessageBox.ShowAsync("Do you want to continue opening a report?", ElledorLocalization.Get("FormDesigner", "title"), ElledorMessageBoxButton.YesNo);
                        if (dialogResult == ElledorMessageBoxResult.Yes) await OpenAsync(designer);
                    }
                }
                else if (result == ElledorMessageBoxResult.No)
                {
                    await OpenAsync(designer);
                }
            }
            else
            {
                await OpenAsync(designer);
            }
#endif
        }

        private static async Task OpenAsync(ElledorDesignerControl designer)
        {
#if WinRT
            bool loaded = false;
            try
            {
                if (designer != null && designer.UndoRedo != null) designer.UndoRedo.Clear();

                var fileOpenPicker = new FileOpenPicker();

                fileOpenPicker.FileTypeFilter.Add(".mrt");
                fileOpenPicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;

                var storageFile = await fileOpenPicker.PickSingleFileAsync();
                if (storageFile != null)
                {
                    var report = new ElledorReport();
                    await report.LoadAsync(storageFile);

                    loaded = true;
                    designer.Report = report;
                    designer.Report.CurrentPage = 0;
                    report.Pages.SortByPriority();
                    report.ApplyStyles();
                    if (designer.UndoRedo != null) designer.UndoRedo.Clear();
                    report.ResetSelection();
                    report.Pages[0].Select();

                    report.ReportFile = storageFile.Name;
                }
            }
            catch (Exception e)
            {
                ElledorExceptionProvider.Show(e);
            }

            if (loaded) ElledorOptions.Engine.GlobalEvents.InvokeLoadedReportInDesigner(designer);
#endif
        }
        #endregion
    }
}
