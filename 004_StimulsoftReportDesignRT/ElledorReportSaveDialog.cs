using System;
using System.Collections.Generic;
using Windows.UI;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.ViewManagement;
using System.Threading.Tasks;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.RT.Exceptions;

namespace Stimulsoft.Report.Design.RT
{
    internal static class ElledorReportSaveDialog
    {
        #region Methods.SaveReport
        public static async Task<bool> SaveReportAsync(ElledorDesignerControl designer, bool isSaveAs = false)
        {
            bool result = false;

#if WinRT
            if (ApplicationView.Value == ApplicationViewState.Snapped) return false;

            var report = designer.Report;
            bool isSaved = false;

            try
            {
                var customRouting = ElledorOptions.Engine.GlobalEvents.InvokeSavingReportInDesigner(designer, isSaveAs);

                if (!customRouting)
                {

                    var fileSavePicker = new FileSavePicker();

                    fileSavePicker.FileTypeChoices.Add(ElledorLocalization.Get("FileFilters", "ReportFiles"), new List<string> { ".mrt" });
                    fileSavePicker.SuggestedFileName = !string.IsNullOrEmpty(report.ReportName) ? report.ReportName : report.ReportAlias;
                    fileSavePicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;

                    var storageFile = await fileSavePicker.PickSaveFileAsync();
                    if (storageFile != null)
                    {
                        await report.SaveAsync(storageFile);

                        isSaved = true;
                        report.IsModified = false;
                    }
                }
                else
                {
                    isSaved = true;
                }
            }
            catch (Exception exc)
            {
                isSaved = false;
                ElledorExceptionProvider.Show(exc);
            }

            if (isSaved) ElledorOptions.Engine.GlobalEvents.InvokeSavedReportInDesigner(designer);

            result = isSaved;
#endif
            return result;
        }
        #endregion
    }
}
