/*
 * Lets the user pick a data relation for a band in a multi-page editor. The list always starts
 * with a "not assigned" entry, and a second entry holds the relation when one exists. On arrival
 * the page takes the band editor and the component from the navigation parameter. It restores an
 * earlier choice from slot 1 of the editor's shared states array, or else reads the component's
 * DataRelation. On leaving, SaveState writes the choice back to that slot.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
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
    internal sealed partial class ElledorDataRelationPage : Page, IElledorEditorPage
    {
        ElledorBandPage editorPage;
        ElledorComponent component;

        /// <summary>
        /// Backing list for the grid: index 0 is the "not assigned" entry and index 1, when
        /// present, is the relation.
        /// </summary>
        readonly ObservableCollection<ElledorSystemTextEditorElement> data;

        public ElledorDataRelationPage()
        {
            this.InitializeComponent();
            this.data = new ObservableCollection<ElledorSystemTextEditorElement>();
        }

        public void SaveState()
        {
            var imageId = ElledorDictImageId.DataRelation16;
            string dataRelation = null;
            // Only index 1 counts as a chosen relation; index 0 saves a null name with the default
            // DataRelation16 image.
            if (this.gridView.SelectedIndex == 1)
            {
                dataRelation = data[1].text;
                imageId = data[1].ImageId;
            }

            // Slot 1 belongs to this page; the name-then-image order must match the casts in
            // OnNavigatedTo.
            this.editorPage.states[1] = new dynamic[]
            {
                dataRelation,
                imageId
            };
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Element 0 is the owning band page and element 2 the edited component; element 1 is
            // not read here.
            var state = (object[])e.Parameter;
            this.editorPage = (ElledorBandPage)state[0];
            this.component = (ElledorComponent)state[2];

            data.Add(new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "NotAssigned"), ElledorDictImageId.DataGrey16));

            cvs1.Source = this.data;
            this.gridView.SelectionChanged += GridViewSelectionChanged;

            // A saved state wins over the component, so coming back to this page shows the last
            // choice made in the editor.
            if (this.editorPage.states[1] != null)
            {
                var state1 = (object[])this.editorPage.states[1];
                if (state1[0] != null)
                {
                    data.Add(new ElledorSystemTextEditorElement((string)state1[0], (ElledorDictImageId)state1[1]));
                    this.gridView.SelectedIndex = 1;
                }
            }
            else
            {
                var dr = this.component as IElledorDataRelation;
                // Empty bands get no relation entry even though they implement the relation
                // interface.
                if (dr != null && !(this.component is ElledorEmptyBand))
                {
                    if (dr.DataRelation != null)
                    {
                        data.Add(new ElledorSystemTextEditorElement(dr.DataRelation.NameInSource, ElledorDictImageId.Relation16));
                        this.gridView.SelectedIndex = 1;
                    }
                }
            }
            // With no relation added, the selection falls back to "not assigned".
            if (this.gridView.SelectedIndex == -1)
                this.gridView.SelectedIndex = 0;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.SaveState();
        }

        void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the selection is cleared, index 0 is reselected so SaveState never sees -1.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }
    }
}
