/*
 * Hosts the ribbon's main (file) menu for a designer control, showing or hiding each entry
 * according to the main-menu options and filling its captions from localized text. The constructor
 * links the back button and the root menu to each other, passes the designer control to the "new"
 * submenu, then localizes and applies the visibility flags. RefreshRibbonMainMenu enables
 * report-dependent entries only while the designer has a report. Click handlers hand the stored
 * designer control to the shared main-menu actions or open separate option and language windows.
 */
namespace Stimulsoft.Report.Design.RT.Ribbon
{
    using Stimulsoft.Base;
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Base.RT.Extensions;
    using Stimulsoft.Controls;
    using Stimulsoft.Helper.RT.Localization;
    using Stimulsoft.Report;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using System;

    internal sealed partial class ElledorRibbonMainMenu2013Background : UserControl
    {
        /// <summary>
        /// Stays null when the control is built in design mode, because the constructor returns
        /// before assigning it; the handlers and RefreshRibbonMainMenu read it.
        /// </summary>
        private readonly ElledorDesignerControl designerControl;



        /// <summary>
        /// Инициализирует объект класса ElledorRibbonMainMenu2013Background.
        /// </summary>
        public ElledorRibbonMainMenu2013Background(ElledorDesignerControl designerControl)
        {
            this.InitializeComponent();
            // In the XAML designer only the generated components are created, so no wiring,
            // localization or option lookups run there.
            if (DesignMode.DesignModeEnabled) return;
            this.designerControl = designerControl;
            // The back button and the root menu each hold a reference to the other, so both
            // assignments are needed.
            this.backButton.ribbonMainMenu2013Control = this.RootMainMenu;
            this.RootMainMenu.backButton = this.backButton;
            this.MenuItem2010NewUserControl.DesignerControl = designerControl;

            this.Localize();

            // Each entry's visibility comes from its own option flag, so a hidden entry also takes
            // up no space in the menu.
            this.biGroupNew.Visibility = ElledorOptions.Designer.MainMenu.ShowGroupNew.ToVisibility();
            this.biReportOpen.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonOpenReport.ToVisibility();
            this.biReportSaveAs.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonSaveReportAs.ToVisibility();
            this.biReportSetup.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonReportSetup.ToVisibility();
            this.biClose.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonClose.ToVisibility();
            this.biOptions.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonOptions.ToVisibility();
            this.biExit.Visibility = ElledorOptions.Designer.MainMenu.ShowButtonExit.ToVisibility();

            //Hide separator line
            if ((!ElledorOptions.Designer.MainMenu.ShowButtonOptions && ElledorOptions.Designer.MainMenu.ShowButtonExit) ||
                (!ElledorOptions.Designer.MainMenu.ShowGroupNew && ElledorOptions.Designer.MainMenu.ShowButtonOpenReport &&
                ElledorOptions.Designer.MainMenu.ShowButtonSaveReportAs && ElledorOptions.Designer.MainMenu.ShowButtonReportSetup && !ElledorOptions.Designer.MainMenu.ShowButtonClose))
            {
                // For example, with ShowButtonOptions false and ShowButtonExit true, the first
                // condition holds and the separator collapses whatever the other flags are.
                this.separator1.Visibility = Visibility.Collapsed;
            }
        }

        public void Localize()
        {
            // The "new" submenu localizes its own entries before this menu sets its button
            // captions.
            this.MenuItem2010NewUserControl.Localize();
            this.biReportOpen.Content = ElledorLocalization.GetEx("MainMenu", "menuFileReportOpen", ElledorTextCleanMode.All);
            this.biGroupNew.Content = ElledorLocalization.GetEx("MainMenu", "menuFileNew", ElledorTextCleanMode.None);
            this.biReportSaveAs.Content = ElledorLocalization.GetEx("MainMenu", "menuFileReportSaveAs", ElledorTextCleanMode.All);
            this.biReportSetup.Content = ElledorLocalization.Get("FormReportSetup", "title", true);
            this.biClose.Content = ElledorLocalization.GetEx("MainMenu", "menuFileClose", ElledorTextCleanMode.None);
            this.biSelectUILanguage.Content = ElledorLocalization.Get("FormOptions", "SelectUILanguage", true);
            this.biOptions.Content = ElledorLocalization.GetEx("MainMenu", "menuToolsOptions", ElledorTextCleanMode.All);
            this.biExit.Content = ElledorLocalization.GetEx("MainMenu", "menuFileExit", ElledorTextCleanMode.None);
        }

        #region Methods
        
        /// <summary>
        /// Save As, Report Setup and Close need a loaded report, so they are disabled while Report
        /// is null and enabled otherwise.
        /// </summary>
        internal void RefreshRibbonMainMenu()
        {
            bool reportExists = this.designerControl.Report != null;
            this.biReportSaveAs.IsEnabled = reportExists;
            this.biReportSetup.IsEnabled = reportExists;
            this.biClose.IsEnabled = reportExists;
        }
        #endregion

        #region Handlers

        void biReportSetupClick(object sender, EventArgs e)
        {
            // Report setup opens as a separate page, and the designer control is passed as the
            // navigation parameter.
            designerControl.Navigate(typeof(Pages.ElledorReportSetupPage), designerControl);
        }

        async void biOpenReportClick(object sender, EventArgs e)
        {
            await ElledorActions.MainMenu.InvokeReportOpenAsync(this.designerControl);
        }

        async void biReportSaveAsButtonClick(object sender, EventArgs e)
        {
            await ElledorActions.MainMenu.InvokeReportSaveAsAsync(this.designerControl);
        }

        async void biCloseButtonClick(object sender, EventArgs e)
        {
            await ElledorActions.MainMenu.InvokeCloseAsync(this.designerControl);
        }

        void biSelectUILanguageClick(object sender, EventArgs e)
        {
            // Language selection needs no designer state, so this handler does not touch the
            // stored designer control.
            ElledorLocalizationsControl.Show();
        }

        void biOptionsButtonClick(object sender, EventArgs e)
        {
            ElledorGuiOptionsControl optionsForm = new ElledorGuiOptionsControl();
            optionsForm.Show();
        }

        void biExitButtonClick(object sender, EventArgs e)
        {
            // Exiting is handed to the designer control instead of being handled by the menu
            // itself.
            this.designerControl.InvokeExit();
        }
        #endregion
    }
}
