/*
 * Hosts a report designer: it owns one report, a set of panel services and a root frame that
 * displays ElledorDesignerPage with this control as its navigation parameter. Assigning Report
 * releases the previous report, attaches the new one, seeds the selection with its first page and
 * calls Refresh. Refresh rebuilds the cached component collections from the current page and
 * passes the selection to the properties panel, ribbon and quick buttons. Once the control has
 * loaded, ApplyNewReport navigates the frame again. The right-hand panels, the extra panel and the
 * lock overlays are switched through visibility, and two lock paths share one field that remembers
 * whether the top app bar was open.
 */
namespace Stimulsoft.Report.Design.RT
{
    using Stimulsoft.Controls.RT;
    using Stimulsoft.Controls.RT.Controls;
    using Stimulsoft.Controls.RT.Helpers;
    using Stimulsoft.Helper.RT.SettingsPane;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Report.Design.RT.Controls;
    using Stimulsoft.Report.Design.RT.Helpers;
    using Stimulsoft.Report.Design.RT.Panels;
    using Stimulsoft.Report.Design.RT.QuickButtons;
    using Stimulsoft.Report.Design.RT.Tools;
    using Stimulsoft.Report.Design.RT.Visuals;
    using Stimulsoft.Report.Dictionary;
    using System;
    using System.Collections;
    using System.Threading.Tasks;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class ElledorDesignerControl : UserControl, IElledorDesignerBase, IDisposable
    {
        /// <summary>
        /// Set by ThisLoaded. Until it is true the Report setter refreshes but does not navigate,
        /// and ThisLoaded applies the report that was assigned before loading.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Written by LockDesignerControl and ShowBlock and read back by UnlockDesignerControl and
        /// HideBlock. It holds one value only, so a second lock before an unlock records false,
        /// because the first lock already closed the bar.
        /// </summary>
        private bool lastTopAppBarIsOpen;
        private ElledorDesignerInfo info;
        /// <summary>
        /// Cache flag for UseAliases, so the settings store is read at most once unless the setter
        /// runs first.
        /// </summary>
        private bool useAliasesLoaded;
        private bool useAliases;
        /// <summary>
        /// The four collections below are rebuilt by Refresh. Before being replaced they are
        /// cleared in place, so any code still holding the old instances sees them empty.
        /// </summary>
        private ElledorComponentsCollection componentsOnReport;
        private ElledorComponentsCollection componentsOnPage;
        private ElledorComponentsCollection selectedTextComponentsOnPage;
        private ElledorComponentsCollection selectedComponentsOnPage;
        private ElledorReport report;
        /// <summary>
        /// Cleared on every Refresh that is not locked.
        /// </summary>
        private readonly ElledorHashtable textAliasesHash = new ElledorHashtable();
        /// <summary>
        /// Refresh passes this array to the properties panel. SelectedObject reads only element 0.
        /// </summary>
        internal object[] SelectedObjects;
        internal ElledorToolTipService tooltipService;
        /// <summary>
        /// When true, Refresh hides the quick buttons panel instead of showing it.
        /// </summary>
        internal bool LockUpdateQuickButtonsPanel;
        internal bool dontAskSaveReportInDesigner;
        internal ElledorDesignerPage CurrentDesignerPage;
        internal readonly ElledorBaseStyle CurrentStyle = new ElledorBaseStyle();
        internal ElledorPageViewControl CurrentPageViewControl;
        internal ElledorToolService CurrentTool;
        internal readonly ElledorSelectToolService SelectToolService;
        internal readonly ElledorCreateToolService CreateToolService;
        internal readonly ElledorToolboxPanelService ToolboxPanelService;
        internal readonly ElledorPagesPanelService PagesPanelService;
        internal readonly ElledorPreviewService PreviewService;
        internal readonly ElledorQuickButtonsService QuickButtonsService;
        internal readonly ElledorUndoRedoService UndoRedo;
        internal readonly ElledorMainMenuPanelService MainMenuPanelService;
        internal readonly ElledorDictionaryPanelService DictionaryPanelService;
        internal readonly ElledorPropertiesPanelService PropertiesPanelService;
        /// <summary>
        /// When true, AddSelectedToPropertyGrid leaves SelectedObjects unchanged.
        /// </summary>
        internal bool LockAddSelectedToPropertyGrid;
        /// <summary>
        /// When true, Refresh returns at once and the cached collections keep their old contents.
        /// </summary>
        internal bool LockRefreshDesigner;

        /// <summary>
        /// When set, these restrictions replace the report dictionary's own restrictions in the
        /// RestrictionsIsAllow methods.
        /// </summary>
        public ElledorDictionaryRestrictions Restrictions = null;

        /// <summary>
        /// Does nothing without a report. An undo snapshot is taken only when the undo service is
        /// enabled, but the report is marked modified in every case.
        /// </summary>
        public async Task UndoRedoSaveAsync(bool onlyCurrentPage = false)
        {
            if (this.report == null) return;
            if (this.UndoRedo.ServiceEnabled)
            {
                await this.UndoRedo.SaveAsync(this.report, onlyCurrentPage);
            }
            this.report.IsModified = true;
        }

        /// <summary>
        /// Requires a report whose current page is an ElledorPage. When nothing is selected the
        /// page itself is added, so the result holds at least one item.
        /// </summary>
        public ElledorComponentsCollection GetSelected()
        {
            ElledorPage currentPage = this.report.GetCurrentPage() as ElledorPage;
            ElledorComponentsCollection selectedComponents = currentPage.GetSelectedComponents();
            if (selectedComponents.Count == 0) selectedComponents.Add(currentPage);
            return selectedComponents;
        }

        private void ThisLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes first, so this setup runs once even if the control is loaded again.
            this.Loaded -= this.ThisLoaded;
            this.CurrentTool = this.SelectToolService;
            this.isInit = true;
            // Makes sure the designer page always has a report to display. The field is set
            // directly, so none of the Report setter's wiring runs here.
            if (this.report == null) this.report = new ElledorReport();
            if (this.report != null) this.ApplyNewReport();
        }

