/*
 * Lets the user choose a data source or business object for a report component from a list holding
 * a fixed "not assigned" row at index 0 and, at most, one chosen item at index 1. On navigation
 * in, it reads the owning editor page, designer control and component from the parameter array. It
 * then restores a saved choice or the component's current business object, and starts a dictionary
 * helper whose drag callback replaces the chosen entry. On navigation away it stops that helper
 * and writes the selection into the owning page's first state slot.
 */
#region Using directives

using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Popups;
using System.Collections.ObjectModel;
using Stimulsoft.Base.Localization;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Design.RT.Panels;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Design.RT.GridViewElements;
using Windows.UI.Core;

#endregion

namespace Stimulsoft.Report.Design.RT.Editors.BusinessObject
{
    internal sealed partial class ElledorBOPage : Page, IElledorEditorPage
    {
        #region Fields

        private ElledorBusinessObjectPage editorPage;
        private ElledorComponent component;
        private ElledorDesignerControl designerControl;
        private readonly ObservableCollection<ElledorSystemTextEditorElement> data;
        private ElledorTextEditorForEditableTextBox editorHelper;
        #endregion

        #region Methods

        /// <summary>
        /// Index 0 leaves text and tag null and the image at Database; a null text in the saved
        /// array is what OnNavigatedTo reads as "no saved choice". The tag is also pushed to the
        /// owning page as its current data source or business object.
        /// </summary>
        public void SaveState()
        {
            ElledorDictImageId imageId = ElledorDictImageId.Database;
            string text = null;
            object tag = null;
            if (gridView.SelectedIndex == 1)
            {
                text = data[1].text;
                imageId = data[1].ImageId;
                tag = data[1].tag;
            }

            editorPage.CurrentDataSourceOrBusinessObject = tag;
            editorPage.states[0] = new object[] { text, imageId, tag };
        }

        private void Localize()
        {
            labelWatermark.Text = ElledorLocalization.Get("DesignerRT", "EditExpression1", true).Replace("<br>", "\r\n");
        }

        /// <summary>
        /// Keeps the list at two entries: a dropped item replaces any earlier choice at index 1
        /// instead of appending, then becomes the selection.
        /// </summary>
        private void DragItem(object item, string text, ElledorDictImageId imageId)
        {
            if (data.Count > 1) data.RemoveAt(1);
            var newItem = new ElledorSystemTextEditorElement(text, imageId) { tag = item };
            data.Add(newItem);
            gridView.SelectedIndex = 1;
        }
        #endregion

        #region Methods.Override
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter must be an object array of editor page, designer control and component
            // in that order; the casts throw otherwise.
            object[] parameters = (object[])e.Parameter;
            editorPage = (ElledorBusinessObjectPage)parameters[0];
            designerControl = (ElledorDesignerControl)parameters[1];
            component = (ElledorComponent)parameters[2];
            data.Add(new ElledorSystemTextEditorElement(ElledorLocalization.Get("Report", "NotAssigned", true), ElledorDictImageId.DeleteSmall));
            cvs1.Source = data;

            gridView.SelectionChanged += GridViewSelectionChanged;

            // A saved state takes priority over the component's own value, so returning to this
            // page shows the choice made earlier rather than the stored business object.
            if (editorPage.states[0] != null)
            {
                object[] parameters2 = (object[])editorPage.states[0];
                if (parameters2[0] != null)
                {
                    var newItem = new ElledorSystemTextEditorElement((string)parameters2[0], (ElledorDictImageId)parameters2[1]) { tag = parameters2[2] };
                    data.Add(newItem);
                    gridView.SelectedIndex = 1;
                }
            }
            else
            {
                // Components other than ElledorEmptyBand are cast to IElledorBusinessObject, and
                // the cast throws if the component does not implement it.
                if (!(component is ElledorEmptyBand))
                {
                    IElledorBusinessObject businessComponent = (IElledorBusinessObject)component;
                    if (businessComponent.BusinessObject == null)
                        gridView.SelectedIndex = 0;
                    else
                    {
                        var newItem = new ElledorSystemTextEditorElement(businessComponent.BusinessObject.GetFullName(), ElledorDictImageId.BusinessObject);
                        newItem.tag = businessComponent.BusinessObject;
                        data.Add(newItem);
                        gridView.SelectedIndex = 1;
                    }
                }
            }

            // Covers cases that set no selection, such as a saved state whose text is null, by
            // falling back to the not-assigned row.
            if (gridView.SelectedIndex == -1) gridView.SelectedIndex = 0;

            Localize();

            this.editorHelper = new ElledorTextEditorForEditableTextBox(designerControl, gridView, null, true)
            {
                DragMethod = DragItem
            };
            editorHelper.Start(ElledorDictionaryPanelService.DictBuildType.OnlyDataSourcesAndBusinessObjectsWithoutDataColumns, false, null);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // OnNavigatedTo builds a new helper on every visit, so the current one is stopped and
            // released each time the page is left.
            this.editorHelper.Stop();
            this.editorHelper = null;

            SaveState();
        }
        #endregion

        #region Events
        private void GridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps something selected at all times: if the selection is cleared, the not-assigned
            // row is reselected, so SaveState only ever sees index 0 or 1.
            if (gridView.SelectedItem == null) gridView.SelectedIndex = 0;
        }
        #endregion


        public ElledorBOPage()
        {
            this.InitializeComponent();
            data = new ObservableCollection<ElledorSystemTextEditorElement>();
        }
    }
}
