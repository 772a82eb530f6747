/*
 * Asks whether to save a modified designer report, and may start a save-as through the main menu
 * action. It returns true when changes stay unsaved: after Cancel, when the save-as returns false,
 * or when the designer's skip flag is set. It returns false for a missing or unmodified report, a
 * No answer, or a completed save.
 */
using System;
using Windows.UI;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.ViewManagement;
using System.Threading.Tasks;
using Stimulsoft.Base.Localization;
using Stimulsoft.Helper.RT.MessageBox;
using Stimulsoft.Report;

namespace Stimulsoft.Report.Design.RT
{
    internal static class ElledorTestReportSave
    {
        #region Methods.SaveReport
        public static async Task<bool> StartAsync(ElledorDesignerControl designer)
        {
            bool result = true;

            if (designer != null && designer.Report != null && designer.Report.IsModified)
            {
                if (!designer.dontAskSaveReportInDesigner)
                {
                    // When this option is true, the prompt is skipped and the save-as starts at
                    // once.
                    bool doSave = ElledorOptions.Designer.DontAskSaveReport;
                    if (!doSave)
                    {
                        var rresult = await ElledorMessageBox.ShowAsync(string.Format(ElledorLocalization.Get("Questions", "qnSaveChanges"), designer.Report.ReportFile), 
                            ElledorLocalization.Get("FormDesigner", "title"), ElledorMessageBoxButton.YesNoCancel);

                        if (rresult == ElledorMessageBoxResult.Yes) doSave = true;
                        else if (rresult == ElledorMessageBoxResult.No) result = false;
                    }

                    if (doSave)
                    {
                        var rdresult = await ElledorActions.MainMenu.InvokeReportSaveAsAsync(designer);
                        // The save result is inverted, so a completed save gives false and true
                        // means the changes are still unsaved.
                        result = !rdresult;
                    }
                }
            }
            else result = false;
            
            return result;
        }
        #endregion
    }
}