        private void RightFlowPanelSelectionChanged(TabControl sender, TabItem item)
        {
            // Each right-panel tab carries its ElledorRightPanelService in Tag. The cast throws if
            // a tab carries anything else.
            if (item != null) ((ElledorRightPanelService) item.Tag).OnActivate();
        }

        private void RightFlowPanelTabControlUnselectionChanged(TabControl sender, TabItem item)
        {
            if (item != null) ((ElledorRightPanelService) item.Tag).OnDeactivate();
        }

        internal void Navigate(Type type, object parameter)
        {
            this.rootFrame.Navigate(type, parameter);
        }

        internal void GoBack()
        {
            this.rootFrame.GoBack();
        }

        /// <summary>
        /// Every frame page must be a Page, because the cast is unchecked. Handlers are attached to
        /// each navigated page's bottom app bar so the panel margins follow it, and the margins are
        /// also updated once right away.
        /// </summary>
        private void RootFrameNavigated(object sender, NavigationEventArgs e)
        {
            Page content = (Page)e.Content;
            if (content.BottomAppBar != null)
            {
                AppBar bottomAppBar = content.BottomAppBar;
                bottomAppBar.Opened += this.RootFrameBottomAppBarOpenedClosed;
                bottomAppBar = content.BottomAppBar;
                bottomAppBar.Closed += this.RootFrameBottomAppBarOpenedClosed;
            }
            this.UpdateFlowRightPanelSize();
        }

