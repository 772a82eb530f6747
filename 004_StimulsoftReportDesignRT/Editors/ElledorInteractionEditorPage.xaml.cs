/*
 * Edits a report interaction object on its own page. On navigation in, it takes a designer
 * control, the interaction and a band flag from the navigation parameter. It then saves the
 * designer's right-panel state, locks the designer and copies each interaction property into text
 * boxes and check boxes. Band-only fields are filled only when the flag is set and hidden
 * otherwise. The OK button writes every field back onto the same interaction instance and
 * navigates back. The back button navigates without writing. Leaving the page either way restores
 * the saved panel state and unlocks the designer.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Stimulsoft.Base.Localization;
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;

using Stimulsoft.Report.Engine;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

using Windows.UI;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.Data.Json;
namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorInteractionEditorPage : ElledorPageBase
    {
        #region Fieldss
        /// <summary>
        /// Created in the constructor only outside design mode, so it stays null on the XAML design
        /// surface.
        /// </summary>
        internal readonly ElledorPageHeader headerControl;
        /// <summary>
        /// Owner designer from the first navigation parameter; used to save and restore its panel
        /// state, lock and unlock it, and navigate back.
        /// </summary>
        private ElledorDesignerControl designerControl;
        /// <summary>
        /// The interaction being edited, held by reference: ButtonOkClick writes straight into it
        /// and the drill-down page window is given this same instance.
        /// </summary>
        private ElledorInteraction defaultInteraction;
        /// <summary>
        /// Taken from the third navigation parameter; decides both the cast to the band type and
        /// whether the collapsing and selection fields are shown and saved.
        /// </summary>
        private bool isBandInteraction;
        /// <summary>
        /// Captured before the designer is locked and handed back to it in OnNavigatedFrom.
        /// </summary>
        private ElledorDesignerRightPanelState lastDesignerPanelState;
        #endregion

        #region Methods
        /// <summary>
        /// Sets the label texts; OnNavigatedTo calls it last, after the fields are filled.
        /// </summary>
        protected override void Localize()
		{
            this.headerControl.Title = ElledorLocalization.Get("PropertyMain", "Interaction");
            Windows.UI.Xaml.Automation.AutomationProperties.SetName(this.buttonOk, ElledorLocalization.GetEx("Buttons", "Ok"));
            this.labelBookmark.Text = ElledorLocalization.Get("PropertyMain", "Bookmark");
            this.labelCollapsingEnabled.Text = ElledorLocalization.Get("PropertyMain", "CollapsingEnabled");
            this.labelCollapsed.Text = ElledorLocalization.Get("PropertyMain", "Collapsed");
            this.labelCollapseGroupFooter.Text = ElledorLocalization.Get("PropertyMain", "CollapseGroupFooter");
            this.labelDrillDownEnabled.Text = ElledorLocalization.Get("PropertyMain", "DrillDownEnabled");
            this.labelDrillDownPage.Text = ElledorLocalization.Get("PropertyMain", "DrillDownPage");
            this.labelDrillDownReport.Text = ElledorLocalization.Get("PropertyMain", "DrillDownReport");
            this.labelHyperlink.Text = ElledorLocalization.Get("PropertyMain", "Hyperlink");
            this.labelSelectionEnabled.Text = ElledorLocalization.Get("PropertyMain", "SelectionEnabled");
            this.labelSortingEnabled.Text = ElledorLocalization.Get("PropertyMain", "SortingEnabled");
            this.labelSortingColumn.Text = ElledorLocalization.Get("PropertyMain", "SortingColumn");
            this.labelTag.Text = ElledorLocalization.Get("PropertyMain", "Tag");
            this.labelToolTip.Text = ElledorLocalization.Get("PropertyMain", "ToolTip");
            this.labelCategoryDrillDownParameter1.Text = ElledorLocalization.Get("PropertyMain", "DrillDownParameter1");
            this.labelCategoryDrillDownParameter2.Text = ElledorLocalization.Get("PropertyMain", "DrillDownParameter2");
            this.labelCategoryDrillDownParameter3.Text = ElledorLocalization.Get("PropertyMain", "DrillDownParameter3");
            this.labelCategoryDrillDownParameter4.Text = ElledorLocalization.Get("PropertyMain", "DrillDownParameter4");
            this.labelCategoryDrillDownParameter5.Text = ElledorLocalization.Get("PropertyMain", "DrillDownParameter5");
            
            // The five parameter rows share one "Expression" and one "Name" caption; only the
            // category labels above them carry the numbered titles.
            string expressionLocalize = ElledorLocalization.Get("PropertyMain", "Expression");
            this.labelDrillDownParameter1.Text = expressionLocalize;
            this.labelDrillDownParameter2.Text = expressionLocalize;
            this.labelDrillDownParameter3.Text = expressionLocalize;
            this.labelDrillDownParameter4.Text = expressionLocalize;
            this.labelDrillDownParameter5.Text = expressionLocalize;

            string nameLocalize = ElledorLocalization.Get("PropertyMain", "Name");
            this.labelDrillDownParameter1Name.Text = nameLocalize;
            this.labelDrillDownParameter2Name.Text = nameLocalize;
            this.labelDrillDownParameter3Name.Text = nameLocalize;
            this.labelDrillDownParameter4Name.Text = nameLocalize;
            this.labelDrillDownParameter5Name.Text = nameLocalize;
        }

        #region Handlers
        /// <summary>
        /// Expects e.Parameter to be an object array with at least three items: designer control,
        /// interaction, bool. Any other shape throws on the cast or the index.
        /// </summary>
        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            object[] parameters = (object[])e.Parameter;
            this.designerControl = (ElledorDesignerControl)parameters[0];
            this.defaultInteraction = (ElledorInteraction)parameters[1];
            this.isBandInteraction = (bool)parameters[2];

            // The state is saved before locking so that OnNavigatedFrom can put back exactly what
            // the user had open.
            this.lastDesignerPanelState = this.designerControl.SaveRightPanelState();
            this.designerControl.LockDesignerControl();

            this.textBoxBookmark.Text = this.defaultInteraction.Bookmark.Value;
            this.checkBoxDrillDownEnabled.IsChecked = this.defaultInteraction.DrillDownEnabled;
            // Reuses the window's Closed handler with null arguments, since it only reads the
            // interaction, to show the current drill-down page name.
            this.InteractionDrillDownPageSelectWindowClosed(null, null);
            this.textBoxDrillDownReport.Text = this.defaultInteraction.DrillDownReport;
            this.textBoxHyperlink.Text = this.defaultInteraction.Hyperlink.Value;
            this.checkBoxSortingEnabled.IsChecked = this.defaultInteraction.SortingEnabled;
            this.textBoxSortingColumn.Text = this.defaultInteraction.SortingColumn;
            this.textBoxTag.Text = this.defaultInteraction.Tag.Value;
            this.textBoxToollTip.Text = this.defaultInteraction.ToolTip.Value;

            // The flag must match the runtime type. If it is true for an interaction that is not
            // an ElledorBandInteraction, the cast throws InvalidCastException.
            if (this.isBandInteraction)
            {
                ElledorBandInteraction bandInteraction = (ElledorBandInteraction)this.defaultInteraction;
                
                this.checkBoxCollapsingEnabled.IsChecked = bandInteraction.CollapsingEnabled;
                this.textBoxCollapsed.Text = bandInteraction.Collapsed.Value;
                this.checkBoxCollapseGroupFooter.IsChecked = bandInteraction.CollapseGroupFooter;
                this.checkBoxSelectionEnabled.IsChecked = bandInteraction.SelectionEnabled;
            }
            else
            {
                // For a non-band interaction the band-only labels and editors are hidden, and
                // ButtonOkClick skips them, so their values are never read or written.
                this.labelCollapsingEnabled.Visibility = Visibility.Collapsed;
                this.checkBoxCollapsingEnabled.Visibility = Visibility.Collapsed;
                this.labelCollapsed.Visibility = Visibility.Collapsed;
                this.textBoxCollapsed.Visibility = Visibility.Collapsed;
                this.labelCollapseGroupFooter.Visibility = Visibility.Collapsed;
                this.checkBoxCollapseGroupFooter.Visibility = Visibility.Collapsed;
                this.labelSelectionEnabled.Visibility = Visibility.Collapsed;
                this.checkBoxSelectionEnabled.Visibility = Visibility.Collapsed;

                this.labelCollapseGroupFooter.Visibility = Visibility.Collapsed;
                this.checkBoxCollapseGroupFooter.Visibility = Visibility.Collapsed;
            }

            // Each of the five drill-down parameters maps to one expression box and one name box;
            // ButtonOkClick writes them back in the same pairing.
            this.textBoxParameter1Expression.Text = this.defaultInteraction.DrillDownParameter1.Expression.Value;
            this.textBoxParameter1Name.Text = this.defaultInteraction.DrillDownParameter1.Name;
            this.textBoxParameter2Expression.Text = this.defaultInteraction.DrillDownParameter2.Expression.Value;
            this.textBoxParameter2Name.Text = this.defaultInteraction.DrillDownParameter2.Name;
            this.textBoxParameter3Expression.Text = this.defaultInteraction.DrillDownParameter3.Expression.Value;
            this.textBoxParameter3Name.Text = this.defaultInteraction.DrillDownParameter3.Name;
            this.textBoxParameter4Expression.Text = this.defaultInteraction.DrillDownParameter4.Expression.Value;
            this.textBoxParameter4Name.Text = this.defaultInteraction.DrillDownParameter4.Name;
            this.textBoxParameter5Expression.Text = this.defaultInteraction.DrillDownParameter5.Expression.Value;
            this.textBoxParameter5Name.Text = this.defaultInteraction.DrillDownParameter5.Name;

            this.Localize();
        }

        /// <summary>
        /// Runs on every navigation away from the page, whether from OK or back, and returns the
        /// designer to its saved panel state and unlocked mode.
        /// </summary>
        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            this.designerControl.LoadRightPanelState(this.lastDesignerPanelState);
            this.designerControl.UnlockDesignerControl();
        }
        
        /// <summary>
        /// Disables the scrollable editor area and the bottom app bar together, so neither fields
        /// nor OK can be used while blocked; UnblockPage re-enables both.
        /// </summary>
        protected override void BlockPage(bool useDictionaryPanel)
        {
            this.scrollViewer.IsEnabled = false;
            this.bottomAppBar.IsEnabled = false;
        }
        
        protected override void UnblockPage()
        {
            this.scrollViewer.IsEnabled = true;
            this.bottomAppBar.IsEnabled = true;
        }

        /// <summary>
        /// Navigation is delegated to the designer control; leaving the page then triggers
        /// OnNavigatedFrom.
        /// </summary>
        protected override void GoBack()
		{
            this.designerControl.GoBack();
        }

        /// <summary>
        /// Navigates without copying any field back, so text and check-box edits made on this page
        /// are not applied to the interaction.
        /// </summary>
        private void BackButtonClick(object sender, RoutedEventArgs e)
        {
            GoBack();
        }

        /// <summary>
        /// The select window receives the same interaction; when it closes, the handler re-reads
        /// DrillDownPage from it to refresh the read-only text box.
        /// </summary>
        private void TextBoxDrillDownPageEditorButtonClick(object sender, EventArgs e)
        {
            var interactionDrillDown = new ElledorInteractionDrillDownPageSelectWindow(this.defaultInteraction);
            interactionDrillDown.Closed += new EventHandler(this.InteractionDrillDownPageSelectWindowClosed);
            interactionDrillDown.Show();
        }

        /// <summary>
        /// Neither argument is read, which lets OnNavigatedTo call it with nulls. Example: with
        /// DrillDownPage null the box shows "[" + the localized NotAssigned text + "]"; otherwise
        /// it shows the page's Name.
        /// </summary>
        private void InteractionDrillDownPageSelectWindowClosed(object sender, EventArgs e)
        {
            this.textBoxDrillDownPage.Text =
                this.defaultInteraction.DrillDownPage != null 
                ? this.defaultInteraction.DrillDownPage.Name
                : "[" + ElledorLocalization.Get("Report", "NotAssigned") + "]";
        }

        /// <summary>
        /// The header back button is disabled first, so it cannot start a second navigation while
        /// the values are written and GoBack runs.
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            this.headerControl.BackButton.IsEnabled = false;

            this.defaultInteraction.Bookmark.Value = this.textBoxBookmark.Text;
            // GetValueOrDefault turns an indeterminate (null) check state into false for every
            // boolean property saved here.
            this.defaultInteraction.DrillDownEnabled = this.checkBoxDrillDownEnabled.IsChecked.GetValueOrDefault();
            this.defaultInteraction.DrillDownReport = this.textBoxDrillDownReport.Text;
            this.defaultInteraction.Hyperlink.Value = this.textBoxHyperlink.Text;
            this.defaultInteraction.SortingEnabled = this.checkBoxSortingEnabled.IsChecked.GetValueOrDefault();
            this.defaultInteraction.SortingColumn = this.textBoxSortingColumn.Text;
            this.defaultInteraction.Tag.Value = this.textBoxTag.Text;
            this.defaultInteraction.ToolTip.Value = this.textBoxToollTip.Text;
            // Band properties are saved only under the same flag that filled them in
            // OnNavigatedTo, which keeps the cast valid and hidden fields untouched.
            if (this.isBandInteraction)
            {
                ElledorBandInteraction bandInteraction = (ElledorBandInteraction)this.defaultInteraction;
                
                bandInteraction.CollapsingEnabled = this.checkBoxCollapsingEnabled.IsChecked.GetValueOrDefault();
                bandInteraction.Collapsed.Value = this.textBoxCollapsed.Text;
                bandInteraction.CollapseGroupFooter = this.checkBoxCollapseGroupFooter.IsChecked.GetValueOrDefault();
                bandInteraction.SelectionEnabled = this.checkBoxSelectionEnabled.IsChecked.GetValueOrDefault();
            }

            // Writes the parameter pairs back in the order they were loaded; names and expressions
            // are stored as typed, without validation here.
            this.defaultInteraction.DrillDownParameter1.Expression.Value = this.textBoxParameter1Expression.Text;
            this.defaultInteraction.DrillDownParameter1.Name = this.textBoxParameter1Name.Text;
            this.defaultInteraction.DrillDownParameter2.Expression.Value = this.textBoxParameter2Expression.Text;
            this.defaultInteraction.DrillDownParameter2.Name = this.textBoxParameter2Name.Text;
            this.defaultInteraction.DrillDownParameter3.Expression.Value = this.textBoxParameter3Expression.Text;
            this.defaultInteraction.DrillDownParameter3.Name = this.textBoxParameter3Name.Text;
            this.defaultInteraction.DrillDownParameter4.Expression.Value = this.textBoxParameter4Expression.Text;
            this.defaultInteraction.DrillDownParameter4.Name = this.textBoxParameter4Name.Text;
            this.defaultInteraction.DrillDownParameter5.Expression.Value = this.textBoxParameter5Expression.Text;
            this.defaultInteraction.DrillDownParameter5.Name = this.textBoxParameter5Name.Text;

            // Navigates only after all fields are written; OnNavigatedFrom then restores and
            // unlocks the designer.
            GoBack();
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds the XAML tree and, at run time, adds the page header with its back button.
        /// </summary>
        public ElledorInteractionEditorPage()
        {
            this.InitializeComponent();

            // On the XAML design surface it returns early, so no header or back-button handler
            // exists there.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled) return;

            this.headerControl = new ElledorPageHeader(this);
            this.headerControl.BackButton.Click += new RoutedEventHandler(this.BackButtonClick);
            // Inserted at index 0 so the header comes before the other children of the root grid.
            this.rootGrid.Children.Insert(0, this.headerControl);
        }
    }
}
