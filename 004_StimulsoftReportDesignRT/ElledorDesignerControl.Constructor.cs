/*
 * Builds the designer control. It loads the theme if the options ask for it, creates its info,
 * tooltip service and empty selection, then creates each service that runs a part of the designer
 * with the control passed in, and wires the panel, localization and Loaded events.
 */
namespace Stimulsoft.Report.Design.RT
{
    using Stimulsoft.Base.Localization;
    using Stimulsoft.Controls.RT;
    using Stimulsoft.Report.Design;
    using Stimulsoft.Report.Design.RT.Panels;
    using Stimulsoft.Report.Design.RT.QuickButtons;
    using Stimulsoft.Report.Design.RT.Tools;

    public sealed partial class ElledorDesignerControl
    {
        #region Constructor
        /// <summary>
        /// Makes the designer: its main menu (ribbon), its panels (pages, toolbox, dictionary, properties, preview),
        /// its tools, quick buttons and undo/redo. The designer shows its report (a new one when none is given) when
        /// it is loaded.
        /// </summary>
        public ElledorDesignerControl()
        {
            // Runs before InitializeComponent, so the theme is in place when the markup's controls
            // are created.
            if (Stimulsoft.Report.ElledorOptions.WinRT.AutomaticallyLoadThemeInApplication)
                Stimulsoft.Report.RT.Helpers.ElledorThemesHelper.LoadTheme();
            this.InitializeComponent();

            this.info = new ElledorDesignerInfo(null);
            this.tooltipService = new ElledorToolTipService();
            // Starts as an empty array, not null.
            this.SelectedObjects = new object[0];

            this.MainMenuPanelService = new ElledorMainMenuPanelService(this);
            this.SelectToolService = new ElledorSelectToolService(this);
            this.CreateToolService = new ElledorCreateToolService(this);
            this.PagesPanelService = new ElledorPagesPanelService(this);
            this.ToolboxPanelService = new ElledorToolboxPanelService(this);
            this.PropertiesPanelService = new ElledorPropertiesPanelService(this);
            this.DictionaryPanelService = new ElledorDictionaryPanelService(this);
            this.PreviewService = new ElledorPreviewService(this);
            this.UndoRedo = new ElledorUndoRedoService(this);
            this.QuickButtonsService = new ElledorQuickButtonsService(this);
            // The select tool is the tool in use at start, so it must be created above this line.
            this.CurrentTool = this.SelectToolService;

            this.rightFlowPanel.CheckedOpenState += this.RightFlowPanelCheckedOpenState;
            this.additionFlowPanel.HidePanel += this.AdditionFlowPanelHidePanel;
            this.additionFlowPanel.ShowPanel += this.AdditionFlowPanelShowPanel;
            // This is a static event, so it keeps a reference to this control for as long as the
            // handler stays subscribed.
            ElledorLocalization.LocalizationChanged += this.ThisLocalizationChanged;
            this.Loaded += this.ThisLoaded;

            // Localize runs last, once the panels and services exist.
            this.Localize();
        }
        #endregion
    }
}