        /// <summary>
        /// Records the tab visibilities, resize button, panel visibility and width, dictionary
        /// build type and selected tab, so LoadRightPanelState can restore them after a temporary
        /// panel layout.
        /// </summary>
        internal ElledorDesignerRightPanelState SaveRightPanelState()
        {
            return new ElledorDesignerRightPanelState(this.DictionaryPanelService.tabItem.Visibility, this.PropertiesPanelService.tabItem.Visibility, this.rightFlowPanel.ShowResizeButton, this.rightFlowPanel.Visibility, this.rightFlowPanel.NormalPanelWidth, this.DictionaryPanelService.BuildType, this.RightFlowPanelTabControl.SelectedIndex);
        }

        internal void LoadRightPanelState(ElledorDesignerRightPanelState state)
        {
            this.DictionaryPanelService.tabItem.Visibility = state.ShowDictionaryPanel;
            this.PropertiesPanelService.tabItem.Visibility = state.ShowPropertiesPanel;
            this.rightFlowPanel.ShowResizeButton = state.ShowResizeButton;
            this.rightFlowPanel.NormalPanelWidth = state.NormalPanelWidth;
            this.RightFlowPanelTabControl.SelectedIndex = state.SelectedIndex;
            // Rebuilding the dictionary tree is skipped when the build type has not changed.
            if (this.DictionaryPanelService.BuildType != state.BuildType)
            {
                this.DictionaryPanelService.BuildType = state.BuildType;
                this.DictionaryPanelService.BuildRootDictionary();
            }
            // Visibility is restored last, after the panel's contents have been configured.
            this.rightFlowPanel.Visibility = state.RightFlowPanelVisibility;
        }

        /// <summary>
        /// Properties tab only. Like the other two Show methods, it ends by fixing the normal width
        /// at 500, resetting Width to 0, hiding the resize button and calling Show.
        /// </summary>
        internal void ShowPropertiesFlowPanel()
        {
            this.DictionaryPanelService.tabItem.Visibility = Visibility.Collapsed;
            this.PropertiesPanelService.tabItem.Visibility = Visibility.Visible;
            this.PropertiesPanelService.Init();
            this.RightFlowPanelTabControl.SelectedIndex = 0;
            this.rightFlowPanel.NormalPanelWidth = 500.0;
            this.rightFlowPanel.Width = 0.0;
            this.rightFlowPanel.ShowResizeButton = Visibility.Collapsed;
            this.rightFlowPanel.Visibility = Visibility.Visible;
            this.rightFlowPanel.Show();
        }

        /// <summary>
        /// The caller chooses the active tab through selectedIndex. The extra dictionary button is
        /// always hidden here.
        /// </summary>
        internal void ShowDictionaryAndPropertiesPanel(int selectedIndex)
        {
            this.DictionaryPanelService.tabItem.Visibility = Visibility.Visible;
            this.PropertiesPanelService.tabItem.Visibility = Visibility.Visible;
            this.DictionaryPanelService.Init();
            this.DictionaryPanelService.AdditionalPanelButton.Visibility = Visibility.Collapsed;
            this.RightFlowPanelTabControl.SelectedIndex = selectedIndex;
            this.rightFlowPanel.NormalPanelWidth = 500.0;
            this.rightFlowPanel.Width = 0.0;
            this.rightFlowPanel.ShowResizeButton = Visibility.Collapsed;
            this.rightFlowPanel.Visibility = Visibility.Visible;
            this.rightFlowPanel.Show();
        }

