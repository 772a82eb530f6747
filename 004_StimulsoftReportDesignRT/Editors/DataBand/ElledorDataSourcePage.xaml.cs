/*
 * Lets the user assign a data source to a band inside a band editor. The list shown in `gridView`
 * holds a "not assigned" entry at index 0 and, when one is set, the current source at index 1.
 * OnNavigatedTo reads the owning editor page and component from the navigation parameter. It fills
 * the controls from `editorPage.states[0]` if a snapshot is there, otherwise from the component
 * itself. On leaving, SaveState writes a five-slot snapshot back into that same slot, so the two
 * methods must agree on slot order and types.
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
    internal sealed partial class ElledorDataSourcePage : Page, IElledorEditorPage
    {
        /// <summary>
        /// Both fields are set only in OnNavigatedTo, so SaveState fails with a null reference if
        /// it runs before the page has been navigated to.
        /// </summary>
        ElledorBandPage editorPage;
        ElledorComponent component;

        readonly ObservableCollection<ElledorSystemTextEditorElement> data;

        public ElledorDataSourcePage()
        {
            this.InitializeComponent();
            this.data = new ObservableCollection<ElledorSystemTextEditorElement>();
        }

        /// <summary>
        /// Only a selection at index 1 counts as assigned; otherwise the snapshot stores a null
        /// name with the DataBand16 icon. Slots are name, icon, panel visibility, spinner enabled,
        /// spinner value, in the order OnNavigatedTo reads them back.
        /// </summary>
        public void SaveState()
        {
            var imageId = ElledorDictImageId.DataBand16;
            string dataSource = null;
            if (this.gridView.SelectedIndex == 1)
            {
                dataSource = data[1].text;
                imageId = data[1].ImageId;
            }

            this.editorPage.states[0] = new dynamic[] 
            {
                dataSource,
                imageId,
                panelCountData.Visibility,
                numericUpDownCountData.IsEnabled,
                numericUpDownCountData.Value
            };
        }

        void Localize()
        {
            this.labelCountData.Text = ElledorLocalization.Get("Report", "LabelCountData");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter must be an object array with the editor page in slot 0 and the
            // component in slot 2.
            var state = (object[])e.Parameter;
            this.editorPage = (ElledorBandPage)state[0];
            this.component = (ElledorComponent)state[2];
            Localize();

            // Added first so that "not assigned" always sits at index 0.
            data.Add(new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "NotAssigned"), ElledorDictImageId.DataGrey16));

            cvs1.Source = this.data;
            gridView.SelectionChanged += GridViewSelectionChanged;

            // A saved snapshot takes precedence over the component, so unsaved edits survive
            // moving between editor pages.
            if (this.editorPage.states[0] != null)
            {
                var state1 = (object[])this.editorPage.states[0];
                if (state1[0] != null)
                {
                    data.Add(new ElledorSystemTextEditorElement((string)state1[0], (ElledorDictImageId)state1[1]));
                    this.gridView.SelectedIndex = 1;
                }
                panelCountData.Visibility = (Visibility)state1[2];
                numericUpDownCountData.IsEnabled = (bool)state1[3];
                numericUpDownCountData.Value = (int)state1[4];
            }
            else
            {
                var ds = this.component as IElledorDataSource;
                // Empty bands and components that are not data sources keep the controls'
                // defaults.
                if (ds != null && !(this.component is ElledorEmptyBand))
                {
                    if (!(this.component is ElledorDataBand))
                    {
                        panelCountData.Visibility = Visibility.Collapsed;
                    }
                    if (!string.IsNullOrEmpty(ds.DataSourceName))
                    {
                        data.Add(new ElledorSystemTextEditorElement(ds.DataSourceName, ElledorDictImageId.DataBand16));
                        this.gridView.SelectedIndex = 1;
                    }

                    var db = this.component as ElledorDataBand;
                    // Only a data band supplies a count; for other data sources the spinner stays
                    // visible but disabled.
                    if (db != null)
                        numericUpDownCountData.Value = db.CountData;
                    else
                        numericUpDownCountData.IsEnabled = false;
                }
            }

            // With nothing restored, the selection falls back to "not assigned".
            if (this.gridView.SelectedIndex == -1)
                this.gridView.SelectedIndex = 0;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.SaveState();
        }

        void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stops the grid from being left with no selection by snapping back to index 0.
            if (this.gridView.SelectedItem == null) this.gridView.SelectedIndex = 0;
        }
    }
}
