/*
 * Lets the user choose a master component for the edited component. The list starts with a "not
 * assigned" entry, followed by the eligible components found on the same page. BuildAsync fills
 * the list, and OnNavigatedTo restores the selection only after awaiting it. The selection comes
 * from the saved index in slot 2 of the editor's shared states array, or else from the component's
 * current MasterComponent. On leaving, SaveState stores the selected index and component in that
 * slot.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements;

namespace Stimulsoft.Report.Design.RT.Editors.DataBand
{
    internal sealed partial class ElledorMasterComponentPage : Page, IElledorEditorPage
    {
        ElledorBandPage editorPage;
        ElledorComponent component;

        /// <summary>
        /// Typed as object because it mixes the "not assigned" text element with component
        /// elements.
        /// </summary>
        readonly ObservableCollection<object> data;

        public ElledorMasterComponentPage()
        {
            this.InitializeComponent();
            this.data = new ObservableCollection<object>();
        }

        public void SaveState()
        {
            // Index 0 means no master; any other index is a component element, and its Service is
            // the chosen component.
            ElledorComponent component = this.gridView.SelectedIndex == 0 
                ? null 
                : ((ElledorEditorComponentElement)this.gridView.SelectedItem).Service;

            // The saved index is what OnNavigatedTo reads back; the component is stored alongside
            // it.
            this.editorPage.states[2] = new object[]
            {
                 this.gridView.SelectedIndex,
                 component
            };
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            var state = (object[])e.Parameter;
            this.editorPage = (ElledorBandPage)state[0];
            this.component = (ElledorComponent)state[2];

            data.Add(new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "NotAssigned"), ElledorDictImageId.DataGrey16));

            cvs1.Source = this.data;
            this.gridView.SelectionChanged += GridViewSelectionChanged;

            // The list must be filled before a saved index is applied, otherwise the index could
            // point past the items.
            await BuildAsync();
            if (this.editorPage.states[2] != null)
            {
                var selectedIdx = (object[])this.editorPage.states[2];
                // Restoring by index relies on BuildAsync listing the same components in the same
                // order as on the previous visit.
                gridView.SelectedIndex = (int)selectedIdx[0];
            }
            else
            {
                if (this.gridView.SelectedIndex == -1)
                    this.gridView.SelectedIndex = 0;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.SaveState();
        }

        async Task BuildAsync()
        {
            // Awaiting here returns control to OnNavigatedTo's caller before the list is built.
            await Task.Delay(10);

            var mc = this.component as IElledorMasterComponent;
            // Components that cannot have a master get only the "not assigned" entry.
            if (mc == null) return;

            // Candidates are the components of the edited component's page. The subreport's parent
            // is added when the page belongs to a subreport, and cross data bands and charts also
            // add their own parent.
            var components = ((ElledorContainer)this.component.Page).GetComponents();

            var subReport = ElledorSubReport.GetSubReportForPage(this.component.Page);
            if (subReport != null && subReport.Parent != null)
                components.Add(subReport.Parent);

            if (this.component is ElledorCrossDataBand) components.Add(this.component.Parent);
            if (this.component is IElledorChart)        components.Add(this.component.Parent);


            // With a saved state, the selection is set later by OnNavigatedTo, so this branch only
            // fills the list.
            if (this.editorPage.states[2] != null)
            {
                //All
                foreach (var comp in components)
                {
                    // Skips components that cannot be masters, the component itself, components
                    // that already use it as master, and empty bands.
                    if (!(comp is IElledorMasterComponent)) continue;
                    if (comp == this.component) continue;
                    if ((comp as IElledorMasterComponent).MasterComponent == this.component) continue;
                    if (comp is ElledorEmptyBand) continue;

                    data.Add(new ElledorEditorComponentElement(comp));
                }
            }
            else
            {
                // Starts at 1 because index 0 is the "not assigned" entry. For example, the third
                // component added sits at index 3.
                int index = 1;

                foreach (var comp in components)
                {
                    if (!(comp is IElledorMasterComponent)) continue;
                    if (comp == this.component) continue;
                    if ((comp as IElledorMasterComponent).MasterComponent == this.component) continue;
                    if (comp is ElledorEmptyBand) continue;

                    data.Add(new ElledorEditorComponentElement(comp));

                    // Preselects the component's current master; if that master was filtered out,
                    // the selection stays -1 and OnNavigatedTo falls back to 0.
                    if (comp == mc.MasterComponent)
                        gridView.SelectedIndex = index;

                    index++;
                }
            }
        }

        void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the selection is cleared, index 0 is reselected so SaveState never reads a null
            // item.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }
    }
}