        /// <summary>
        /// Dictionary tab only. Format building is turned on here and off again in
        /// HideRootFlowPanel.
        /// </summary>
        internal void ShowDictionaryFlowPanel(ElledorDictionaryPanelService.DictBuildType buildType, Visibility additionalButtonsPanelVisibility)
        {
            this.DictionaryPanelService.tabItem.Visibility = Visibility.Visible;
            this.PropertiesPanelService.tabItem.Visibility = Visibility.Collapsed;
            this.DictionaryPanelService.Init();
            this.DictionaryPanelService.AdditionalPanelButton.Visibility = additionalButtonsPanelVisibility;
            this.DictionaryPanelService.CanBuildFormats = true;
            this.DictionaryPanelService.BuildType = buildType;
            this.RightFlowPanelTabControl.SelectedIndex = 1;
            // The root dictionary is rebuilt only for a restricted build type. All is the default
            // that HideRootFlowPanel restores.
            if (buildType != ElledorDictionaryPanelService.DictBuildType.All)
            {
                this.DictionaryPanelService.BuildRootDictionary();
            }
            this.rightFlowPanel.NormalPanelWidth = 500.0;
            this.rightFlowPanel.Width = 0.0;
            this.rightFlowPanel.ShowResizeButton = Visibility.Collapsed;
            this.rightFlowPanel.Visibility = Visibility.Visible;
            this.rightFlowPanel.Show();
        }

        /// <summary>
        /// Returns the right panel to its default docked settings: both tabs hidden, build type
        /// All, resize button visible and normal width 330.
        /// </summary>
        internal void HideRootFlowPanel()
        {
            this.DictionaryPanelService.tabItem.Visibility = Visibility.Collapsed;
            this.PropertiesPanelService.tabItem.Visibility = Visibility.Collapsed;
            this.DictionaryPanelService.AdditionalPanelButton.Visibility = Visibility.Collapsed;
            this.DictionaryPanelService.CanBuildFormats = false;
            this.DictionaryPanelService.BuildType = ElledorDictionaryPanelService.DictBuildType.All;
            this.rightFlowPanel.Visibility = Visibility.Collapsed;
            this.rightFlowPanel.ShowResizeButton = Visibility.Visible;
            this.rightFlowPanel.NormalPanelWidth = 330.0;
        }

        /// <summary>
        /// The right panel is hidden while the extra panel is shown, and any earlier error message
        /// is cleared. With lockScreen, the overlay fades in and the top app bar is disabled.
        /// </summary>
        internal void ShowAdditionalRightPanel(FrameworkElement control, bool lockScreen = true)
        {
            this.rightFlowPanel.Visibility = Visibility.Collapsed;
            this.additionFlowPanel.ErrorMessageVisibility = Visibility.Collapsed;
            this.additionFlowPanel.Show(control);
            if (lockScreen) this.ShowBlock();
            this.UpdateFlowRightPanelSize();
        }

