/*
 * A dialog for choosing the drill-down page of either a component interaction or a chart series
 * interaction. The constructor keeps whichever object it receives. Build then lists a "not
 * assigned" entry followed by the report's pages, leaving out the page that holds the
 * interaction's component, and pre-selects the page currently assigned. OK writes the chosen page,
 * or null for the first entry, back to the kept interaction. Cancel closes without touching it.
 */
using Stimulsoft.Controls.RT.Controls;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.ImageStore;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Stimulsoft.Report.Chart;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.ApplicationModel;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media.Animation;
using Stimulsoft.Report.RT.HelpOnline;

namespace Stimulsoft.Report.Design.RT.Editors
{
    internal sealed partial class ElledorInteractionDrillDownPageSelectWindow : ElledorWindow
    {
        #region Fields
        /// <summary>
        /// Only one of these two fields gets a value, and every later method branches on whether
        /// interaction is null.
        /// </summary>
        ElledorInteraction interaction = null;
        ElledorSeriesInteraction seriesInteraction = null;
        ObservableCollection<ElledorContainerEditorElement> data;
        #endregion

        public ElledorInteractionDrillDownPageSelectWindow(object interaction)
        {
            this.InitializeComponent();

            // In the XAML designer the window stays empty, because Localize and Build are skipped.
            if (DesignMode.DesignModeEnabled) return;

            this.HasHelpButton = true;
            this.ShowInCenter = true;

            // The `as` cast leaves seriesInteraction null when the object is not a series
            // interaction.
            if (interaction is ElledorInteraction) this.interaction = interaction as ElledorInteraction;
            else this.seriesInteraction = interaction as ElledorSeriesInteraction;

            this.Localize();
            this.Build();
        }

        #region Methods
        private void Localize()
        {
            this.Title = ElledorLocalization.Get("FormTitles", "InteractionDrillDownPageSelectForm");

            AutomationProperties.SetName(this.buttonOK, ElledorLocalization.GetEx("Buttons", "Ok"));
            AutomationProperties.SetName(this.buttonCancel, ElledorLocalization.GetEx("Buttons", "Cancel"));
        }

        private void Build()
        {
            this.data = new ObservableCollection<ElledorContainerEditorElement>();
            // Index 0 is always this placeholder, whose component is null; ButtonOKClick depends
            // on that position.
            this.data.Add(new ElledorContainerEditorElement(null, ElledorLocalization.Get("Report", "NotAssigned"), ElledorDictionaryImageStore.GetBitmapImage(ElledorDictImageId.PageImage)));

            var pageImage = new BitmapImage(new System.Uri(@"ms-appx:///Stimulsoft.Report.Design.RT/Panels/Images/Toolbox/ElledorPage.png"));
            // This stays -1 when no listed page matches the current drill-down page, for example
            // when none is assigned.
            int assignedPageIndex = -1;

            if (this.interaction != null)
            {
                foreach (ElledorPage page in this.interaction.ParentComponent.Report.Pages)
                {
                    // The page containing the interaction's own component is never offered as a
                    // target.
                    if (page == this.interaction.ParentComponent.Page) continue;
                    this.data.Add(new ElledorContainerEditorElement(page, page.Name, pageImage));
                    // Count - 1 is the index of the item just added. For example, with pages P1
                    // (own), P2 and P3 and drill-down page P3, the list becomes [NotAssigned, P2,
                    // P3] and the index is 2.
                    if (page == this.interaction.DrillDownPage) assignedPageIndex = this.data.Count - 1;
                }
            }
            else
            {
                foreach (ElledorPage page in this.seriesInteraction.ParentComponent.Report.Pages)
                {
                    if (page == this.seriesInteraction.ParentComponent.Page) continue;
                    this.data.Add(new ElledorContainerEditorElement(page, page.Name, pageImage));
                    if (page == this.seriesInteraction.DrillDownPage) assignedPageIndex = this.data.Count - 1;
                }
            }

            this.cvs1.Source = this.data;
            this.gridView.SelectedIndex = assignedPageIndex;
        }
        #endregion

        #region Handlers
        protected override async void HelpButtonClick(object sender, RoutedEventArgs e)
        {
            await ElledorHelpProvider.ShowHelpViewerAsync("user-manual/report_internals_interaction_drill_down_reports_drill_down_report_using_report_pages.htm");
        }

        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection is redirected to the placeholder, so the grid never rests with no
            // item selected.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }

        private void ButtonOKClick(object sender, RoutedEventArgs e)
        {
            if (this.interaction != null)
            {
                // Any index above 0 is a real page; index 0 is the placeholder and clears the
                // assignment.
                if (this.gridView.SelectedIndex > 0)
                {
                    this.interaction.DrillDownPage = (ElledorPage)((ElledorContainerEditorElement)this.gridView.SelectedItem).Comp;
                }
                else this.interaction.DrillDownPage = null;
            }
            else 
            {
                if (this.gridView.SelectedIndex > 0)
                {
                    this.seriesInteraction.DrillDownPage = (ElledorPage)((ElledorContainerEditorElement)this.gridView.SelectedItem).Comp;
                }
                else this.seriesInteraction.DrillDownPage = null;
            }

            // Setting DialogResult reports acceptance to the caller, whereas ButtonCancelClick
            // only closes the window.
            this.DialogResult = true;
        }

        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