        /// <summary>
        /// The right panel becomes Visible whatever its visibility was before the extra panel
        /// opened.
        /// </summary>
        internal void HideAdditionalRightPanel(bool useAnimation, bool lockScreen = true)
        {
            this.additionFlowPanel.Hide(useAnimation);
            if (lockScreen) this.HideBlock();
            this.rightFlowPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Shows the message on the extra panel, which is already open. ShowAdditionalRightPanel
        /// hides it again the next time.
        /// </summary>
        internal void ShowMessageOnAdditionalRightPanel(string message)
        {
            this.additionFlowPanel.ErrorMessage = message;
            this.additionFlowPanel.ErrorMessageVisibility = Visibility.Visible;
        }

        internal void LockSpecialDesignerControl(string message)
        {
            // The message is set before the overlay becomes visible.
            this.specialLockedControl.Show(message);
            this.specialLockedControl.Visibility = Visibility.Visible;
        }

        internal void UnlockSpecialDesignerControl()
        {
            this.specialLockedControl.Visibility = Visibility.Collapsed;
            // The label text is emptied so the next lock does not show an old message.
            this.specialLockedControl.labelMessage.Text = string.Empty;
        }

        /// <summary>
        /// Closes and disables the top app bar and hides the right panel, but does not show
        /// lockedControl.
        /// </summary>
        internal void LockDesignerControl()
        {
            this.lastTopAppBarIsOpen = this.MainMenuPanelService.topAppBar.IsOpen;
            this.MainMenuPanelService.topAppBar.IsOpen = false;
            this.MainMenuPanelService.topAppBar.IsEnabled = false;
            this.rightFlowPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Also hides lockedControl and clears the properties panel's selected object, which
        /// LockDesignerControl did not touch.
        /// </summary>
        internal void UnlockDesignerControl()
        {
            this.lockedControl.Visibility = Visibility.Collapsed;
            this.MainMenuPanelService.topAppBar.IsEnabled = true;
            this.MainMenuPanelService.topAppBar.IsOpen = this.lastTopAppBarIsOpen;
            this.PropertiesPanelService.SelectedObject = null;
            this.rightFlowPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Fades the overlay's opacity to 1 over 400 ms with a circle ease-out, starting from its
        /// current opacity.
        /// </summary>
        private void ShowBlock()
        {
            this.lastTopAppBarIsOpen = this.MainMenuPanelService.topAppBar.IsOpen;
            this.MainMenuPanelService.topAppBar.IsOpen = false;
            this.MainMenuPanelService.topAppBar.IsEnabled = false;
            this.lockedControl.Visibility = Visibility.Visible;
            DoubleAnimation timeline = new DoubleAnimation
            {
                To = new double?(1.0),
                Duration = TimeSpan.FromMilliseconds(400.0),
                BeginTime = new TimeSpan?(TimeSpan.Zero),
                EasingFunction = new CircleEase
                {
                    EasingMode = EasingMode.EaseOut
                }
            };
            Storyboard.SetTarget(timeline, this.lockedControl);
            Storyboard.SetTargetProperty(timeline, "Opacity");
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(timeline);
            storyboard.Begin();
        }

        private void HideBlock()
        {
            // With the storyboard's default end behaviour, opacity stays at 0 afterwards, so the
            // next ShowBlock fades in from 0.
            DoubleAnimation timeline = new DoubleAnimation
            {
                To = new double?(0.0),
                Duration = TimeSpan.FromMilliseconds(400.0),
                BeginTime = new TimeSpan?(TimeSpan.Zero),
                EasingFunction = new CircleEase
                {
                    EasingMode = EasingMode.EaseOut
                }
            };
            Storyboard.SetTarget(timeline, this.lockedControl);
            Storyboard.SetTargetProperty(timeline, "Opacity");
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(timeline);
            storyboard.Begin();
            // The overlay is collapsed in the same call that starts the fade, without waiting for
            // the storyboard to finish.
            this.lockedControl.Visibility = Visibility.Collapsed;
            this.MainMenuPanelService.topAppBar.IsEnabled = true;
            this.MainMenuPanelService.topAppBar.IsOpen = this.lastTopAppBarIsOpen;
        }

        private void RootFrameBottomAppBarOpenedClosed(object sender, object e)
        {
            this.UpdateFlowRightPanelSize();
        }

        private void UpdateFlowRightPanelSize()
        {
            Page content = (Page)this.rootFrame.Content;
            // The bottom margin is 80 when the current page has an open bottom app bar and 0
            // otherwise. For example, an open bar gives Thickness(0, 0, 0, 80) for all three
            // right-side panels.
            double num = (content.BottomAppBar == null) || !content.BottomAppBar.IsOpen ? 0.0 : 80.0;
            Thickness thickness = new Thickness(0.0, 0.0, 0.0, num);
            this.additionFlowPanel.Margin = thickness;
            this.rightFlowPanel.Margin = thickness;
            this.specialLockedControl.Margin = thickness;
        }

        public void Localize()
        {
            // Tooltips are cleaned first, then each service localizes its own UI and the ribbon
            // tabs are updated.
            this.tooltipService.Clean();
            this.PagesPanelService.Localize();
            this.ToolboxPanelService.Localize();
            this.PropertiesPanelService.Localize();
            this.DictionaryPanelService.Localize();
            this.MainMenuPanelService.Localize();
            this.PreviewService.Localize();
            this.QuickButtonsService.Localize();
            this.MainMenuPanelService.mainMenu.RootTabControl.UpdateAfterChenges();
            // The selection is cleared and then reassigned to the same array, so the properties
            // panel receives it again after the strings have changed.
            object[] selectedObjects = this.PropertiesPanelService.SelectedObjects;
            this.PropertiesPanelService.SelectedObjects = null;
            this.PropertiesPanelService.SelectedObjects = selectedObjects;
        }

        private void ThisLocalizationChanged(object sender, EventArgs e)
        {
            this.Localize();
        }

        public double XToPage(double x)
        {
            // Converts a coordinate using the units of the current report.
            return ElledorConvert.XToPage(this.report, x);
        }

        public double YToPage(double y)
        {
            return ElledorConvert.YToPage(this.report, y);
        }

        public ElledorDesignerInfo Info
        {
            get
            {
                return this.info;
            }
        }

        /// <summary>
        /// Read lazily from section "ElledorDesignerOptions", key "UseAliases", with false as the
        /// default. The setter saves the value and marks it as loaded, so later reads skip the
        /// store.
        /// </summary>
        public bool UseAliases
        {
            get
            {
                if (this.useAliasesLoaded)
                {
                    return this.useAliases;
                }
                this.useAliases = ElledorSettings.GetBool("ElledorDesignerOptions", "UseAliases", false);
                this.useAliasesLoaded = true;
                return this.useAliases;
            }
            set
            {
                ElledorSettings.Set("ElledorDesignerOptions", "UseAliases", value);
                this.useAliases = value;
                this.useAliasesLoaded = true;
            }
        }

        internal ElledorComponentsCollection ComponentsOnReport
        {
            get
            {
                return this.componentsOnReport;
            }
        }

        internal ElledorComponentsCollection ComponentsOnPage
        {
            get
            {
                return this.componentsOnPage;
            }
        }

        internal ElledorComponentsCollection SelectedTextComponentsOnPage
        {
            get
            {
                return this.selectedTextComponentsOnPage;
            }
        }

        public ElledorComponentsCollection SelectedComponentsOnPage
        {
            get
            {
                return this.selectedComponentsOnPage;
            }
        }

        /// <summary>
        /// The setter disposes the previous report, so callers must not keep using it after
        /// replacing it.
        /// </summary>
        public ElledorReport Report
        {
            get
            {
                return this.report;
            }
            set
            {
                // Assigning the same report again only navigates the frame again. It does not
                // refresh, dispose or rewire anything.
                if (this.report == value)
                {
                    this.ApplyNewReport();
                    return;
                }
                if (this.info != null) this.info.Report = value;
                if (this.report != null)
                {
                    // The old report's Designer link is cleared only when the designer is being
                    // emptied. It is disposed in both cases.
                    if (value == null) this.report.Designer = null;
                    this.report.Dispose();
                }
                this.report = value;
                object obj1 = null;
                if (this.report != null)
                {
                    this.report.Designer = this;
                    this.report.Info = this.info;
                    // Requires the new report to have at least one page.
                    obj1 = this.report.Pages[0];
                }
                // With a null report this becomes an array holding one null element, so
                // SelectedObject returns null.
                this.SelectedObjects = new object[] { obj1 };
                this.Refresh();
                // Before load, navigation is left to ThisLoaded.
                if (!this.isInit) return;
                this.ApplyNewReport();
            }
        }

        public ElledorHashtable TextAliasesHash
        {
            get
            {
                return this.textAliasesHash;
            }
        }

        internal object SelectedObject
        {
            get
            {
                // Returns null for both a null array and an empty array.
                if ((this.SelectedObjects == null) || (this.SelectedObjects.Length == 0)) return null;
                return this.SelectedObjects[0];
            }
            set
            {
                // Null gives an empty array, not an array holding null.
                this.SelectedObjects = (value == null) ? new object[0] : new object[] { value };
            }
        }

        public void Dispose()
        {
            // The report is disposed and set to null, and the undo service is disposed. The
            // settings pane is destroyed only when integration is turned on.
            ElledorTrashHelper.Collect();
            this.tooltipService.Dispose();
            this.tooltipService = null;
            if (this.report != null)
            {
                this.report.Dispose();
                this.report = null;
            }
            this.UndoRedo.Dispose();
            if (ElledorSettingsInternalHelper.IntegrateToTheSettingsPane) ElledorSettingsPaneHelper.Destroy();
        }

        internal void Refresh()
        {
            if (this.LockRefreshDesigner) return;
            this.textAliasesHash.Clear();
            if (this.componentsOnReport != null) this.componentsOnReport.Clear();
            if (this.componentsOnPage != null) this.componentsOnPage.Clear();
            if (this.selectedComponentsOnPage != null) this.selectedComponentsOnPage.Clear();
            if (this.selectedTextComponentsOnPage != null) this.selectedTextComponentsOnPage.Clear();
            if (this.report != null)
            {
                // The current page must be an ElledorPage, because the result of the cast is used
                // without a check.
                ElledorPage currentPage = this.report.GetCurrentPage() as ElledorPage;
                this.componentsOnReport = this.report.GetComponents();
                this.componentsOnPage = currentPage.GetComponents();
                this.selectedComponentsOnPage = currentPage.GetSelectedComponents();
                this.selectedTextComponentsOnPage = new ElledorComponentsCollection();
                // Collects components that are both text components and selected. For example, a
                // selected text A and a selected image B give [A].
                foreach (ElledorComponent component in this.componentsOnPage)
                {
                    if ((component is IElledorText) & component.IsSelected)
                    {
                        this.selectedTextComponentsOnPage.Add(component);
                    }
                }
            }
            else
            {
                this.componentsOnReport = new ElledorComponentsCollection();
                this.componentsOnPage = new ElledorComponentsCollection();
                this.selectedComponentsOnPage = new ElledorComponentsCollection();
                this.selectedTextComponentsOnPage = new ElledorComponentsCollection();
            }
            // The panel receives SelectedObjects as it was before AddSelectedToPropertyGrid
            // recalculates it on the next line.
            this.PropertiesPanelService.SelectedObjects = this.SelectedObjects;
            this.AddSelectedToPropertyGrid();
            this.MainMenuPanelService.mainMenu.RefreshRibbon();
            ElledorUpdater.UpdateSelection(this);
            // After the rebuild, the ribbon and the selection state are updated, and then the
            // quick buttons panel is shown or hidden.
            if (this.LockUpdateQuickButtonsPanel) this.QuickButtonsService.HideQuickButtonsPanel(); else this.QuickButtonsService.ShowQuickButtonsPanel();
        }

        internal bool RestrictionsIsAllowShow(string name, ElledorDataType dataType)
        {
            // When Restrictions is null, the report must not be null, since its dictionary
            // supplies the answer. The same fallback applies to the edit and delete checks.
            if (this.Restrictions != null)
                return this.Restrictions.IsAllowShow(name, dataType);
            else 
                return this.report.Dictionary.Restrictions.IsAllowShow(name, dataType);
        }

        internal bool RestrictionsIsAllowEdit(string name, ElledorDataType dataType)
        {
            if (this.Restrictions != null)
                return this.Restrictions.IsAllowEdit(name, dataType);
            else
                return this.report.Dictionary.Restrictions.IsAllowEdit(name, dataType);
        }

        internal bool RestrictionsIsAllowDelete(string name, ElledorDataType dataType)
        {
            if (this.Restrictions != null)
                return this.Restrictions.IsAllowDelete(name, dataType);
            else
                return this.report.Dictionary.Restrictions.IsAllowDelete(name, dataType);
        }

        /// <summary>
        /// Refreshes the page and toolbox buttons, then navigates the frame to a new designer page
        /// that receives this control.
        /// </summary>
        private void ApplyNewReport()
        {
            this.PagesPanelService.UpdateButtons();
            this.ToolboxPanelService.UpdateButtons();
            this.rootFrame.Navigate(typeof(ElledorDesignerPage), this);
        }

        internal void StateChangeIsOpenRootMainAppBar(bool isOpen)
        {
            // Pushes the root grid down by 155 while the main app bar is open.
            this.rootGrid.Margin = isOpen ? new Thickness(0.0, 155.0, 0.0, 0.0) : new Thickness(0.0);
        }

        internal void AddSelectedToPropertyGrid()
        {
            if (this.LockAddSelectedToPropertyGrid) return;
            if (this.report == null) return;
            ElledorComponent[] selected = this.report.GetSelected();
            // The report's selected components become the selection. With none, the current page
            // is selected and becomes the only selected object.
            if ((selected != null) && (selected.Length > 0)) this.SelectedObjects = selected;
            else
            {
                ElledorPage page = this.report.GetCurrentPage() as ElledorPage;
                page.Select();
                this.SelectedObjects = new object[] { page };
            }
        }

        internal void GetStyleFromComponents(ElledorStyleElements styleElements)
        {
            // Runs only when the report's Info enables UseLastFormat.
            if (!this.report.Info.UseLastFormat) return;
            // Walks the selection backwards, so the component at index 0 is processed last.
            // Components that implement IElledorIgnoryStyle are skipped.
            for (int i = this.SelectedComponentsOnPage.Count - 1; i >= 0; i--)
            {
                if (!(this.SelectedComponentsOnPage[i] is IElledorIgnoryStyle)) this.CurrentStyle.GetStyleFromComponent(this.SelectedComponentsOnPage[i], styleElements);
            }
        }

        public void AddRibbonGroupFirst(RibbonGroup group)
        {
            // Inserts the group at index 0 only if it is not already present, so a repeated call
            // does not add a duplicate.
            if (!this.MainMenuPanelService.mainMenu.panelContent.Children.Contains(group)) this.MainMenuPanelService.mainMenu.panelContent.Children.Insert(0, group);
        }

        public void AddRibbonGroupAtTheEnd(RibbonGroup group)
        {
            if (!this.MainMenuPanelService.mainMenu.panelContent.Children.Contains(group)) this.MainMenuPanelService.mainMenu.panelContent.Children.Add(group);
        }

        public void RemoveRibbonGroup(RibbonGroup group)
        {
            // A null group, or a group that is not present, is ignored.
            if (group == null) return;
            if (this.MainMenuPanelService.mainMenu.panelContent.Children.Contains(group)) this.MainMenuPanelService.mainMenu.panelContent.Children.Remove(group);
        }

        /// <summary>
        /// The quick buttons panel is hidden while the extra panel is shown, and shown again when
        /// that panel hides or the right panel's open state is checked.
        /// </summary>
        private void RightFlowPanelCheckedOpenState(object sender, EventArgs e)
        {
            this.QuickButtonsService.ShowQuickButtonsPanel();
        }

        private void AdditionFlowPanelHidePanel(object sender, EventArgs e)
        {
            this.QuickButtonsService.ShowQuickButtonsPanel();
        }

        private void AdditionFlowPanelShowPanel(object sender, EventArgs e)
        {
            this.QuickButtonsService.HideQuickButtonsPanel();
        }

        public event EventHandler Exit;

        /// <summary>
        /// The global exit event is raised first, then this control's Exit event if it has
        /// subscribers.
        /// </summary>
        public void InvokeExit()
        {
            Stimulsoft.Report.ElledorOptions.Engine.GlobalEvents.InvokeExitDesigner(this);
            if (this.Exit != null) this.Exit(this, EventArgs.Empty);
        }
    }
}
